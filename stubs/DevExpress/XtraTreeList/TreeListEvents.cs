// Stand-in for the control suite's tree list event data and options (DevExpress.XtraTreeList).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>When nodes show their expand button.</summary>
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways
    }

    /// <summary>Data of node events: the node.</summary>
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>Data of BeforeCollapse: set CanCollapse to false to keep the node expanded.</summary>
    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node)
            : base(node)
        {
            CanCollapse = true;
        }

        public bool CanCollapse { get; set; }
    }

    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    /// <summary>Data of FocusedNodeChanged: the node that had the focus and the one that has it.</summary>
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
            : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>Data of GetNodeDisplayValue: the value shown for a node's column; handlers may replace it.</summary>
    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListColumn column, TreeListNode node, object value)
        {
            Column = column;
            Node = node;
            Value = value;
        }

        public TreeListColumn Column { get; private set; }

        public TreeListNode Node { get; private set; }

        public object Value { get; set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    /// <summary>Data of CalcNodeDragImageIndex: the node dragged over, the drag, and the image to show.</summary>
    public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
    {
        public CalcNodeDragImageIndexEventArgs(TreeListNode node, DragEventArgs dragArgs, int imageIndex)
            : base(node)
        {
            DragArgs = dragArgs;
            ImageIndex = imageIndex;
        }

        public DragEventArgs DragArgs { get; private set; }

        public int ImageIndex { get; set; }
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    /// <summary>What is at a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node)
        {
            Node = node;
        }

        /// <summary>The node at the point, or null.</summary>
        public TreeListNode Node { get; private set; }
    }

    /// <summary>View options of a tree list.</summary>
    public class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            ShowColumns = true;
            ShowHorzLines = true;
            ShowVertLines = true;
            ShowIndicator = true;
            ShowRoot = true;
        }

        public bool ShowColumns { get; set; }

        public bool ShowHorzLines { get; set; }

        public bool ShowVertLines { get; set; }

        public bool ShowIndicator { get; set; }

        /// <summary>Whether lines and buttons are drawn for root nodes.</summary>
        public bool ShowRoot { get; set; }
    }

    /// <summary>Behaviour options of a tree list.</summary>
    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior()
        {
            Editable = true;
            ImmediateEditor = true;
        }

        /// <summary>Whether a node appended gets the focus.</summary>
        public bool AutoFocusNewNode { get; set; }

        /// <summary>Whether the user can drag nodes.</summary>
        public bool DragNodes { get; set; }

        /// <summary>Whether node text can be edited (ShowEditor).</summary>
        public bool Editable { get; set; }

        public bool ImmediateEditor { get; set; }

        public bool AllowIncrementalSearch { get; set; }
    }

    /// <summary>Selection options of a tree list.</summary>
    public class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }

        public bool MultiSelect { get; set; }
    }

    /// <summary>Appearances of a tree list's parts.</summary>
    public class TreeListAppearanceCollection
    {
        private readonly AppearanceObject _focusedCell = new AppearanceObject();
        private readonly AppearanceObject _focusedRow = new AppearanceObject();
        private readonly AppearanceObject _selectedRow = new AppearanceObject();

        public AppearanceObject FocusedCell
        {
            get { return _focusedCell; }
        }

        public AppearanceObject FocusedRow
        {
            get { return _focusedRow; }
        }

        public AppearanceObject SelectedRow
        {
            get { return _selectedRow; }
        }
    }

    /// <summary>The selected nodes of a tree list; an index with no node gives null.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>, IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _treeList;

        internal TreeListMultiSelection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return index >= 0 && index < _nodes.Count ? _nodes[index] : null; }
        }

        /// <summary>Selects a node; without multi-selection it replaces the selection.</summary>
        public void Add(TreeListNode node)
        {
            if (node == null || _nodes.Contains(node))
            {
                return;
            }
            if (!_treeList.OptionsSelection.MultiSelect)
            {
                _nodes.Clear();
            }
            _nodes.Add(node);
            _treeList.OnSelectionChanged();
        }

        public void Clear()
        {
            if (_nodes.Count > 0)
            {
                _nodes.Clear();
                _treeList.OnSelectionChanged();
            }
        }

        internal void Set(TreeListNode node)
        {
            _nodes.Clear();
            if (node != null)
            {
                _nodes.Add(node);
            }
        }

        internal void RemoveSilently(Predicate<TreeListNode> match)
        {
            _nodes.RemoveAll(match);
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
