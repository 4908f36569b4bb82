using System;
using System.Text;
using System.Collections.ObjectModel;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.Utils;
using DevExpress.XtraTreeList;

using BrariVan.Core.BOM.HelpDesk;


namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// A treeNode id can be the id of a knowledge base type or a solution. This class is the base class to treat them in the same way.
    /// </summary>
    class TreeNodeId
    {
        /// <summary>
        /// The id
        /// </summary>
        protected int _id;

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
    }

    /// <summary>
    /// The id of a tree node holding a knowledge base type.
    /// </summary>
    class KnowledgeBaseTypeId : TreeNodeId
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KnowledgeBaseTypeId"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public KnowledgeBaseTypeId(int id)
        {
            _id = id;
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // The "ClassName,id" form is what FromString splits on, so the class name must not
            // contain ',' ';' or '|'.
            return ClassName + "," + _id.ToString();
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        /// <value>The name of the class.</value>
        public static string ClassName
        {
            get
            {
                return typeof(KnowledgeBaseTypeId).Name;
            }
        }
    }

    /// <summary>
    /// This class is used to find a node corresponding to a treenode id.
    /// </summary>
    class OperationFindNodeByTreeNodeId : TreeListOperation
    {

        /// <summary>
        /// The found node
        /// </summary>
        private TreeListNode _foundNode;

        /// <summary>
        /// The tree node id
        /// </summary>
        private TreeNodeId _treeNodeId;

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationFindNodeByTreeNodeId"/> class.
        /// </summary>
        /// <param name="treeNodeId">The tree node id.</param>
        public OperationFindNodeByTreeNodeId(TreeNodeId treeNodeId)
        {
            _treeNodeId = treeNodeId;
        }

        /// <summary>
        /// Call this method to execute an operation.
        /// </summary>
        /// <param name="node">The node.</param>
        public override void Execute(TreeListNode node)
        {
            if (_foundNode != null)
            {
                return;
            }
            // The tag type and the id type must both match, so a knowledge base type and a
            // solution with the same number are never confused.
            if (node.Tag is KnowledgeBaseType)
            {
                if (_treeNodeId is KnowledgeBaseTypeId && _treeNodeId.Id == ((KnowledgeBaseType)node.Tag).Id)
                {
                    _foundNode = node;
                    return;
                }
            }
            else if (node.Tag is SolutionInfo)
            {
                if (_treeNodeId is SolutionId && _treeNodeId.Id == ((SolutionInfo)node.Tag).Id)
                {
                    _foundNode = node;
                    return;
                }
            }
            else
            {
                // Any node whose tag is neither type leaves the result empty; once a node is found
                // later nodes are ignored.
                _foundNode = null;
            }
        }

        /// <summary>
        /// Call this method to determine whether child iteration is required.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// <c>true</c> if children require the operation; otherwise, <c>false</c>.
        /// </returns>
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            // Children are skipped once a match is found, which keeps later nodes from being
            // visited below it.
            return _foundNode == null;
        }

        /// <summary>
        /// Gets the node.
        /// </summary>
        /// <value>The node.</value>
        public TreeListNode Node
        {
            get { return _foundNode; }
        }

    }

    /// <summary>
    /// Class to save expanded nodes before updating a list
    /// </summary>
    class OperationSaveExpandedNodes : TreeListOperation
    {
        private Collection<TreeNodeId> _expandedNodes = new Collection<TreeNodeId>();

        /// <summary>
        /// Call this method to execute an operation.
        /// </summary>
        /// <param name="node">The node.</param>
        public override void Execute(TreeListNode node)
        {
            // Only expanded nodes with children are recorded; an expanded leaf is not.
            if (node.HasChildren && node.Expanded)
            {
                if (node.Tag is KnowledgeBaseType)
                {
                    _expandedNodes.Add(new KnowledgeBaseTypeId(((KnowledgeBaseType)node.Tag).Id));
                }
                else if (node.Tag is SolutionInfo)
                {
                    _expandedNodes.Add(new SolutionId(((SolutionInfo)node.Tag).Id));
                }
            }
        }

        /// <summary>
        /// Gets the nodes.
        /// </summary>
        /// <value>The nodes.</value>
        public Collection<TreeNodeId> Nodes
        {
            get { return _expandedNodes; }
        }
    }

    /// <summary>
    /// The id of a tree node holding a solution.
    /// </summary>
    class SolutionId : TreeNodeId
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionId"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public SolutionId(int id)
        {
            _id = id;
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Same "ClassName,id" form as KnowledgeBaseTypeId, read back by FromString.
            return ClassName + "," + _id.ToString();
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        /// <value>The name of the class.</value>
        public static string ClassName
        {
            get
            {
                return typeof(SolutionId).Name;
            }
        }
    }

    /// <summary>
    /// This class is used to find a node in the tree view containing a specific Topic.
    /// </summary>
    public class TreeListOpertionFindTopic : TreeListOperation
    {

        /// <summary>
        /// The data
        /// </summary>
        private KnowledgeBaseType _data;

        /// <summary>
        /// The found node
        /// </summary>
        private TreeListNode _foundNode;

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListOpertionFindTopic"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public TreeListOpertionFindTopic(KnowledgeBaseType data)
        {
            _data = data;
            _foundNode = null;
        }

        /// <summary>
        /// Call this method to execute an operation.
        /// </summary>
        /// <param name="node">The node.</param>
        public override void Execute(TreeListNode node)
        {
            // Later matches overwrite earlier ones while siblings are still visited, so with
            // duplicate ids the last visited node is returned.
            if (node.Tag is KnowledgeBaseType && ((KnowledgeBaseType)node.Tag).Id == _data.Id)
            {
                _foundNode = node;
            }
        }

        /// <summary>
        /// Call this method to determine whether child iteration is required.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// <c>true</c> if children require the operation; otherwise, <c>false</c>.
        /// </returns>
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            return _foundNode == null;
        }

        /// <summary>
        /// Gets the node.
        /// </summary>
        /// <value>The node.</value>
        public TreeListNode Node
        {
            get { return _foundNode; }
        }

    }

    /// <summary>
    /// This class is used to find a node in the tree list that corresponds to a specific SolutionInfo.
    /// </summary>
    public class TreeListOperationFindSolution : TreeListOperation
    {
        /// <summary>
        /// The data
        /// </summary>
        private Solution _data;
        /// <summary>
        /// The found node
        /// </summary>
        private TreeListNode _foundNode;

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListOperationFindSolution"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public TreeListOperationFindSolution(Solution data)
        {
            _data = data;
            _foundNode = null;
        }

        /// <summary>
        /// This method is executed for each node visited by the iterator.
        /// </summary>
        /// <param name="node">Current <see cref="T:DevExpress.XtraTreeList.Nodes.TreeListNode"/>.</param>
        public override void Execute(TreeListNode node)
        {
            // Tags are compared as SolutionInfo by id against a Solution, so only the ids need to
            // agree.
            if (node.Tag is SolutionInfo && ((SolutionInfo)node.Tag).Id == _data.Id)
            {
                _foundNode = node;
            }
        }

        /// <summary>
        /// Determines whether to visit children of a given node.
        /// </summary>
        /// <param name="node">Current node.</param>
        /// <returns>
        /// True, if children nodes must be processed; otherwise, false.
        /// </returns>
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            return (_foundNode == null);
        }

        /// <summary>
        /// Gets the node.
        /// </summary>
        /// <value>The node.</value>
        public TreeListNode Node
        {
            get { return _foundNode; }
        }

    }

    /// <summary>
    /// This class is used to store TreeList state in the database and get a previously stored state.
    /// </summary>
    [Serializable]
    public class TreeListStateManager
    {
        /// <summary>
        /// The expanded nodes
        /// </summary>
        private Collection<TreeNodeId> _expandedNodes;

        /// <summary>
        /// The selected nodes
        /// </summary>
        private Collection<TreeNodeId> _selectedNodes;

        /// <summary>
        /// The focused node id
        /// </summary>
        private TreeNodeId _focusedNodeId;

        /// <summary>
        /// The top visible node index
        /// </summary>
        private int _topVisibleNodeIndex;

        /// <summary>
        /// The tree list
        /// </summary>
        [NonSerialized]
        private TreeList _treeList;

        /// <summary>
        /// Gets or sets the tree list.
        /// </summary>
        /// <value>The tree list.</value>
        public DevExpress.XtraTreeList.TreeList TreeList
        {
            get { return _treeList; }
            set { _treeList = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListStateManager"/> class.
        /// </summary>
        /// <param name="treeList">The tree list.</param>
        public TreeListStateManager(DevExpress.XtraTreeList.TreeList treeList)
        {
            _treeList = treeList;
            _expandedNodes = new Collection<TreeNodeId>();
            _selectedNodes = new Collection<TreeNodeId>();
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            _expandedNodes.Clear();
            _selectedNodes.Clear();
            _topVisibleNodeIndex = 0;
            _focusedNodeId = null;
        }

        /// <summary>
        /// Reads the state of the tree list.
        /// </summary>
        public void ReadTreeListState()
        {
            // Clear is called first so a focused node with an unrecognised tag leaves the focused
            // id null instead of keeping an old one.
            Clear();
            _expandedNodes = GetExpandedNodeIds();
            _selectedNodes = GetSelectedNodeIds();
            // With no focused node, the focused id stays null.
            if (_treeList.FocusedNode != null && _treeList.FocusedNode.Tag is KnowledgeBaseType)
            {
                _focusedNodeId = new KnowledgeBaseTypeId(((KnowledgeBaseType)_treeList.FocusedNode.Tag).Id);
            }
            else if (_treeList.FocusedNode != null && _treeList.FocusedNode.Tag is SolutionInfo)
            {
                _focusedNodeId = new SolutionId(((SolutionInfo)_treeList.FocusedNode.Tag).Id);
            }
            //since we backup from the current set of parents by index of current and top visible parent in the tree list, we need to know its position:
            _topVisibleNodeIndex = _treeList.GetVisibleIndexByNode(_treeList.FocusedNode) - _treeList.TopVisibleNodeIndex;

        }

        /// <summary>
        /// Applies the state of the tree list.
        /// </summary>
        public void ApplyTreeListState()
        {
            // BeginUpdate holds off repainting while nodes are collapsed and re-expanded;
            // EndUpdate in finally releases it even if a step throws.
            _treeList.BeginUpdate();

            TreeListNode node;

            try
            {


                // Collapsing first means only the saved nodes end up expanded, whatever the tree
                // showed before.
                _treeList.CollapseAll();

                // Expanding before selecting and focusing lets nodes under those parents be found
                // and shown; ids no longer in the tree are skipped.
                foreach (TreeNodeId treeNodeId in _expandedNodes)
                {
                    node = FindNode(treeNodeId);
                    if (node != null)
                    {
                        node.Expanded = true;
                    }
                }

                foreach (TreeNodeId treeNodeId in _selectedNodes)
                {
                    node = FindNode(treeNodeId);
                    if (node != null)
                    {
                        _treeList.Selection.Add(node);
                    }
                }
                node = FindNode(_focusedNodeId);
                // With no saved or findable focused node, focus falls back to the first root node;
                // an empty tree leaves focus null.
                if (node == null && _treeList.Nodes.Count > 0)
                {
                    node = _treeList.Nodes[0];
                }

                _treeList.FocusedNode = node;

            }
            finally
            {
                _treeList.EndUpdate();

                
                // The scroll position is set after EndUpdate so visible indexes reflect the new
                // expansion: focused at index 20 with offset 3 puts index 17 at the top.
                _treeList.TopVisibleNodeIndex = _treeList.GetVisibleIndexByNode(_treeList.FocusedNode) - _topVisibleNodeIndex;

            }
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder expandedNodes = new StringBuilder(), selectedNodes = new StringBuilder();

            foreach (TreeNodeId treeNodeId in _expandedNodes)
            {
                expandedNodes.Append(treeNodeId.ToString());
                expandedNodes.Append(";");
            }

            foreach (TreeNodeId treeNodeId in _selectedNodes)
            {
                selectedNodes.Append(treeNodeId.ToString());
                selectedNodes.Append(";");
            }
            // Format is expanded|selected|focused|offset, each id list ending in ';'; FromString
            // expects exactly four '|' parts.
            return String.Format("{0}|{1}|{2}|{3}", expandedNodes.ToString(), selectedNodes.ToString(), _focusedNodeId == null ? String.Empty : _focusedNodeId.ToString(), _topVisibleNodeIndex);
        }

        /// <summary>
        /// Methods used to parse a string provided into expanded
        /// </summary>
        /// <param name="treeListStateString"></param>
        public void FromString(string treeListStateString)
        {
            Clear();
            string[] te = treeListStateString.Split('|');
            // Any string without exactly four parts, including the empty default setting, leaves
            // the state cleared.
            if (te.Length != 4)
            {
                return;
            }
            string expandedNodes = te[0], selectedNodes = te[1], focusedNodeId = te[2];
            int topVisibleNodeIndex = 0;
            // A non-numeric offset leaves zero, putting the focused node at the top row.
            int.TryParse(te[3], out topVisibleNodeIndex);

            string[] expA = expandedNodes.Split(';');
            foreach (string exp in expA)
            {
                string[] expId = exp.Split(',');
                // Empty pieces after the trailing ';' and any piece that is not "name,number" or
                // has an unknown name are skipped.
                if (expId.Length == 2)
                {
                    int id;
                    if (int.TryParse(expId[1], out id))
                    {
                        if (expId[0] == KnowledgeBaseTypeId.ClassName)
                        {
                            _expandedNodes.Add(new KnowledgeBaseTypeId(id));
                        }
                        else if (expId[0] == SolutionId.ClassName)
                        {
                            _expandedNodes.Add(new SolutionId(id));
                        }
                    }
                }
            }

            string[] selA = selectedNodes.Split(';');
            foreach (string sel in selA)
            {
                string[] selId = sel.Split(',');
                if (selId.Length == 2)
                {
                    int id;
                    if (int.TryParse(selId[1], out id))
                    {
                        if (selId[0] == KnowledgeBaseTypeId.ClassName)
                        {
                            _selectedNodes.Add(new KnowledgeBaseTypeId(id));
                        }
                        else if (selId[0] == SolutionId.ClassName)
                        {
                            _selectedNodes.Add(new SolutionId(id));
                        }
                    }
                }
            }

            // An empty focused part gives no id, so ApplyTreeListState falls back to the first
            // root node.
            string[] focA = focusedNodeId.Split(',');
            if (focA.Length == 2)
            {
                int id;
                if (int.TryParse(focA[1], out id))
                {
                    if (focA[0] == KnowledgeBaseTypeId.ClassName)
                    {
                        _focusedNodeId = new KnowledgeBaseTypeId(id);
                    }
                    else if (focA[0] == SolutionId.ClassName)
                    {
                        _focusedNodeId = new SolutionId(id);
                    }
                }
            }
        }

        /// <summary>
        /// Finds a node for a given node id.
        /// </summary>
        /// <param name="treeNodeId">The tree node id.</param>
        /// <returns>A node or null if it can't find it.</returns>
        private TreeListNode FindNode(TreeNodeId treeNodeId)
        {
            OperationFindNodeByTreeNodeId findOperation = new OperationFindNodeByTreeNodeId(treeNodeId);
            // The walk stops descending once a node is found, and a null id matches nothing.
            _treeList.NodesIterator.DoOperation(findOperation);
            TreeListNode nodeFound = findOperation.Node;
            return nodeFound;
        }

        /// <summary>
        /// Gets a collection of ids for the expanded nodes in a tree list
        /// </summary>
        private Collection<TreeNodeId> GetExpandedNodeIds()
        {
            OperationSaveExpandedNodes expandedOp = new OperationSaveExpandedNodes();
            _treeList.NodesIterator.DoOperation(expandedOp);
            return expandedOp.Nodes;
        }

        /// <summary>
        /// Gets the selected nodes ids.
        /// </summary>
        /// <returns>A collection of selected node ids.</returns>
        private Collection<TreeNodeId> GetSelectedNodeIds()
        {
            Collection<TreeNodeId> selectedNodeIds = new Collection<TreeNodeId>();
            foreach (TreeListNode tln in _treeList.Selection)
            {
                if (tln.Tag is KnowledgeBaseType)
                {
                    selectedNodeIds.Add(new KnowledgeBaseTypeId(((KnowledgeBaseType)tln.Tag).Id));
                }
                else if (tln.Tag is SolutionInfo)
                {
                    selectedNodeIds.Add(new SolutionId(((SolutionInfo)tln.Tag).Id));
                }
            }
            return selectedNodeIds;
        }
    }
}
