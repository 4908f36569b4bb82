// Stand-in for the control suite's grid (DevExpress.XtraGrid): a UserControl that owns views over
// one data source and shows its main view in a Windows Forms DataGridView. The focused row and the
// selection follow the user's clicks there, and what the code sets is shown there.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A grid showing rows of a data source through its main view.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView _table;
        private object _dataSource;
        private BaseView _mainView;
        private BaseView _focusedView;
        private int _initDepth;
        private int _syncDepth;

        public GridControl()
        {
            _table = new DataGridView();
            _table.Dock = DockStyle.Fill;
            // Cells are read-only in this stub, while the real grid's views let the user edit
            // cells unless their options turn editing off.
            _table.ReadOnly = true;
            _table.AllowUserToAddRows = false;
            _table.AllowUserToDeleteRows = false;
            _table.AllowUserToResizeRows = false;
            _table.RowHeadersVisible = false;
            _table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _table.CurrentCellChanged += OnTableCurrentCellChanged;
            _table.SelectionChanged += OnTableSelectionChanged;
            _table.CellDoubleClick += (sender, e) => OnDoubleClick(EventArgs.Empty);
            _table.CellClick += (sender, e) => OnClick(EventArgs.Empty);
            _table.KeyDown += (sender, e) => OnKeyDown(e);
            _table.MouseDown += (sender, e) => OnMouseDown(e);
            _table.ColumnHeaderMouseClick += OnTableHeaderClick;
            Controls.Add(_table);
            MainView = new GridView();
        }

        /// <summary>Raised when another view gets the focus.</summary>
        public event ViewFocusEventHandler FocusedViewChanged;

        /// <summary>The rows: a DataTable, DataView, DataSet, BindingSource or list.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView != null)
                {
                    _mainView.OnDataSourceChanged();
                }
                ShowMainView();
            }
        }

        /// <summary>The view that shows the grid's rows.</summary>
        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (value == _mainView)
                {
                    return;
                }
                ColumnView oldView = _mainView as ColumnView;
                if (oldView != null)
                {
                    oldView.DataChanged -= OnViewChanged;
                    oldView.LayoutChanged -= OnViewChanged;
                    oldView.FocusedRowChanged -= OnViewFocusedRowChanged;
                }
                _mainView = value;
                ColumnView newView = value as ColumnView;
                if (value != null)
                {
                    value.GridControl = this;
                    value.OnDataSourceChanged();
                }
                if (newView != null)
                {
                    newView.DataChanged += OnViewChanged;
                    newView.LayoutChanged += OnViewChanged;
                    newView.FocusedRowChanged += OnViewFocusedRowChanged;
                }
                FocusedView = value;
                ShowMainView();
            }
        }

        /// <summary>The view that has the focus; the main view unless a detail view was focused.</summary>
        public BaseView FocusedView
        {
            get { return _focusedView ?? _mainView; }
            set
            {
                BaseView previous = FocusedView;
                _focusedView = value;
                if (previous != FocusedView)
                {
                    ViewFocusEventHandler handler = FocusedViewChanged;
                    if (handler != null)
                    {
                        handler(this, new ViewFocusEventArgs(previous, FocusedView));
                    }
                }
            }
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            _table.ContextMenuStrip = ContextMenuStrip;
        }

        public void BeginInit()
        {
            _initDepth++;
        }

        public void EndInit()
        {
            if (_initDepth > 0 && --_initDepth == 0)
            {
                ShowMainView();
            }
        }

        internal void OnViewSelectionChanged(ColumnView view, CollectionChangeAction action, int rowHandle)
        {
            if (view == _mainView && _syncDepth == 0)
            {
                ShowSelection(view);
            }
        }

        private void OnViewChanged(object sender, EventArgs e)
        {
            ShowMainView();
        }

        private void OnViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_syncDepth == 0)
            {
                ShowSelection((ColumnView)sender);
            }
        }

        private void ShowMainView()
        {
            ColumnView view = _mainView as ColumnView;
            if (_initDepth > 0 || view == null)
            {
                return;
            }
            _syncDepth++;
            try
            {
                IList<GridColumn> columns = view.VisibleColumns;
                GridView gridView = view as GridView;
                _table.MultiSelect = view.OptionsSelection.MultiSelect;
                _table.Rows.Clear();
                _table.Columns.Clear();
                foreach (GridColumn column in columns)
                {
                    DataGridViewTextBoxColumn shown = new DataGridViewTextBoxColumn();
                    shown.HeaderText = column.Caption;
                    shown.Name = column.FieldName;
                    shown.Width = Math.Max(column.Width, 20);
                    shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                    _table.Columns.Add(shown);
                }
                if (columns.Count > 0)
                {
                    for (int rowHandle = 0; rowHandle < view.RowCount; rowHandle++)
                    {
                        int index = _table.Rows.Add();
                        DataGridViewRow row = _table.Rows[index];
                        for (int i = 0; i < columns.Count; i++)
                        {
                            string text = view.GetRowCellDisplayText(rowHandle, columns[i]);
                            row.Cells[i].Value = text;
                            if (gridView != null)
                            {
                                DevExpress.Utils.AppearanceObject appearance = gridView.GetCellAppearance(rowHandle, columns[i], text);
                                if (appearance.Options.UseBackColor)
                                {
                                    row.Cells[i].Style.BackColor = appearance.BackColor;
                                }
                                if (appearance.Options.UseForeColor)
                                {
                                    row.Cells[i].Style.ForeColor = appearance.ForeColor;
                                }
                                if (appearance.Options.UseFont)
                                {
                                    row.Cells[i].Style.Font = appearance.Font;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                _syncDepth--;
            }
            ShowSelection(view);
        }

        private void ShowSelection(ColumnView view)
        {
            if (view != _mainView || _initDepth > 0)
            {
                return;
            }
            _syncDepth++;
            try
            {
                int focused = view.FocusedRowHandle;
                if (_table.Columns.Count > 0 && focused >= 0 && focused < _table.Rows.Count)
                {
                    _table.CurrentCell = _table.Rows[focused].Cells[0];
                }
                _table.ClearSelection();
                foreach (int handle in view.GetSelectedRows())
                {
                    if (handle >= 0 && handle < _table.Rows.Count)
                    {
                        _table.Rows[handle].Selected = true;
                    }
                }
            }
            finally
            {
                _syncDepth--;
            }
        }

        /// <summary>
        /// A left click on a header sorts by that column (again: the other way); a right click
        /// groups by it, or ungroups when it already groups the rows.
        /// </summary>
        private void OnTableHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ColumnView view = _mainView as ColumnView;
            if (view == null || e.ColumnIndex < 0)
            {
                return;
            }
            IList<GridColumn> columns = view.VisibleColumns;
            if (e.ColumnIndex >= columns.Count)
            {
                return;
            }
            GridColumn column = columns[e.ColumnIndex];
            // A right click groups or ungroups by the column in this stub, unlike the real grid,
            // which opens its column header menu on a right click and groups when a column is
            // dragged to the group panel.
            if (e.Button == MouseButtons.Left && column.OptionsColumn.AllowSort != DevExpress.Utils.DefaultBoolean.False)
            {
                column.SortOrder = column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending;
            }
            else if (e.Button == MouseButtons.Right)
            {
                GridView gridView = view as GridView;
                if (gridView == null || !gridView.OptionsCustomization.AllowGroup)
                {
                    return;
                }
                column.GroupIndex = column.GroupIndex >= 0 ? -1 : gridView.GroupedColumns.Count;
            }
        }

        private void OnTableCurrentCellChanged(object sender, EventArgs e)
        {
            ColumnView view = _mainView as ColumnView;
            if (_syncDepth > 0 || view == null || _table.CurrentCell == null)
            {
                return;
            }
            _syncDepth++;
            try
            {
                view.FocusedRowHandle = _table.CurrentCell.RowIndex;
            }
            finally
            {
                _syncDepth--;
            }
        }

        private void OnTableSelectionChanged(object sender, EventArgs e)
        {
            ColumnView view = _mainView as ColumnView;
            if (_syncDepth > 0 || view == null)
            {
                return;
            }
            _syncDepth++;
            try
            {
                view.SetSelection(_table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            }
            finally
            {
                _syncDepth--;
            }
        }
    }
}
