// Stand-in for the control suite's tree list nodes (DevExpress.XtraTreeList.Nodes): a node holds one
// value per column, a Tag, images, its child nodes and whether it is expanded; its tree list shows it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list.</summary>
    public class TreeListNode
    {
        private readonly TreeListNodes _nodes;
        private object[] _values;
        private bool _hasChildren;
        private bool _expanded;
        private int _imageIndex = -1;
        private int _selectImageIndex = -1;

        internal TreeListNode(TreeList treeList, object[] values)
        {
            TreeList = treeList;
            _values = values == null ? new object[0] : (object[])values.Clone();
            _nodes = new TreeListNodes(treeList, this);
        }

        /// <summary>The tree list the node belongs to.</summary>
        public TreeList TreeList { get; private set; }

        /// <summary>The parent node; null for a root node.</summary>
        public TreeListNode ParentNode { get; internal set; }

        /// <summary>The child nodes.</summary>
        public TreeListNodes Nodes
        {
            get { return _nodes; }
        }

        public object Tag { get; set; }

        /// <summary>Depth of the node: 0 for a root node.</summary>
        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        /// <summary>The sibling before this node, or null.</summary>
        public TreeListNode PrevNode
        {
            get
            {
                TreeListNodes owner = OwnerNodes;
                int index = owner == null ? -1 : owner.IndexOf(this);
                return index > 0 ? owner[index - 1] : null;
            }
        }

        /// <summary>The sibling after this node, or null.</summary>
        internal TreeListNode NextNode
        {
            get
            {
                TreeListNodes owner = OwnerNodes;
                int index = owner == null ? -1 : owner.IndexOf(this);
                return index >= 0 && index + 1 < owner.Count ? owner[index + 1] : null;
            }
        }

        /// <summary>Whether the node has (or is marked as having) children and so can be expanded.</summary>
        public bool HasChildren
        {
            get { return _hasChildren || _nodes.Count > 0; }
            set
            {
                _hasChildren = value;
                Changed();
            }
        }

        /// <summary>Whether the children are shown. Changing it raises the tree list's collapse/expand events.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (value == _expanded)
                {
                    return;
                }
                if (!value && !TreeList.RaiseBeforeCollapse(this))
                {
                    return;
                }
                _expanded = value;
                Changed();
                if (!value)
                {
                    TreeList.OnNodeCollapsed(this);
                }
                TreeList.RaiseAfterExpandOrCollapse(this, value);
            }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                _imageIndex = value;
                Changed();
            }
        }

        public int SelectImageIndex
        {
            get { return _selectImageIndex; }
            set
            {
                _selectImageIndex = value;
                Changed();
            }
        }

        /// <summary>The value of a column: given by its index, field name or TreeListColumn.</summary>
        public object GetValue(object columnId)
        {
            int index = ResolveIndex(columnId);
            return index >= 0 && index < _values.Length ? _values[index] : null;
        }

        /// <summary>Sets the value of a column: given by its index, field name or TreeListColumn.</summary>
        public void SetValue(object columnId, object value)
        {
            int index = ResolveIndex(columnId);
            if (index < 0)
            {
                return;
            }
            if (index >= _values.Length)
            {
                Array.Resize(ref _values, index + 1);
            }
            _values[index] = value;
            Changed();
        }

        /// <summary>The text shown for a column's value, after the tree list's GetNodeDisplayValue.</summary>
        public string GetDisplayText(int columnIndex)
        {
            object value = TreeList.RaiseGetNodeDisplayValue(this, columnIndex, GetValue(columnIndex));
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal TreeListNodes OwnerNodes
        {
            get { return ParentNode != null ? ParentNode.Nodes : (TreeList == null ? null : TreeList.Nodes); }
        }

        private int ResolveIndex(object columnId)
        {
            if (columnId is int)
            {
                return (int)columnId;
            }
            TreeListColumn column = columnId as TreeListColumn;
            if (column != null)
            {
                return column.AbsoluteIndex;
            }
            string fieldName = columnId as string;
            if (!string.IsNullOrEmpty(fieldName) && TreeList != null)
            {
                TreeListColumn byName = TreeList.Columns.FindByFieldName(fieldName);
                return byName == null ? -1 : byName.AbsoluteIndex;
            }
            return -1;
        }

        private void Changed()
        {
            if (TreeList != null)
            {
                TreeList.OnNodeChanged(this);
            }
        }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _treeList;

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            _treeList = treeList;
            ParentNode = parentNode;
        }

        /// <summary>The node that owns these nodes; null for the root nodes.</summary>
        public TreeListNode ParentNode { get; private set; }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return index >= 0 && index < _nodes.Count ? _nodes[index] : null; }
        }

        public TreeListNode FirstNode
        {
            get { return _nodes.Count > 0 ? _nodes[0] : null; }
        }

        public int IndexOf(TreeListNode node)
        {
            return _nodes.IndexOf(node);
        }

        /// <summary>Removes a node (and its children) from the tree.</summary>
        public void Remove(TreeListNode node)
        {
            if (node != null && _nodes.Contains(node))
            {
                _treeList.DeleteNode(node);
            }
        }

        /// <summary>Removes all these nodes.</summary>
        public void Clear()
        {
            if (ParentNode == null)
            {
                _treeList.ClearNodes();
                return;
            }
            foreach (TreeListNode node in _nodes.ToArray())
            {
                _treeList.DeleteNode(node);
            }
        }

        internal void InsertInternal(int index, TreeListNode node)
        {
            if (index < 0 || index > _nodes.Count)
            {
                index = _nodes.Count;
            }
            _nodes.Insert(index, node);
            node.ParentNode = ParentNode;
        }

        internal void RemoveInternal(TreeListNode node)
        {
            _nodes.Remove(node);
        }

        internal void ClearInternal()
        {
            _nodes.Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
