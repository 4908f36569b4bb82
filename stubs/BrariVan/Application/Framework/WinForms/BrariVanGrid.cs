// Stand-in for the client's browse grid (BrariVan.Application.Framework.WinForms): a grid over a view
// definition (a table or view of the server and its fields) or over a list of objects, with a view bar
// of named views, selection, refresh and a preview renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Core.BOM;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A field of a view definition.</summary>
    public class FieldObject
    {
        public FieldObject()
        {
        }

        public FieldObject(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }

        /// <summary>Whether the field identifies a row.</summary>
        public bool IsPrimaryKey { get; set; }
    }

    /// <summary>A field computed from an object's property path (for example "Priority.Name").</summary>
    public class UnboundFieldObject : FieldObject
    {
        public string DisplayMember { get; set; }

        public UnboundColumnType UnboundColumnType { get; set; }
    }

    public class FieldObjectCollection : List<FieldObject>
    {
    }

    /// <summary>What a grid shows: the server's table or view, its fields and a filter.</summary>
    public class ViewDefinition
    {
        private readonly FieldObjectCollection _defaultFields = new FieldObjectCollection();
        private readonly FieldObjectCollection _hiddenFields = new FieldObjectCollection();
        private readonly FieldObjectCollection _keyFields = new FieldObjectCollection();
        private readonly FieldObjectCollection _unboundFields = new FieldObjectCollection();

        public ViewDefinition()
        {
            HideKeyFields = true;
        }

        public string TableName { get; set; }

        /// <summary>The key of the view's layout in the client's metadata.</summary>
        public string MetaDataKey { get; set; }

        /// <summary>A filter in the grid's filter syntax ("Field = value And ...").</summary>
        public string Filter { get; set; }

        public int MaxRows { get; set; }

        public bool HideKeyFields { get; set; }

        public FieldObjectCollection DefaultFields
        {
            get { return _defaultFields; }
        }

        public FieldObjectCollection HiddenFields
        {
            get { return _hiddenFields; }
        }

        public FieldObjectCollection KeyFields
        {
            get { return _keyFields; }
        }

        public FieldObjectCollection UnboundFields
        {
            get { return _unboundFields; }
        }
    }

    /// <summary>A filter on a column of a grid.</summary>
    public class FilterInfo
    {
        public FilterInfo(string fieldName, string filter)
        {
            FieldName = fieldName;
            Filter = filter;
        }

        public string FieldName { get; private set; }

        public string Filter { get; private set; }
    }

    /// <summary>A column that a grid is sorted by.</summary>
    public class SortInfo
    {
        public SortInfo(string fieldName, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; private set; }

        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>Where a grid's preview pane sits.</summary>
    public enum PreviewLocation
    {
        Hidden,
        Bottom
    }

    /// <summary>How a grid's preview is rendered.</summary>
    public enum RenderType
    {
        Full,
        Html,
        HtmlReport,
        RenderAFrame
    }

    public class RowChangedEventArgs : EventArgs
    {
        public RowChangedEventArgs(object previousRow, object row)
        {
            PreviousRow = previousRow;
            Row = row;
        }

        public object PreviousRow { get; private set; }

        public object Row { get; private set; }
    }

    /// <summary>Asks the grid's owner to render the preview of the selected row.</summary>
    public class PreviewEventArgs : EventArgs
    {
        /// <summary>Set when the owner rendered the preview.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>A named view of a grid (a filter on its view definition).</summary>
    public class GridViewInfo
    {
        public GridViewInfo(string name, string caption, string filter)
        {
            Name = name;
            Caption = caption;
            Filter = filter;
        }

        public string Name { get; private set; }

        public string Caption { get; private set; }

        public string Filter { get; private set; }
    }

    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(GridViewInfo view)
        {
            View = view;
        }

        public GridViewInfo View { get; private set; }
    }

    /// <summary>The named views of a grid and which one is active.</summary>
    public class GridViewManager
    {
        private readonly List<GridViewInfo> _views = new List<GridViewInfo>();
        private GridViewInfo _activeView;

        public event EventHandler<ViewEventArgs> ViewChanged;

        public IList<GridViewInfo> Views
        {
            get { return _views; }
        }

        public GridViewInfo ActiveView
        {
            get { return _activeView; }
            set
            {
                if (_activeView == value)
                {
                    return;
                }
                _activeView = value;
                EventHandler<ViewEventArgs> handler = ViewChanged;
                if (handler != null)
                {
                    handler(this, new ViewEventArgs(value));
                }
            }
        }
    }

    /// <summary>The bar above a grid whose menu chooses the named view.</summary>
    public class GridViewBar : UserControl
    {
        internal const string TopItemName = "topItem";
        internal const string SystemViewsItemName = "systemViewsToolStripMenuItem";
        private readonly MenuStrip _menuStrip;
        private readonly ToolStripMenuItem _topItem;
        private readonly ToolStripMenuItem _systemViewsItem;
        private readonly GridViewManager _viewManager = new GridViewManager();

        public GridViewBar()
        {
            _menuStrip = new MenuStrip { Dock = DockStyle.Fill, Name = "viewMenuStrip" };
            _topItem = new ToolStripMenuItem("Views") { Name = TopItemName };
            _systemViewsItem = new ToolStripMenuItem("System Views") { Name = SystemViewsItemName };
            _topItem.DropDownItems.Add(_systemViewsItem);
            _menuStrip.Items.Add(_topItem);
            Controls.Add(_menuStrip);
            Height = _menuStrip.PreferredSize.Height;
            Dock = DockStyle.Top;
            _viewManager.ViewChanged += delegate(object sender, ViewEventArgs e)
            {
                _topItem.Text = e.View == null ? "Views" : e.View.Caption;
            };
        }

        public MenuStrip MenuStrip
        {
            get { return _menuStrip; }
        }

        public GridViewManager ViewManager
        {
            get { return _viewManager; }
        }

        /// <summary>Offers the views in the menu ("System" + caption names each item).</summary>
        internal void SetViews(IEnumerable<GridViewInfo> views)
        {
            _viewManager.Views.Clear();
            _systemViewsItem.DropDownItems.Clear();
            foreach (GridViewInfo view in views)
            {
                GridViewInfo chosen = view;
                _viewManager.Views.Add(view);
                ToolStripMenuItem item = new ToolStripMenuItem(view.Caption) { Name = "System" + view.Caption };
                item.Click += delegate { _viewManager.ActiveView = chosen; };
                _systemViewsItem.DropDownItems.Add(item);
            }
        }
    }

    /// <summary>Renders HTML (or a page by address) in a grid's preview pane.</summary>
    public class HtmlRenderer
    {
        private Uri _url;

        /// <summary>The HTML last rendered.</summary>
        public string RawHtml { get; set; }

        /// <summary>The address of the page to show (instead of HTML).</summary>
        public Uri URL
        {
            get { return _url; }
            set
            {
                _url = value;
                RawHtml = null;
            }
        }

        /// <summary>Shows <see cref="RawHtml"/>.</summary>
        public void Render()
        {
            _url = null;
        }

        /// <summary>Shows an empty preview.</summary>
        public void RenderBlankPreview()
        {
            _url = null;
            RawHtml = string.Empty;
        }
    }

    /// <summary>The grid's view: rows, columns, focus and selection.</summary>
    public class BrariVanGridView : GridView
    {
        /// <summary>The handle of the first row whose field has the value.</summary>
        public int GetRowHandleByValue(string fieldName, object value)
        {
            for (int handle = 0; handle < DataRowCount; handle++)
            {
                object cell = GetRowCellValue(handle, fieldName);
                if (Equals(cell, value) || (cell != null && value != null && cell.ToString() == value.ToString()))
                {
                    return handle;
                }
            }
            return InvalidRowHandle;
        }

        public void BeginSort()
        {
            BeginUpdate();
        }

        public void EndSort()
        {
            EndUpdate();
        }
    }

    public class BrariVanGridColumn : GridColumn
    {
    }

    /// <summary>A request for the rows of a grid view.</summary>
    internal sealed class GridDataRequest
    {
        public Credentials Credentials;
        public ViewDefinition ViewDefinition;
        public GridViewInfo View;
    }

    /// <summary>Where grids get their rows: the server's views (GridViewData), as BrariVanDataRows.</summary>
    internal static class GridDataSource
    {
        internal static DataTable GetRows(GridDataRequest request)
        {
            ViewDefinition definition = request.ViewDefinition;
            string viewName = request.View == null ? null : "System" + request.View.Caption;
            DataTable found = definition == null || string.IsNullOrEmpty(definition.TableName)
                ? null
                : GridViewData.GetRows(definition.TableName, viewName);
            DataTable table = CreateTable(definition);
            if (found == null)
            {
                return table;
            }
            foreach (DataColumn column in found.Columns)
            {
                if (table.Columns.Contains(column.ColumnName))
                {
                    table.Columns[column.ColumnName].DataType = column.DataType;
                }
                else
                {
                    table.Columns.Add(column.ColumnName, column.DataType);
                }
            }
            foreach (DataRow row in found.Rows)
            {
                DataRow copy = table.NewRow();
                foreach (DataColumn column in found.Columns)
                {
                    copy[column.ColumnName] = row[column];
                }
                table.Rows.Add(copy);
            }
            if (definition.MaxRows > 0)
            {
                while (table.Rows.Count > definition.MaxRows)
                {
                    table.Rows.RemoveAt(table.Rows.Count - 1);
                }
            }
            return table;
        }

        /// <summary>An empty table with the view definition's fields, whose rows are BrariVanDataRows.</summary>
        internal static DataTable CreateTable(ViewDefinition definition)
        {
            BrariVanDataTable table = new BrariVanDataTable();
            if (definition == null)
            {
                return table;
            }
            table.TableName = definition.TableName ?? string.Empty;
            foreach (FieldObjectCollection fields in new[] { definition.KeyFields, definition.DefaultFields, definition.HiddenFields, definition.UnboundFields })
            {
                foreach (FieldObject field in fields)
                {
                    if (field != null && !string.IsNullOrEmpty(field.FieldName) && !table.Columns.Contains(field.FieldName))
                    {
                        table.Columns.Add(field.FieldName, typeof(object));
                    }
                }
            }
            return table;
        }
    }

    /// <summary>A table whose rows are BrariVanDataRows.</summary>
    public class BrariVanDataTable : DataTable
    {
        protected override Type GetRowType()
        {
            return typeof(BrariVanDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BrariVanDataRow(builder);
        }
    }

    public class BrariVanGrid : UserControl, IMetadataHost, System.Configuration.IPersistComponentSettings
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private readonly List<ViewDefinition> _viewDefinitions = new List<ViewDefinition>();
        private readonly GridControl _gridControl;
        private readonly BrariVanGridView _view;
        private readonly GridViewBar _viewBar;
        private readonly ReportRenderer _renderer = new ReportRenderer();
        private readonly HtmlRenderer _htmlRenderer = new HtmlRenderer();
        private ViewDefinition _ownViewDefinition;
        private Credentials _credentials;
        private IList _objectList;
        private object _lastFocusedRow;

        public BrariVanGrid()
        {
            _view = new BrariVanGridView();
            _gridControl = new GridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            _gridControl.MainView = _view;
            _viewBar = new GridViewBar { Name = "viewBar" };
            Controls.Add(_gridControl);
            Controls.Add(_viewBar);
            MultiSelect = true;
            AllowViewManagement = true;
            AllowFiltering = true;
            AllowPreviewing = true;
            ShowGroupPanel = true;
            ShowIndicator = true;
            InitialPreviewLocation = PreviewLocation.Hidden;
            PreviewPaneLocation = PreviewLocation.Hidden;
            _view.FocusedRowChanged += OnViewFocusedRowChanged;
            _view.SelectionChanged += OnViewSelectionChanged;
            _gridControl.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
            _gridControl.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            _viewBar.ViewManager.ViewChanged += delegate { if (_credentials != null) RefreshData(true); };
        }

        public event EventHandler<RowChangedEventArgs> SelectedRowChanged;

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>Raised after the rows were read again.</summary>
        public event EventHandler DataRefreshed;

        /// <summary>Raised when the selected row should be previewed.</summary>
        public event EventHandler<PreviewEventArgs> Previewing;

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public List<ViewDefinition> ViewDefinitions
        {
            get { return _viewDefinitions; }
        }

        /// <summary>The view definition in use (the first of <see cref="ViewDefinitions"/>).</summary>
        [Browsable(false)]
        public ViewDefinition ActiveViewDefinition
        {
            get
            {
                if (_viewDefinitions.Count > 0)
                {
                    return _viewDefinitions[0];
                }
                if (_ownViewDefinition == null)
                {
                    _ownViewDefinition = new ViewDefinition();
                }
                return _ownViewDefinition;
            }
        }

        [Browsable(false)]
        public BrariVanGridView ActiveView
        {
            get { return _view; }
        }

        [Browsable(false)]
        public GridViewBar ViewBar
        {
            get { return _viewBar; }
        }

        [Browsable(false)]
        public ReportRenderer Renderer
        {
            get { return _renderer; }
        }

        [Browsable(false)]
        public HtmlRenderer HtmlRenderer
        {
            get { return _htmlRenderer; }
        }

        public RenderType ActiveRenderType { get; set; }

        public string ViewKey { get; set; }

        /// <summary>The named view shown first ("System" + its caption).</summary>
        public string StartUpViewName { get; set; }

        public bool AllowAutoRefresh { get; set; }

        public bool AllowFiltering { get; set; }

        public bool AllowPreviewing { get; set; }

        public bool AllowViewManagement
        {
            get { return _viewBar.Visible; }
            set { _viewBar.Visible = value; }
        }

        public PreviewLocation InitialPreviewLocation { get; set; }

        public PreviewLocation PreviewPaneLocation { get; set; }

        public int PreviewDelay { get; set; }

        public bool MultiSelect
        {
            get { return _view.OptionsSelection.MultiSelect; }
            set { _view.OptionsSelection.MultiSelect = value; }
        }

        public bool SaveSettings { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowGroupPanel { get; set; }

        public bool ShowIndicator { get; set; }

        public bool ShowStatus { get; set; }

        public bool StoreFilter { get; set; }

        public bool StoreGrouping { get; set; }

        public bool StoreSorting { get; set; }

        /// <summary>Whether a data row has the focus.</summary>
        [Browsable(false)]
        public bool IsDataRowActive
        {
            get { return _view.IsValidRowHandle(_view.FocusedRowHandle); }
        }

        /// <summary>Whether any row is selected (or focused).</summary>
        [Browsable(false)]
        public bool IsRowSelected
        {
            get { return SelectedHandles().Count > 0; }
        }

        /// <summary>The object (or data row) of the focused row.</summary>
        [Browsable(false)]
        public object SelectedRow
        {
            get { return _view.GetRow(_view.FocusedRowHandle); }
        }

        [Browsable(false)]
        public IList SelectedRows
        {
            get
            {
                List<object> rows = new List<object>();
                foreach (int handle in SelectedHandles())
                {
                    rows.Add(_view.GetRow(handle));
                }
                return rows;
            }
        }

        [Browsable(false)]
        public int SelectedRowCount
        {
            get { return SelectedHandles().Count; }
        }

        [Browsable(false)]
        public BrariVanDataRow SelectedDataRow
        {
            get { return _view.GetDataRow(_view.FocusedRowHandle) as BrariVanDataRow; }
        }

        [Browsable(false)]
        public IList<BrariVanDataRow> SelectedDataRows
        {
            get
            {
                List<BrariVanDataRow> rows = new List<BrariVanDataRow>();
                foreach (int handle in SelectedHandles())
                {
                    BrariVanDataRow row = _view.GetDataRow(handle) as BrariVanDataRow;
                    if (row != null)
                    {
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        [Browsable(false)]
        public int SelectedDataRowCount
        {
            get { return SelectedDataRows.Count; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }

        /// <summary>Reads the rows of the active view definition for the signed-in user.</summary>
        public void InitializeGrid(Credentials credentials)
        {
            _credentials = credentials;
            _objectList = null;
            List<GridViewInfo> views = new List<GridViewInfo>();
            if (!string.IsNullOrEmpty(StartUpViewName) && !views.Exists(v => "System" + v.Caption == StartUpViewName))
            {
                string caption = StartUpViewName.StartsWith("System", StringComparison.Ordinal) ? StartUpViewName.Substring(6) : StartUpViewName;
                views.Insert(0, new GridViewInfo(caption.Replace(" ", string.Empty), caption, null));
            }
            _viewBar.SetViews(views);
            GridViewInfo startUp = views.Find(v => "System" + v.Caption == StartUpViewName) ?? (views.Count > 0 ? views[0] : null);
            _viewBar.ViewManager.ActiveView = startUp;
            RefreshData(true);
        }

        /// <summary>Shows a list of objects.</summary>
        public void InitializeGrid(Credentials credentials, IList list)
        {
            _credentials = credentials;
            _objectList = list;
            RefreshData(true);
        }

        /// <summary>Reads the rows again (keeping the focused row when it is still there).</summary>
        public void RefreshData(bool resetFocus)
        {
            object focused = resetFocus ? null : SelectedRowKey();
            if (_objectList != null)
            {
                _gridControl.DataSource = _objectList;
                EnsureColumnsForObjects();
            }
            else
            {
                GridDataRequest request = new GridDataRequest
                {
                    Credentials = _credentials,
                    ViewDefinition = ActiveViewDefinition,
                    View = _viewBar.ViewManager.ActiveView
                };
                DataTable table = GridDataSource.GetRows(request);
                ApplyFilter(table, ActiveViewDefinition.Filter);
                _gridControl.DataSource = table;
                EnsureColumnsForTable(table);
            }
            _view.RefreshData();
            RestoreFocus(focused);
            EventHandler handler = DataRefreshed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>Reads the rows again after the given records changed.</summary>
        public void RefreshData(IEnumerable<int> ids)
        {
            RefreshData(false);
        }

        /// <summary>Reads the rows again after the given record changed.</summary>
        public void RefreshData(int id)
        {
            RefreshData(false);
        }

        /// <summary>Reads the rows again after the given records (ids of the given column) changed.</summary>
        public void RefreshData(IEnumerable<int> ids, string keyFieldName)
        {
            RefreshData(false);
        }

        /// <summary>Removes the rows of the given records (their key field's value).</summary>
        public void DeleteRows(IEnumerable<int> ids)
        {
            DataTable table = _gridControl.DataSource as DataTable;
            string keyField = KeyFieldName();
            if (table == null || ids == null || keyField == null || !table.Columns.Contains(keyField))
            {
                return;
            }
            List<DataRow> doomed = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                object value = row[keyField];
                foreach (int id in ids)
                {
                    if (value != null && value != DBNull.Value && value.ToString() == id.ToString())
                    {
                        doomed.Add(row);
                        break;
                    }
                }
            }
            foreach (DataRow row in doomed)
            {
                table.Rows.Remove(row);
            }
            _view.RefreshData();
        }

        /// <summary>The value of a field of a row.</summary>
        public DialectIndependentObject GetRowCellValue(int rowHandle, string fieldName)
        {
            return new DialectIndependentObject(_view.GetRowCellValue(rowHandle, fieldName));
        }

        /// <summary>The filters that the user set on the columns (none are set in the stand-in's grid).</summary>
        [Browsable(false)]
        public IList<FilterInfo> FilteredBy
        {
            get { return new List<FilterInfo>(); }
        }

        /// <summary>The columns the rows are sorted by.</summary>
        [Browsable(false)]
        public IList<SortInfo> SortedBy
        {
            get
            {
                List<SortInfo> sorts = new List<SortInfo>();
                foreach (GridColumnSortInfo info in _view.SortInfo)
                {
                    sorts.Add(new SortInfo(info.Column.FieldName, info.SortOrder));
                }
                return sorts;
            }
        }

        /// <summary>The columns the rows are grouped by.</summary>
        [Browsable(false)]
        public IList<GridColumn> GroupedBy
        {
            get { return _view.GroupedColumns; }
        }

        /// <summary>The grid control inside.</summary>
        [Browsable(false)]
        public object Grid
        {
            get { return _gridControl; }
        }

        /// <summary>The items of the view menu (a copy of the view bar's menu) for a main menu.</summary>
        [Browsable(false)]
        public ToolStripItem[] ViewMenuItems
        {
            get
            {
                List<ToolStripItem> items = new List<ToolStripItem>();
                foreach (GridViewInfo view in _viewBar.ViewManager.Views)
                {
                    GridViewInfo chosen = view;
                    ToolStripMenuItem item = new ToolStripMenuItem(view.Caption) { Name = "System" + view.Caption };
                    item.Click += delegate { _viewBar.ViewManager.ActiveView = chosen; };
                    items.Add(item);
                }
                return items.ToArray();
            }
        }

        /// <summary>The value of a field of the focused row.</summary>
        public object SelectedValue(string fieldName)
        {
            return _view.GetRowCellValue(_view.FocusedRowHandle, fieldName);
        }

        /// <summary>Restores the layout stored under <see cref="ViewKey"/> (none is stored: nothing to do).</summary>
        public void LoadComponentSettings()
        {
        }

        public string SettingsKey { get; set; }

        void System.Configuration.IPersistComponentSettings.SaveComponentSettings()
        {
        }

        void System.Configuration.IPersistComponentSettings.ResetComponentSettings()
        {
        }

        /// <summary>Asks the owner to render the preview of the selected row.</summary>
        internal bool RequestPreview()
        {
            if (!AllowPreviewing)
            {
                return false;
            }
            PreviewEventArgs args = new PreviewEventArgs();
            EventHandler<PreviewEventArgs> handler = Previewing;
            if (handler != null)
            {
                handler(this, args);
            }
            return args.Handled;
        }

        private List<int> SelectedHandles()
        {
            List<int> handles = new List<int>(_view.GetSelectedRows());
            if (handles.Count == 0 && _view.IsValidRowHandle(_view.FocusedRowHandle))
            {
                handles.Add(_view.FocusedRowHandle);
            }
            return handles;
        }

        private string KeyFieldName()
        {
            foreach (FieldObject field in ActiveViewDefinition.KeyFields)
            {
                return field.FieldName;
            }
            return null;
        }

        private object SelectedRowKey()
        {
            string keyField = KeyFieldName();
            return keyField == null ? _view.GetRow(_view.FocusedRowHandle) : SelectedValue(keyField);
        }

        private void RestoreFocus(object key)
        {
            int handle = -1;
            if (key != null)
            {
                string keyField = KeyFieldName();
                handle = keyField == null ? _view.GetRowHandle(key) : _view.GetRowHandleByValue(keyField, key);
            }
            if (!_view.IsValidRowHandle(handle))
            {
                handle = _view.DataRowCount > 0 ? 0 : -1;
            }
            _view.FocusedRowHandle = handle;
        }

        private void EnsureColumnsForTable(DataTable table)
        {
            List<string> names = new List<string>();
            foreach (DataColumn dataColumn in table.Columns)
            {
                names.Add(dataColumn.ColumnName);
            }
            EnsureColumns(names);
        }

        private void EnsureColumnsForObjects()
        {
            List<string> names = new List<string>();
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(_objectList))
            {
                names.Add(property.Name);
            }
            foreach (FieldObject field in ActiveViewDefinition.DefaultFields)
            {
                if (!string.IsNullOrEmpty(field.FieldName) && !names.Contains(field.FieldName))
                {
                    names.Add(field.FieldName);
                }
            }
            EnsureColumns(names);
        }

        /// <summary>
        /// Makes a column per field: the view definition's default fields are shown (in their order)
        /// when it names any, else every field that is not hidden (nor a hidden key).
        /// </summary>
        private void EnsureColumns(IList<string> fieldNames)
        {
            ViewDefinition definition = ActiveViewDefinition;
            HashSet<string> hidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (FieldObject field in definition.HiddenFields)
            {
                hidden.Add(field.FieldName ?? string.Empty);
            }
            if (definition.HideKeyFields)
            {
                foreach (FieldObject field in definition.KeyFields)
                {
                    hidden.Add(field.FieldName ?? string.Empty);
                }
            }
            List<string> defaults = new List<string>();
            foreach (FieldObject field in definition.DefaultFields)
            {
                if (!string.IsNullOrEmpty(field.FieldName))
                {
                    defaults.Add(field.FieldName);
                }
            }
            foreach (string name in fieldNames)
            {
                GridColumn column = _view.Columns[name];
                if (column == null)
                {
                    column = new BrariVanGridColumn { FieldName = name, Caption = name };
                    _view.Columns.Add(column);
                }
                int defaultIndex = defaults.FindIndex(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase));
                column.Visible = defaults.Count > 0 ? defaultIndex >= 0 && !hidden.Contains(name) : !hidden.Contains(name);
                if (defaults.Count > 0 && defaultIndex >= 0)
                {
                    column.VisibleIndex = defaultIndex;
                }
            }
        }

        /// <summary>Keeps the rows that fit a filter of the form "Field = value And Field != value ..." (others are kept whole).</summary>
        private static void ApplyFilter(DataTable table, string filter)
        {
            if (string.IsNullOrWhiteSpace(filter) || table.Rows.Count == 0)
            {
                return;
            }
            DevExpress.Data.Filtering.CriteriaOperator criteria;
            try
            {
                criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(filter);
            }
            catch (Exception)
            {
                return;
            }
            if (criteria == null)
            {
                return;
            }
            List<DataRow> doomed = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                if (!criteria.Fit(row))
                {
                    doomed.Add(row);
                }
            }
            foreach (DataRow row in doomed)
            {
                table.Rows.Remove(row);
            }
        }

        private void OnViewFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            object row = _view.GetRow(e.FocusedRowHandle);
            object previous = _lastFocusedRow;
            _lastFocusedRow = row;
            EventHandler<RowChangedEventArgs> handler = SelectedRowChanged;
            if (handler != null)
            {
                handler(this, new RowChangedEventArgs(previous, row));
            }
            if (row != null)
            {
                RequestPreview();
            }
        }

        private void OnViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
