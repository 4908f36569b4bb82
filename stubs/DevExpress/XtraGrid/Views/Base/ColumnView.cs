// Stand-in for the control suite's grid views (DevExpress.XtraGrid.Views.Base): a view shows the
// rows of its grid's data source (a DataTable, DataView, BindingSource or list) through its columns,
// in the order of its sort keys. Row handles are positions in that order. The view keeps the focused
// row and the selection and raises FocusedRowChanged and SelectionChanged when they change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Base of the grid's views.</summary>
    public class BaseView : Component
    {
        /// <summary>The grid that shows this view, or null.</summary>
        public GridControl GridControl { get; internal set; }

        /// <summary>For a detail view, the master row it shows the details of; otherwise null.</summary>
        public object SourceRow { get; set; }

        /// <summary>Called when the grid's data source changes.</summary>
        internal virtual void OnDataSourceChanged()
        {
        }
    }

    /// <summary>Data of FocusedRowChanged: the previous and the new focused row handle.</summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }

        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Data of CustomColumnDisplayText: a cell's value and the text to show for it.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, object value, string displayText)
        {
            Column = column;
            RowHandle = rowHandle;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; private set; }

        public int RowHandle { get; private set; }

        public object Value { get; private set; }

        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>Data of CustomDrawCell: the cell and the appearance it is drawn with.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GridColumn column, int rowHandle, object cellValue, string displayText, AppearanceObject appearance)
        {
            Column = column;
            RowHandle = rowHandle;
            CellValue = cellValue;
            DisplayText = displayText;
            Appearance = appearance;
        }

        public GridColumn Column { get; private set; }

        public int RowHandle { get; private set; }

        public object CellValue { get; private set; }

        public string DisplayText { get; set; }

        public AppearanceObject Appearance { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>Data of a grid's FocusedViewChanged: the view that had focus and the one that has it now.</summary>
    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView previousView, BaseView view)
        {
            PreviousView = previousView;
            View = view;
        }

        public BaseView PreviousView { get; private set; }

        public BaseView View { get; private set; }
    }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    /// <summary>Selection options of a view.</summary>
    public class ColumnViewOptionsSelection
    {
        /// <summary>Whether several rows can be selected; otherwise the focused row is the selection.</summary>
        public bool MultiSelect { get; set; }
    }

    /// <summary>A view of rows through columns.</summary>
    public class ColumnView : BaseView
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridColumnCollection _columns;
        private readonly GridColumnSortInfoCollection _sortInfo;
        private readonly ColumnViewOptionsSelection _optionsSelection = new ColumnViewOptionsSelection();
        private readonly HashSet<object> _selectedRows = new HashSet<object>();
        private object _ownDataSource;
        private IList _list = new object[0];
        private IBindingList _observedList;
        private List<object> _ordered = new List<object>();
        private bool _orderValid;
        private int _focusedRowHandle = InvalidRowHandle;
        private int _updateDepth;

        public ColumnView()
        {
            _columns = new GridColumnCollection(this);
            _sortInfo = new GridColumnSortInfoCollection(this);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event SelectionChangedEventHandler SelectionChanged;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>Raised after rows were added, removed or reordered, and after the data source changed.</summary>
        internal event EventHandler DataChanged;

        /// <summary>Raised when columns change.</summary>
        internal event EventHandler LayoutChanged;

        public GridColumnCollection Columns
        {
            get { return _columns; }
        }

        public GridColumnSortInfoCollection SortInfo
        {
            get { return _sortInfo; }
        }

        public ColumnViewOptionsSelection OptionsSelection
        {
            get { return _optionsSelection; }
        }

        /// <summary>The rows' source: the grid's data source, or the view's own when it has no grid.</summary>
        public object DataSource
        {
            get { return GridControl != null ? GridControl.DataSource : _ownDataSource; }
            set
            {
                if (GridControl != null)
                {
                    GridControl.DataSource = value;
                }
                else
                {
                    _ownDataSource = value;
                    OnDataSourceChanged();
                }
            }
        }

        /// <summary>The shown columns, by VisibleIndex.</summary>
        public IList<GridColumn> VisibleColumns
        {
            get { return _columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        /// <summary>The number of rows.</summary>
        public int RowCount
        {
            // Counts only data rows, so this stub gives the same number as DataRowCount even when
            // columns are grouped, unlike the real view, whose RowCount also counts the group rows
            // it shows.
            get { return Ordered.Count; }
        }

        /// <summary>The number of data rows.</summary>
        public int DataRowCount
        {
            get { return Ordered.Count; }
        }

        /// <summary>The focused row's handle, or InvalidRowHandle.</summary>
        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                int handle = IsValidRowHandle(value) ? value : InvalidRowHandle;
                if (handle == _focusedRowHandle)
                {
                    return;
                }
                int previous = _focusedRowHandle;
                _focusedRowHandle = handle;
                OnFocusedRowChanged(previous, handle);
            }
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < Ordered.Count;
        }

        /// <summary>The row object at a handle (a DataRowView for a DataTable), or null.</summary>
        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? Ordered[rowHandle] : null;
        }

        /// <summary>The DataRow at a handle, or null when the rows are not data rows.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            return ListSourceHelper.GetDataRow(GetRow(rowHandle));
        }

        /// <summary>The handle of the row that holds this object (or its DataRow), or InvalidRowHandle.</summary>
        public int GetRowHandle(object row)
        {
            // Finds the handle by comparing row objects, or their DataRow, in this stub; the real
            // view's GetRowHandle takes a data source index instead of a row object.
            List<object> ordered = Ordered;
            for (int i = 0; i < ordered.Count; i++)
            {
                if (ReferenceEquals(ordered[i], row) || (row is DataRow && ReferenceEquals(ListSourceHelper.GetDataRow(ordered[i]), row)))
                {
                    return i;
                }
            }
            return InvalidRowHandle;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return ListSourceHelper.GetFieldValue(GetRow(rowHandle), fieldName);
        }

        /// <summary>The text shown in a cell, after CustomColumnDisplayText.</summary>
        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            // Formats the value with ToString under the current culture only; the real view also
            // applies the column's display format before CustomColumnDisplayText is raised.
            string text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            CustomColumnDisplayTextEventHandler handler = CustomColumnDisplayText;
            if (handler != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, text);
                handler(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        /// <summary>The handles of the selected rows, in row order.</summary>
        public int[] GetSelectedRows()
        {
            if (!_optionsSelection.MultiSelect)
            {
                return IsValidRowHandle(_focusedRowHandle) ? new[] { _focusedRowHandle } : new int[0];
            }
            List<object> ordered = Ordered;
            List<int> handles = new List<int>();
            for (int i = 0; i < ordered.Count; i++)
            {
                if (_selectedRows.Contains(ordered[i]))
                {
                    handles.Add(i);
                }
            }
            return handles.ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0;
        }

        public void ClearSelection()
        {
            if (_optionsSelection.MultiSelect && _selectedRows.Count > 0)
            {
                _selectedRows.Clear();
                OnSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
            }
        }

        /// <summary>Selects exactly the given rows (used when the user selects on screen).</summary>
        internal void SetSelection(IEnumerable<int> rowHandles)
        {
            if (!_optionsSelection.MultiSelect)
            {
                return;
            }
            HashSet<object> rows = new HashSet<object>(rowHandles.Where(IsValidRowHandle).Select(h => Ordered[h]));
            if (rows.SetEquals(_selectedRows))
            {
                return;
            }
            _selectedRows.Clear();
            _selectedRows.UnionWith(rows);
            OnSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
        }

        public void BeginUpdate()
        {
            _updateDepth++;
        }

        public void EndUpdate()
        {
            if (_updateDepth > 0 && --_updateDepth == 0)
            {
                OnDataChanged();
            }
        }

        /// <summary>Rereads the rows from the data source.</summary>
        public void RefreshData()
        {
            _orderValid = false;
            OnDataChanged();
        }

        internal override void OnDataSourceChanged()
        {
            object dataSource = DataSource;
            if (_observedList != null)
            {
                _observedList.ListChanged -= OnListChanged;
            }
            _list = ListSourceHelper.GetList(dataSource, null);
            _observedList = _list as IBindingList;
            if (_observedList != null)
            {
                _observedList.ListChanged += OnListChanged;
            }
            _selectedRows.Clear();
            _orderValid = false;
            int previous = _focusedRowHandle;
            _focusedRowHandle = Ordered.Count > 0 ? 0 : InvalidRowHandle;
            OnDataChanged();
            if (previous != _focusedRowHandle || Ordered.Count > 0)
            {
                OnFocusedRowChanged(previous, _focusedRowHandle);
            }
        }

        internal void OnSortChanged()
        {
            object focused = GetRow(_focusedRowHandle);
            _orderValid = false;
            if (focused != null)
            {
                _focusedRowHandle = Ordered.IndexOf(focused);
            }
            OnDataChanged();
        }

        internal virtual void OnGroupingChanged()
        {
            OnSortChanged();
        }

        internal void OnLayoutChanged()
        {
            EventHandler handler = LayoutChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void OnFocusedRowChanged(int previous, int current)
        {
            FocusedRowChangedEventHandler handler = FocusedRowChanged;
            if (handler != null)
            {
                handler(this, new FocusedRowChangedEventArgs(previous, current));
            }
            if (!_optionsSelection.MultiSelect)
            {
                OnSelectionChanged(CollectionChangeAction.Refresh, current);
            }
        }

        protected virtual void OnSelectionChanged(CollectionChangeAction action, int rowHandle)
        {
            SelectionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, new SelectionChangedEventArgs(action, rowHandle));
            }
            if (GridControl != null)
            {
                GridControl.OnViewSelectionChanged(this, action, rowHandle);
            }
        }

        private void OnDataChanged()
        {
            if (_updateDepth > 0)
            {
                return;
            }
            EventHandler handler = DataChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            object focused = GetRow(_focusedRowHandle);
            _orderValid = false;
            _selectedRows.IntersectWith(Ordered);
            int previous = _focusedRowHandle;
            int index = focused == null ? -1 : Ordered.IndexOf(focused);
            if (index < 0)
            {
                index = Ordered.Count == 0 ? InvalidRowHandle : Math.Min(Math.Max(previous, 0), Ordered.Count - 1);
            }
            _focusedRowHandle = index;
            OnDataChanged();
            if (previous != index || focused != GetRow(index))
            {
                OnFocusedRowChanged(previous, index);
            }
        }

        private List<object> Ordered
        {
            get
            {
                if (!_orderValid)
                {
                    _ordered = BuildOrder();
                    _orderValid = true;
                }
                return _ordered;
            }
        }

        private List<object> BuildOrder()
        {
            List<object> rows = new List<object>();
            foreach (object row in _list)
            {
                rows.Add(row);
            }
            List<GridColumnSortInfo> keys = new List<GridColumnSortInfo>();
            // Grouped columns only become the leading sort keys in this stub, ascending unless
            // sorted otherwise, and no group rows are built, while the real grid shows a group row
            // for each group.
            foreach (GridColumn grouped in _columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex))
            {
                ColumnSortOrder order = _sortInfo.GetSortOrder(grouped);
                keys.Add(new GridColumnSortInfo(grouped, order == ColumnSortOrder.None ? ColumnSortOrder.Ascending : order));
            }
            foreach (GridColumnSortInfo info in _sortInfo)
            {
                if (!keys.Any(k => k.Column == info.Column))
                {
                    keys.Add(info);
                }
            }
            if (keys.Count == 0)
            {
                return rows;
            }
            List<KeyValuePair<int, object>> indexed = rows.Select((r, i) => new KeyValuePair<int, object>(i, r)).ToList();
            indexed.Sort((a, b) =>
            {
                foreach (GridColumnSortInfo key in keys)
                {
                    int result = CompareCells(ListSourceHelper.GetFieldValue(a.Value, key.Column.FieldName), ListSourceHelper.GetFieldValue(b.Value, key.Column.FieldName));
                    if (result != 0)
                    {
                        return key.SortOrder == ColumnSortOrder.Descending ? -result : result;
                    }
                }
                return a.Key.CompareTo(b.Key);
            });
            return indexed.Select(p => p.Value).ToList();
        }

        private static int CompareCells(object left, object right)
        {
            if (left == null || right == null)
            {
                return left == null ? (right == null ? 0 : -1) : 1;
            }
            if (left.GetType() == right.GetType() && left is IComparable)
            {
                return ((IComparable)left).CompareTo(right);
            }
            return string.Compare(Convert.ToString(left, CultureInfo.CurrentCulture), Convert.ToString(right, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }
    }
}
