// Stand-in for the control suite's tree list (DevExpress.XtraTreeList): a Control that keeps a tree
// of nodes with one value per column, the focused node and the selection, and shows the nodes in a
// Windows Forms TreeView (text of the first shown column, images from SelectImageList). Focus,
// expansion, dragging and in-place editing done there come back to the nodes and raise the
// tree list's events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    /// <summary>A tree of nodes with columns.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        /// <summary>
        /// Nodes are shown through a hosted Windows Forms TreeView that gives each node one line of
        /// text, taken from the first shown column. The DevExpress TreeList instead draws its nodes
        /// itself, with a cell for every visible column.
        /// </summary>
        private readonly TreeView _view;
        private readonly TreeListNodes _nodes;
        private readonly TreeListColumnCollection _columns;
        private readonly TreeListMultiSelection _selection;
        private readonly TreeListNodesIterator _iterator;
        private readonly TreeListOptionsView _optionsView = new TreeListOptionsView();
        private readonly TreeListOptionsBehavior _optionsBehavior = new TreeListOptionsBehavior();
        private readonly TreeListOptionsSelection _optionsSelection = new TreeListOptionsSelection();
        private readonly TreeListAppearanceCollection _appearance = new TreeListAppearanceCollection();
        private readonly Dictionary<TreeListNode, TreeNode> _shown = new Dictionary<TreeListNode, TreeNode>();
        private TreeListNode _focusedNode;
        private object _selectImageList;
        private int _updateDepth;
        private int _syncDepth;
        private bool _dirty;
        private int _topVisibleNodeIndex;
        private bool _viewIsExpanding;

        public TreeList()
        {
            _nodes = new TreeListNodes(this, null);
            _columns = new TreeListColumnCollection(this);
            _selection = new TreeListMultiSelection(this);
            _iterator = new TreeListNodesIterator(this);
            KeyFieldName = string.Empty;
            ParentFieldName = string.Empty;
            _view = new TreeView();
            _view.Dock = DockStyle.Fill;
            _view.HideSelection = false;
            _view.AfterSelect += OnViewAfterSelect;
            _view.BeforeCollapse += OnViewBeforeCollapse;
            _view.BeforeExpand += OnViewBeforeExpand;
            _view.ItemDrag += OnViewItemDrag;
            _view.DragOver += OnViewDragOver;
            _view.DragDrop += OnViewDragDrop;
            _view.DragEnter += (sender, e) => OnDragEnter(e);
            _view.DragLeave += (sender, e) => OnDragLeave(e);
            _view.AfterLabelEdit += OnViewAfterLabelEdit;
            _view.MouseDown += OnViewMouseDown;
            _view.MouseUp += (sender, e) => OnMouseUp(e);
            _view.DoubleClick += (sender, e) => OnDoubleClick(e);
            _view.Click += (sender, e) => OnClick(e);
            _view.KeyDown += (sender, e) => OnKeyDown(e);
            _view.KeyUp += (sender, e) => OnKeyUp(e);
            _view.KeyPress += (sender, e) => OnKeyPress(e);
            Controls.Add(_view);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public event BeforeCollapseEventHandler BeforeCollapse;

        public event NodeEventHandler AfterCollapse;

        public event NodeEventHandler AfterExpand;

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;

        /// <summary>Raised before in-place editing starts; Cancel stops it.</summary>
        public event CancelEventHandler ShowingEditor;

        /// <summary>Raised with the edited text; Valid false keeps the old value.</summary>
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        /// <summary>Raised when in-place editing ends.</summary>
        public event EventHandler HiddenEditor;

        /// <summary>The root nodes.</summary>
        public TreeListNodes Nodes
        {
            get { return _nodes; }
        }

        public TreeListColumnCollection Columns
        {
            get { return _columns; }
        }

        public TreeListMultiSelection Selection
        {
            get { return _selection; }
        }

        public TreeListNodesIterator NodesIterator
        {
            get { return _iterator; }
        }

        public TreeListOptionsView OptionsView
        {
            get { return _optionsView; }
        }

        public TreeListOptionsBehavior OptionsBehavior
        {
            get { return _optionsBehavior; }
        }

        public TreeListOptionsSelection OptionsSelection
        {
            get { return _optionsSelection; }
        }

        public TreeListAppearanceCollection Appearance
        {
            get { return _appearance; }
        }

        /// <summary>The field that identifies a record in bound mode.</summary>
        public string KeyFieldName { get; set; }

        /// <summary>The field that names the parent record in bound mode.</summary>
        public string ParentFieldName { get; set; }

        /// <summary>Images for the nodes' ImageIndex and SelectImageIndex (an ImageList).</summary>
        public object SelectImageList
        {
            get { return _selectImageList; }
            set
            {
                _selectImageList = value;
                // Only an ImageList reaches the view. Any other object is kept but shows no
                // images, whereas the DevExpress TreeList also accepts its own image collections
                // here.
                _view.ImageList = value as ImageList;
                OnStructureChanged();
            }
        }

        /// <summary>Images for the nodes' state (an ImageList).</summary>
        public object StateImageList { get; set; }

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>The focused node, or null. Setting it selects it and shows it.</summary>
        public TreeListNode FocusedNode
        {
            get { return _focusedNode; }
            set
            {
                if (value != null && value.TreeList != this)
                {
                    return;
                }
                TreeListNode old = _focusedNode;
                if (old == value)
                {
                    return;
                }
                _focusedNode = value;
                _selection.Set(value);
                for (TreeListNode parent = value == null ? null : value.ParentNode; parent != null; parent = parent.ParentNode)
                {
                    parent.Expanded = true;
                }
                ShowFocus();
                FocusedNodeChangedEventHandler handler = FocusedNodeChanged;
                if (handler != null)
                {
                    handler(this, new FocusedNodeChangedEventArgs(old, value));
                }
            }
        }

        /// <summary>The index (among the shown nodes) of the node at the top of the view.</summary>
        public int TopVisibleNodeIndex
        {
            get { return _topVisibleNodeIndex; }
            set
            {
                List<TreeListNode> visible = GetVisibleNodes();
                _topVisibleNodeIndex = Math.Max(0, Math.Min(value, Math.Max(visible.Count - 1, 0)));
                if (_updateDepth == 0 && _topVisibleNodeIndex < visible.Count)
                {
                    TreeNode shown;
                    if (_shown.TryGetValue(visible[_topVisibleNodeIndex], out shown))
                    {
                        _view.TopNode = shown;
                    }
                }
            }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
        }

        /// <summary>Whether nodes can be dropped on the tree; also set on the TreeView that shows it.</summary>
        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                _view.AllowDrop = value;
            }
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            _view.ContextMenuStrip = ContextMenuStrip;
        }

        /// <summary>Adds a node with the given column values under <paramref name="parentNode"/> (null: a root node).</summary>
        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, nodeData);
            TreeListNodes owner = parentNode == null ? _nodes : parentNode.Nodes;
            owner.InsertInternal(owner.Count, node);
            OnStructureChanged();
            if (_optionsBehavior.AutoFocusNewNode || _focusedNode == null)
            {
                FocusedNode = node;
            }
            return node;
        }

        /// <summary>Removes a node and its children; the focus moves to a neighbour.</summary>
        public void DeleteNode(TreeListNode node)
        {
            if (node == null || node.TreeList != this)
            {
                return;
            }
            TreeListNodes owner = node.OwnerNodes;
            if (owner == null || owner.IndexOf(node) < 0)
            {
                return;
            }
            TreeListNode newFocus = null;
            bool focusLost = IsSelfOrDescendant(_focusedNode, node);
            if (focusLost)
            {
                newFocus = node.NextNode ?? node.PrevNode ?? node.ParentNode;
            }
            owner.RemoveInternal(node);
            _selection.RemoveSilently(n => IsSelfOrDescendant(n, node));
            OnStructureChanged();
            if (focusLost)
            {
                FocusedNode = newFocus;
            }
        }

        /// <summary>Removes all nodes.</summary>
        public void ClearNodes()
        {
            _nodes.ClearInternal();
            _selection.RemoveSilently(n => true);
            OnStructureChanged();
            FocusedNode = null;
        }

        /// <summary>Moves a node (with its children) under <paramref name="destinationNode"/> (null: to the root).</summary>
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode)
        {
            if (sourceNode == null || sourceNode.TreeList != this || IsSelfOrDescendant(destinationNode, sourceNode))
            {
                return false;
            }
            sourceNode.OwnerNodes.RemoveInternal(sourceNode);
            TreeListNodes target = destinationNode == null ? _nodes : destinationNode.Nodes;
            target.InsertInternal(target.Count, sourceNode);
            OnStructureChanged();
            return true;
        }

        /// <summary>The position of a node among its siblings, or -1.</summary>
        public int GetNodeIndex(TreeListNode node)
        {
            TreeListNodes owner = node == null ? null : node.OwnerNodes;
            return owner == null ? -1 : owner.IndexOf(node);
        }

        /// <summary>Moves a node to another position among its siblings.</summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            TreeListNodes owner = node == null ? null : node.OwnerNodes;
            if (owner == null || owner.IndexOf(node) < 0)
            {
                return;
            }
            owner.RemoveInternal(node);
            owner.InsertInternal(Math.Max(0, Math.Min(index, owner.Count)), node);
            OnStructureChanged();
        }

        /// <summary>The position of a node among the nodes shown (children of collapsed nodes are not shown), or -1.</summary>
        public int GetVisibleIndexByNode(TreeListNode node)
        {
            return node == null ? -1 : GetVisibleNodes().IndexOf(node);
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            Point inView = _view.PointToClient(PointToScreen(point));
            TreeNode shown = _view.GetNodeAt(inView);
            return new TreeListHitInfo(shown == null ? null : shown.Tag as TreeListNode);
        }

        public void ExpandAll()
        {
            BeginUpdate();
            try
            {
                SetExpandedAll(_nodes, true);
            }
            finally
            {
                EndUpdate();
            }
        }

        public void CollapseAll()
        {
            BeginUpdate();
            try
            {
                SetExpandedAll(_nodes, false);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Holds back showing changes until EndUpdate.</summary>
        public void BeginUpdate()
        {
            _updateDepth++;
        }

        public void EndUpdate()
        {
            if (_updateDepth > 0 && --_updateDepth == 0 && _dirty)
            {
                ShowNodes();
            }
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        /// <summary>Starts editing the focused node's text, unless ShowingEditor cancels it.</summary>
        public void ShowEditor()
        {
            if (_focusedNode == null || !_optionsBehavior.Editable)
            {
                return;
            }
            CancelEventArgs e = new CancelEventArgs();
            CancelEventHandler handler = ShowingEditor;
            if (handler != null)
            {
                handler(this, e);
            }
            if (e.Cancel)
            {
                return;
            }
            ShowNodes();
            TreeNode shown;
            if (_shown.TryGetValue(_focusedNode, out shown) && _view.IsHandleCreated)
            {
                // Editing goes through the TreeView's label editor and always changes the text
                // column. The DevExpress TreeList instead opens an editor for the focused cell of
                // the focused column.
                _view.LabelEdit = true;
                shown.BeginEdit();
            }
        }

        internal object RaiseGetNodeDisplayValue(TreeListNode node, int columnIndex, object value)
        {
            GetNodeDisplayValueEventHandler handler = GetNodeDisplayValue;
            TreeListColumn column = _columns[columnIndex];
            if (handler == null || column == null)
            {
                return value;
            }
            GetNodeDisplayValueEventArgs e = new GetNodeDisplayValueEventArgs(column, node, value);
            handler(this, e);
            return e.Value;
        }

        internal bool RaiseBeforeCollapse(TreeListNode node)
        {
            BeforeCollapseEventHandler handler = BeforeCollapse;
            if (handler == null)
            {
                return true;
            }
            BeforeCollapseEventArgs e = new BeforeCollapseEventArgs(node);
            handler(this, e);
            return e.CanCollapse;
        }

        /// <summary>A node collapsed over the focused node takes the focus, so the focus stays on a shown node.</summary>
        internal void OnNodeCollapsed(TreeListNode node)
        {
            if (_focusedNode != null && _focusedNode != node && IsSelfOrDescendant(_focusedNode, node))
            {
                FocusedNode = node;
            }
        }

        internal void RaiseAfterExpandOrCollapse(TreeListNode node, bool expanded)
        {
            NodeEventHandler handler = expanded ? AfterExpand : AfterCollapse;
            if (handler != null)
            {
                handler(this, new NodeEventArgs(node));
            }
        }

        internal void OnStructureChanged()
        {
            _dirty = true;
            if (_updateDepth == 0)
            {
                ShowNodes();
            }
        }

        /// <summary>Shows a node's new text, images or expansion without rebuilding the view.</summary>
        internal void OnNodeChanged(TreeListNode node)
        {
            TreeNode shown;
            if (_updateDepth > 0 || _dirty || !_shown.TryGetValue(node, out shown))
            {
                OnStructureChanged();
                return;
            }
            _syncDepth++;
            try
            {
                string text = node.GetDisplayText(TextColumnIndex());
                if (shown.Text != text)
                {
                    shown.Text = text;
                }
                shown.ImageIndex = node.ImageIndex;
                shown.SelectedImageIndex = node.SelectImageIndex >= 0 ? node.SelectImageIndex : node.ImageIndex;
                if (node.Nodes.Count == 0)
                {
                    if (node.HasChildren && shown.Nodes.Count == 0)
                    {
                        shown.Nodes.Add(new TreeNode());
                    }
                    else if (!node.HasChildren && shown.Nodes.Count > 0)
                    {
                        shown.Nodes.Clear();
                    }
                }
                if (_viewIsExpanding)
                {
                    return;
                }
                if (node.Expanded && !shown.IsExpanded)
                {
                    shown.Expand();
                }
                else if (!node.Expanded && shown.IsExpanded)
                {
                    shown.Collapse();
                }
            }
            finally
            {
                _syncDepth--;
            }
        }

        /// <summary>
        /// The empty body means selection changes raise no event here, unlike the DevExpress
        /// TreeList, which raises SelectionChanged.
        /// </summary>
        internal void OnSelectionChanged()
        {
        }

        private static bool IsSelfOrDescendant(TreeListNode node, TreeListNode ancestor)
        {
            for (TreeListNode current = node; current != null; current = current.ParentNode)
            {
                if (current == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        private static void SetExpandedAll(TreeListNodes nodes, bool expanded)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.HasChildren)
                {
                    node.Expanded = expanded;
                }
                SetExpandedAll(node.Nodes, expanded);
            }
        }

        private List<TreeListNode> GetVisibleNodes()
        {
            List<TreeListNode> visible = new List<TreeListNode>();
            AddVisible(_nodes, visible);
            return visible;
        }

        private static void AddVisible(TreeListNodes nodes, List<TreeListNode> visible)
        {
            foreach (TreeListNode node in nodes)
            {
                visible.Add(node);
                if (node.Expanded)
                {
                    AddVisible(node.Nodes, visible);
                }
            }
        }

        private int TextColumnIndex()
        {
            TreeListColumn first = null;
            foreach (TreeListColumn column in _columns)
            {
                if (column.Visible && (first == null || column.VisibleIndex < first.VisibleIndex))
                {
                    first = column;
                }
            }
            return first == null ? 0 : first.AbsoluteIndex;
        }

        /// <summary>Rebuilds the TreeView from the nodes.</summary>
        private void ShowNodes()
        {
            _dirty = false;
            _syncDepth++;
            try
            {
                int textColumn = TextColumnIndex();
                _view.BeginUpdate();
                _view.Nodes.Clear();
                _shown.Clear();
                _view.ShowRootLines = _optionsView.ShowRoot;
                AddShown(_nodes, _view.Nodes, textColumn);
                _view.EndUpdate();
            }
            finally
            {
                _syncDepth--;
            }
            ShowFocus();
        }

        private void AddShown(TreeListNodes nodes, TreeNodeCollection target, int textColumn)
        {
            foreach (TreeListNode node in nodes)
            {
                TreeNode shown = new TreeNode(node.GetDisplayText(textColumn));
                shown.Tag = node;
                shown.ImageIndex = node.ImageIndex;
                shown.SelectedImageIndex = node.SelectImageIndex >= 0 ? node.SelectImageIndex : node.ImageIndex;
                _shown[node] = shown;
                target.Add(shown);
                AddShown(node.Nodes, shown.Nodes, textColumn);
                if (node.Nodes.Count == 0 && node.HasChildren)
                {
                    // A node marked as having children shows its expand button before any are added.
                    shown.Nodes.Add(new TreeNode());
                }
                if (node.Expanded)
                {
                    shown.Expand();
                }
            }
        }

        private void ShowFocus()
        {
            if (_updateDepth > 0)
            {
                return;
            }
            _syncDepth++;
            try
            {
                TreeNode shown = null;
                if (_focusedNode != null)
                {
                    _shown.TryGetValue(_focusedNode, out shown);
                }
                _view.SelectedNode = shown;
            }
            finally
            {
                _syncDepth--;
            }
        }

        private void OnViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (_syncDepth > 0)
            {
                return;
            }
            TreeListNode node = e.Node == null ? null : e.Node.Tag as TreeListNode;
            if (node != null)
            {
                FocusedNode = node;
            }
        }

        private void OnViewBeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (_syncDepth > 0)
            {
                return;
            }
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null)
            {
                return;
            }
            _syncDepth++;
            _viewIsExpanding = true;
            try
            {
                node.Expanded = false;
                e.Cancel = node.Expanded;
            }
            finally
            {
                _viewIsExpanding = false;
                _syncDepth--;
            }
        }

        private void OnViewBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (_syncDepth > 0)
            {
                return;
            }
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null)
            {
                return;
            }
            _syncDepth++;
            _viewIsExpanding = true;
            try
            {
                node.Expanded = true;
            }
            finally
            {
                _viewIsExpanding = false;
                _syncDepth--;
            }
        }

        private void OnViewItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode shown = e.Item as TreeNode;
            TreeListNode node = shown == null ? null : shown.Tag as TreeListNode;
            if (node != null && _optionsBehavior.DragNodes)
            {
                _view.DoDragDrop(node, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        private void OnViewDragOver(object sender, DragEventArgs e)
        {
            if (_optionsBehavior.DragNodes && e.Data != null && e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            CalcNodeDragImageIndexEventHandler handler = CalcNodeDragImageIndex;
            if (handler != null)
            {
                TreeListHitInfo hit = CalcHitInfo(PointToClient(new Point(e.X, e.Y)));
                if (hit.Node != null)
                {
                    // The image index that a handler sets is never read afterwards, so it changes
                    // nothing on screen. In the DevExpress TreeList it chooses the indicator image
                    // shown at the drop position.
                    handler(this, new CalcNodeDragImageIndexEventArgs(hit.Node, e, -1));
                }
            }
            OnDragOver(e);
        }

        private void OnViewDragDrop(object sender, DragEventArgs e)
        {
            if (_optionsBehavior.DragNodes && e.Data != null && e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            OnDragDrop(e);
            TreeListNode dragged = e.Data == null ? null : e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (e.Effect == DragDropEffects.Move && _optionsBehavior.DragNodes && dragged != null && dragged.TreeList == this)
            {
                // Unless a handler cleared the effect, the dragged node moves under the node it was dropped on.
                TreeListHitInfo hit = CalcHitInfo(PointToClient(new Point(e.X, e.Y)));
                MoveNode(dragged, hit.Node);
            }
        }

        private void OnViewAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            _view.LabelEdit = false;
            TreeListNode node = e.Node == null ? null : e.Node.Tag as TreeListNode;
            if (node != null && e.Label != null)
            {
                BaseContainerValidateEditorEventArgs validate = new BaseContainerValidateEditorEventArgs(e.Label);
                BaseContainerValidateEditorEventHandler handler = ValidatingEditor;
                if (handler != null)
                {
                    handler(this, validate);
                }
                if (validate.Valid)
                {
                    int textColumn = TextColumnIndex();
                    e.CancelEdit = true;
                    node.SetValue(textColumn, validate.Value);
                }
                else
                {
                    e.CancelEdit = true;
                    if (!string.IsNullOrEmpty(validate.ErrorText))
                    {
                        MessageBox.Show(this, validate.ErrorText);
                    }
                }
            }
            EventHandler hidden = HiddenEditor;
            if (hidden != null)
            {
                hidden(this, EventArgs.Empty);
            }
        }

        private void OnViewMouseDown(object sender, MouseEventArgs e)
        {
            Point inTree = PointToClient(_view.PointToScreen(e.Location));
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, inTree.X, inTree.Y, e.Delta));
        }
    }
}
