// Stand-in for the control suite's grid columns (DevExpress.XtraGrid.Columns): a column names a
// field of the view's rows, with caption, visibility, grouping and sorting that the view applies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Column options of a grid column.</summary>
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowSort = DefaultBoolean.Default;
        }

        public DefaultBoolean AllowSort { get; set; }
    }

    /// <summary>Filter options of a grid column.</summary>
    public class OptionsColumnFilter
    {
        public OptionsColumnFilter()
        {
            AllowFilter = true;
        }

        public bool AllowFilter { get; set; }
    }

    /// <summary>A column of a grid view.</summary>
    public class GridColumn
    {
        private readonly OptionsColumn _optionsColumn = new OptionsColumn();
        private readonly OptionsColumnFilter _optionsFilter = new OptionsColumnFilter();
        private string _fieldName = string.Empty;
        private string _caption;
        private int _visibleIndex = -1;
        private int _groupIndex = -1;
        private int _width = 75;

        public GridColumn()
        {
            Name = string.Empty;
        }

        /// <summary>The view that holds the column, or null before it is added.</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; }

        /// <summary>The field of the rows that the column shows.</summary>
        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                _fieldName = value ?? string.Empty;
                Changed();
            }
        }

        /// <summary>The header text; the field name until one is set.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? _fieldName : _caption; }
            set
            {
                _caption = value;
                Changed();
            }
        }

        /// <summary>Whether the column is shown (VisibleIndex is not -1).</summary>
        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                if (value)
                {
                    _visibleIndex = View == null ? 0 : View.VisibleColumns.Count;
                }
                else
                {
                    _visibleIndex = -1;
                }
                Changed();
            }
        }

        /// <summary>Position among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value < 0 ? -1 : value;
                Changed();
            }
        }

        /// <summary>Position of the column in its view's Columns.</summary>
        public int AbsoluteIndex
        {
            get { return View == null ? -1 : View.Columns.IndexOf(this); }
        }

        /// <summary>Grouping level; -1 when the view is not grouped by this column.</summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
            set
            {
                if (_groupIndex == value)
                {
                    return;
                }
                // The stub stores only the grouping level here and leaves SortInfo unchanged. In
                // the control suite, grouping by a column also makes it one of the view's sort
                // keys. In this stub, only SortInfo.ClearAndAddRange puts grouping columns among
                // the sort keys.
                _groupIndex = value < 0 ? -1 : value;
                if (View != null)
                {
                    View.OnGroupingChanged();
                }
            }
        }

        /// <summary>The sort direction, kept in the view's SortInfo.</summary>
        public ColumnSortOrder SortOrder
        {
            get { return View == null ? ColumnSortOrder.None : View.SortInfo.GetSortOrder(this); }
            set
            {
                if (View != null)
                {
                    View.SortInfo.SetSortOrder(this, value);
                }
            }
        }

        public int Width
        {
            get { return _width; }
            set
            {
                _width = value;
                Changed();
            }
        }

        /// <summary>The width the column takes on screen; 0 while hidden.</summary>
        public int VisibleWidth
        {
            get { return Visible ? _width : 0; }
        }

        public OptionsColumn OptionsColumn
        {
            get { return _optionsColumn; }
        }

        public OptionsColumnFilter OptionsFilter
        {
            get { return _optionsFilter; }
        }

        private void Changed()
        {
            if (View != null)
            {
                View.OnLayoutChanged();
            }
        }
    }

    /// <summary>The columns of a grid view.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>, IEnumerable
    {
        private readonly List<GridColumn> _columns = new List<GridColumn>();
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        public int Count
        {
            get { return _columns.Count; }
        }

        public GridColumn this[int index]
        {
            get { return _columns[index]; }
        }

        /// <summary>The column with this field name (or else this name), or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                return _columns.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
                    ?? _columns.FirstOrDefault(c => string.Equals(c.Name, fieldName, StringComparison.Ordinal));
            }
        }

        public void Add(GridColumn column)
        {
            if (column == null || _columns.Contains(column))
            {
                return;
            }
            _columns.Add(column);
            column.View = _view;
            _view.OnLayoutChanged();
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        /// <summary>Adds a visible column for a field and returns it.</summary>
        public GridColumn AddField(string fieldName)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            Add(column);
            // The stub makes the new column visible here, unlike the control suite, where AddField
            // leaves the column hidden and AddVisible is the call that adds a shown column.
            column.Visible = true;
            return column;
        }

        public void Remove(GridColumn column)
        {
            if (_columns.Remove(column))
            {
                _view.SortInfo.SetSortOrder(column, ColumnSortOrder.None);
                column.View = null;
                _view.OnLayoutChanged();
            }
        }

        public void Clear()
        {
            foreach (GridColumn column in _columns.ToList())
            {
                Remove(column);
            }
        }

        public int IndexOf(GridColumn column)
        {
            return _columns.IndexOf(column);
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>One sort key of a view: a column and a direction.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }

        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The sort keys of a view, in order; the first GroupCount also group the rows.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>, IEnumerable
    {
        private readonly List<GridColumnSortInfo> _items = new List<GridColumnSortInfo>();
        private readonly ColumnView _view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            _view = view;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public GridColumnSortInfo this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>Replaces the sort keys; the first <paramref name="groupCount"/> columns become the grouping.</summary>
        public void ClearAndAddRange(GridColumnSortInfo[] sortInfos, int groupCount)
        {
            _items.Clear();
            foreach (GridColumnSortInfo info in sortInfos)
            {
                if (info != null && info.Column != null && info.SortOrder != ColumnSortOrder.None)
                {
                    _items.RemoveAll(i => i.Column == info.Column);
                    _items.Add(info);
                }
            }
            foreach (GridColumn column in _view.Columns)
            {
                column.GroupIndex = -1;
            }
            for (int i = 0; i < groupCount && i < _items.Count; i++)
            {
                _items[i].Column.GroupIndex = i;
            }
            _view.OnSortChanged();
        }

        public void Clear()
        {
            _items.Clear();
            _view.OnSortChanged();
        }

        internal ColumnSortOrder GetSortOrder(GridColumn column)
        {
            GridColumnSortInfo info = _items.FirstOrDefault(i => i.Column == column);
            return info == null ? ColumnSortOrder.None : info.SortOrder;
        }

        internal void SetSortOrder(GridColumn column, ColumnSortOrder sortOrder)
        {
            int index = _items.FindIndex(i => i.Column == column);
            if (sortOrder == ColumnSortOrder.None)
            {
                if (index < 0)
                {
                    return;
                }
                _items.RemoveAt(index);
            }
            else if (index >= 0)
            {
                _items[index] = new GridColumnSortInfo(column, sortOrder);
            }
            else
            {
                _items.Add(new GridColumnSortInfo(column, sortOrder));
            }
            _view.OnSortChanged();
        }

        public IEnumerator<GridColumnSortInfo> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
