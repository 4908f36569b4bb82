// Stand-in for the control suite's tree list columns (DevExpress.XtraTreeList.Columns): a column
// names the position of a value in each node; the first shown column is the node's text.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list.</summary>
    public class TreeListColumn
    {
        private string _caption;
        private int _visibleIndex = -1;

        public TreeListColumn()
        {
            Name = string.Empty;
            FieldName = string.Empty;
            ImageIndex = -1;
            Width = 75;
            MinWidth = 20;
        }

        /// <summary>The tree list that holds the column, or null.</summary>
        public TreeList TreeList { get; internal set; }

        public string Name { get; set; }

        public string FieldName { get; set; }

        /// <summary>The header text; the field name until one is set.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? FieldName : _caption; }
            set { _caption = value; }
        }

        /// <summary>Position of the column in its tree list's Columns; also the index of its value in each node.</summary>
        public int AbsoluteIndex
        {
            get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); }
        }

        /// <summary>Whether the column is shown (VisibleIndex is not -1).</summary>
        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value && _visibleIndex < 0)
                {
                    _visibleIndex = 0;
                }
                else if (!value)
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

        public int Width { get; set; }

        public int MinWidth { get; set; }

        public int ImageIndex { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        private void Changed()
        {
            if (TreeList != null)
            {
                TreeList.OnStructureChanged();
            }
        }
    }

    /// <summary>The columns of a tree list.</summary>
    public class TreeListColumnCollection : IEnumerable<TreeListColumn>, IEnumerable
    {
        private readonly List<TreeListColumn> _columns = new List<TreeListColumn>();
        private readonly TreeList _treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count
        {
            get { return _columns.Count; }
        }

        public TreeListColumn this[int index]
        {
            get { return index >= 0 && index < _columns.Count ? _columns[index] : null; }
        }

        /// <summary>Adds a new shown column and returns it.</summary>
        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn();
            Add(column);
            column.VisibleIndex = _columns.Count - 1;
            return column;
        }

        public void Add(TreeListColumn column)
        {
            if (column == null || _columns.Contains(column))
            {
                return;
            }
            _columns.Add(column);
            column.TreeList = _treeList;
            _treeList.OnStructureChanged();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }

        public void Clear()
        {
            foreach (TreeListColumn column in _columns)
            {
                column.TreeList = null;
            }
            _columns.Clear();
            _treeList.OnStructureChanged();
        }

        public int IndexOf(TreeListColumn column)
        {
            return _columns.IndexOf(column);
        }

        /// <summary>The column with this field name, or null.</summary>
        internal TreeListColumn FindByFieldName(string fieldName)
        {
            return _columns.Find(c => c.FieldName == fieldName);
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
