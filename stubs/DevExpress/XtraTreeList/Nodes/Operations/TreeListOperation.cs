// Stand-in for the control suite's tree list node operations (DevExpress.XtraTreeList.Nodes.Operations):
// an operation is run on every node by the tree list's NodesIterator.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Work done on each node that the iterator visits.</summary>
    public abstract class TreeListOperation
    {
        /// <summary>Called for each node visited.</summary>
        public abstract void Execute(TreeListNode node);

        /// <summary>Whether the children of <paramref name="node"/> are visited (asked after Execute).</summary>
        public virtual bool NeedsVisitChildren(TreeListNode node)
        {
            return true;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Walks a tree list's nodes in display order, depth first.</summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList _treeList;

        internal TreeListNodesIterator(TreeList treeList)
        {
            _treeList = treeList;
        }

        /// <summary>
        /// Runs the operation on every root node and its siblings; a node's children are visited
        /// when the operation's NeedsVisitChildren says so for that node.
        /// </summary>
        public void DoOperation(TreeListOperation operation)
        {
            Visit(_treeList.Nodes, operation);
        }

        private static void Visit(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in new System.Collections.Generic.List<TreeListNode>(nodes))
            {
                operation.Execute(node);
                if (node.Nodes.Count > 0 && operation.NeedsVisitChildren(node))
                {
                    Visit(node.Nodes, operation);
                }
            }
        }
    }
}
