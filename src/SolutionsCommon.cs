/*
 * Provides the static helpers that the solutions screens share for the knowledge-base topic tree
 * and for saving. Topics and solution infos are read from the administration data cache, and
 * PopulateKBTypeTree builds a TreeList from the topics one nesting level per pass, locating
 * parents with FindTopic. SaveTopic and SaveSolution each persist one object inside a transaction,
 * always close the session they are given, and only after that raise the matching changed event
 * with a New or Saved status. FindNestingLevel sets the level that a saved topic carries, and
 * PopulateKBTypeTree later groups topics by that level.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.HitInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Util;

using BrariVan.Application.Framework;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Columns;
using BrariVan.Application.Framework.WinForms.Controls;

using BrariVan.Application.TechnicianClient.AddIn.Administration;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

using BrariVan.Utility.Common;
using BrariVan.Utility.Threading;

using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	internal class SolutionsCommon
	{
		/// <summary>
		/// Placed between topic names by GetTopicPath.
		/// </summary>
		public const string TopicPathSeparator = " > ";

        public const Int32 NewTopicNameId = 1873;

        private const string RootTopicItem = "Root";
		
		/// <summary>
		/// Returns the collection held by the data cache itself rather than a query result, so
		/// callers read whatever the cache currently holds.
		/// </summary>
		public static SolutionInfoCollection GetAllSolutionInfos()
		{
			return	AdministrationAddIn.Instance.DataCache.SolutionInfos;
		}

		public static KnowledgeBaseTypeCollection GetAllKBTypes()
		{
            return AdministrationAddIn.Instance.DataCache.Topics;
		}

        /// <summary>
        /// Reads one topic in its own session and detaches it before returning, so the object can
        /// still be used after the session is closed in the finally block.
        /// </summary>
        public static KnowledgeBaseType RefreshTopic(Int32 topicId)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    KnowledgeBaseType refreshedTopic = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetKnowledgeBaseType(dbSession, topicId, false);
                    dbSession.Detach(refreshedTopic);

                    return refreshedTopic;
                }
            }
            finally
            {
                if (dbSession != null)
                    dbSession.Close();
            }
        }

        /// <summary>
        /// Image list indexes for tree nodes; CreateNode gives every node KBIconClosedId for both
        /// the normal and the selected image.
        /// </summary>
        public static int KBIconClosedId = 0;

        public static int KBIconOpenedId = 1;

        public static int PublicSolutionIconId = 2;

        public static int PrivateSolutionIconId = 3;

        public static int NoSolutionSelectedId = -1;

        /// <summary>
        /// A topic whose Id equals this value is treated as unsaved by SaveTopic.
        /// </summary>
        public static int NewTopicId = 0;

        /// <summary>
        /// Clears the tree, adds a "Root" node, then places topics one nesting level per pass
        /// starting at level 1. A topic with no parent goes under the root, and otherwise under the
        /// node FindTopic finds for its parent. The loop stops after the first pass that adds
        /// nothing, so no topic deeper than that level is placed. NestingLevel changes and null
        /// removals act on the collection returned by GetAllKBTypes.
        /// </summary>
        public static void PopulateKBTypeTree(TreeList tree)
		{
			
			tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear();
                // The root node has a null Tag, which is how it differs from a topic node.
                TreeListNode rootNode = CreateNode(null, null, tree);
                KnowledgeBaseTypeCollection mySearchKBTypes = GetAllKBTypes();

                //TAR 82292 - fix for an invalid blank entry.
                while (mySearchKBTypes.Remove(null));

                int numAdded = 1;
                int targetIndexLevel = 1;
                while (numAdded > 0)
                {
                    numAdded = 0;
                    TreeListNode parentNode;

                    // Start a pass for nodes at the current target level of the tree
                    foreach (KnowledgeBaseType kB in mySearchKBTypes)
                    {
                        if (kB.NestingLevel != targetIndexLevel)
                            continue;

                        parentNode = rootNode;
                        if (kB.Parent != null)
                        {
                            parentNode = FindTopic(tree, kB.Parent);
                            if (parentNode == null)
                            {
                                // The parent did not exist in the tree, this means
                                // that this is an orphaned branch. Change its target
                                // level so that it will show up in the next pass.
                                kB.NestingLevel = kB.NestingLevel + 1;
                                continue;
                            }
                        }
                        // Only a topic that is added is counted, so a branch whose parent never
                        // appears stops the loop instead of moving down one level for ever.
                        numAdded++;
                        CreateNode(kB, parentNode, tree);
                    }
                    // Move to next level of the tree
                    targetIndexLevel++;
                }
            }
            finally
            {
                tree.EndUpdate();
            }
		}
		
		/// <summary>
		/// A null kbType produces the "Root" node. The parent is marked as having children and is
		/// collapsed, so each new level starts closed.
		/// </summary>
		private static TreeListNode CreateNode(KnowledgeBaseType kbType, TreeListNode parentNode, TreeList tree)
		{
			string nodeName = kbType == null ? RootTopicItem : kbType.Name;
			TreeListNode myNode = tree.AppendNode(
					new Object[] { nodeName}, parentNode);

			myNode.Tag = kbType;
			myNode.ImageIndex = KBIconClosedId;
			myNode.SelectImageIndex = KBIconClosedId;
			if (parentNode != null)
			{
				parentNode.HasChildren = true;
				parentNode.Expanded = false;
			}
			return myNode;
		}
		
        /// <summary>
        /// Builds the path by recursing up through Parent. A topic "B" whose parent "A" has no
        /// parent gives "A &gt; B", and a topic with no parent gives only its own name. A null
        /// topic gives null.
        /// </summary>
        public static string GetTopicPath(KnowledgeBaseType kbType)
        {
            if (kbType == null)
                return null;
            string pathPart = kbType.Name;
            string completePath = GetTopicPath(kbType.Parent);
            if ( ! String.IsNullOrEmpty(completePath))
                return completePath + TopicPathSeparator + pathPart;
            else
                return pathPart;
        }

        /// <summary>
        /// Opens a session from TDE.Credentials and hands it over; the overload below closes it.
        /// </summary>
        public static void SaveTopic(KnowledgeBaseType topic)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            SaveTopic(topic, dbSession);
        }

		/// <summary>
		/// Takes ownership of dbSession and closes it in every case, so callers must not reuse it.
		/// The status is decided before the save from the Id, which means the event still reports
		/// New even after the persist has assigned an Id.
		/// </summary>
		public static void SaveTopic(KnowledgeBaseType topic, DBSession dbSession)
		{
			EditableObjectChangeType objStatus = (topic.Id == NewTopicId) ? 
				EditableObjectChangeType.New :
				EditableObjectChangeType.Saved;
			try
			{
                // Stored as a UTC Windows file time (a long), not as a DateTime.
                topic.LastUpdated = DateTime.Now.ToFileTimeUtc();

				// update the nesting level
				topic.NestingLevel = FindNestingLevel(topic);
				
                using (dbSession = dbSession.Connect())
                {
					// If the persist throws, the finally below still finds a current transaction
					// and rolls it back.
					dbSession.BeginTransaction();
					try
					{
						HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistKnowledgeBaseType(dbSession, topic);
                        dbSession.CommitTransaction();
                    }
                    finally
                    {
						if( dbSession.CurrentTransaction != null )
						{
							dbSession.RollbackTransaction();
						}
                    }
					
					//	Lock the new topic if it wasn't as result of the persist
	                if( !topic.WasLocked )
	                {
	                	// The lock is attempted only when the topic is not already marked as
	                	// locked, and its result is stored on the topic.
	                	topic.WasLocked = HelpDeskAddIn.Instance.HelpDeskModule.Service.LockKnowledgeBaseType(dbSession, topic);
	                }
					//	Detach the new topic as adding the same Guid to the 
					//	DBSession causes Xpo to crash.
					if( objStatus == EditableObjectChangeType.New )
					{
						dbSession.Detach(topic);
					}
                }
            }
            finally
            {
                if (dbSession != null)	
                	dbSession.Close();
            }
            // Raised only when the save did not throw, and only after the session has been closed.
            HelpDeskAddIn.Instance.SolutionsModule.Events.TopicChanged(null, new TopicChangeEventArgs(topic, objStatus));
		}
		
		/// <summary>
		/// Recurses through the topic hierarchy until it reaches the root
		/// </summary>
		private static int? FindNestingLevel(KnowledgeBaseType topic)
		{
			if (topic != null)
			{
				int? parentLevel = FindNestingLevel(topic.Parent);
				
				if( !parentLevel.HasValue )
				{
					return null;
				}
				else
				{
					return parentLevel.Value + 1;
				}
			}
			
			return 0;
		}
		
		public static void SaveSolution(Solution solution)
		{
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            SaveSolution(solution, dbSession);
        }
		
		/// <summary>
		/// Method to persist a solution
		/// </summary>
		public static void SaveSolution(Solution solution, DBSession dbSession)
		{
			EditableObjectChangeType objStatus = (solution.Id == 0) ? 
				EditableObjectChangeType.New :
				EditableObjectChangeType.Saved;
			
			try
            {
                // persist the object
                using (dbSession = dbSession.Connect())
                {
					dbSession.BeginTransaction();
					try
					{
						HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistSolution(dbSession, solution);
                        dbSession.CommitTransaction();
					}
                    finally
                    {
						if( dbSession.CurrentTransaction != null )
						{
							dbSession.RollbackTransaction();
						}
                    }
					
					//	If the object is new, there is a bug with Xpo with 
					//	reusing the Guid of a previously committed object later
					//	in the session, so detach the new object from the Xpo 
					//	session.
					if( objStatus == EditableObjectChangeType.New )
					{
						dbSession.Detach(solution);
					}
				}
            }
            finally
            {
                if (dbSession != null)
                    dbSession.Close();
            }
            HelpDeskAddIn.Instance.SolutionsModule.Events.SolutionChanged(null, new SolutionChangeEventArgs(solution, objStatus));
        }
		
		/// <summary>
		/// Returns null when there is no explorer or no browse panel yet. The browse panel only
		/// exists after the explorer has been activated.
		/// </summary>
		public static KnowledgeBaseType GetCurrentTopic(SolutionsExplorer explorer)
		{
			KnowledgeBaseType searchCategory = null;
			
			if (explorer != null && explorer.BrowseControl != null)
				searchCategory = ((SolutionsBrowsePanel)explorer.BrowseControl).SelectedTopic;
			
			return searchCategory;
		}
		
		/// <summary>
		/// Returns -1 when no topic is selected.
		/// </summary>
		public static int GetCurrentTopicId(SolutionsExplorer explorer)
		{
			KnowledgeBaseType selTopic = GetCurrentTopic(explorer);
			if (selTopic == null)
				return -1;
			else
				return selTopic.Id;
		}

        /// <summary>
        /// Changes parentTopic only when the dialog returns OK; on any other result it returns
        /// false and leaves the argument as it was.
        /// </summary>
        public static bool PromptForTopic(ref KnowledgeBaseType parentTopic, KnowledgeBaseType topic)
		{
			SelectParentTopicDialog myDialog = new SelectParentTopicDialog();
            myDialog.ParentTopic = parentTopic;
			myDialog.TheTopic = topic;
			if (myDialog.ShowDialog() == DialogResult.OK)
			{
				parentTopic = myDialog.ParentTopic;
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Walks every node through the tree's node iterator and returns the operation's Node.
		/// PopulateKBTypeTree treats a null result as a parent that has not been placed.
		/// </summary>
		public static TreeListNode FindTopic(TreeList tree, KnowledgeBaseType topic)
		{
			TreeListOpertionFindTopic operFindTopic = new TreeListOpertionFindTopic(topic);
			tree.NodesIterator.DoOperation(operFindTopic);
			
			TreeListNode node = operFindTopic.Node;	
			return 	node;
		}

        /// <summary>
        /// Uses the same iterator pattern as FindTopic, but with an operation that matches
        /// solutions.
        /// </summary>
        public static TreeListNode FindSolution(TreeList tree, Solution solution)
        {
            TreeListOperationFindSolution operFindSolution = new TreeListOperationFindSolution(solution);
            tree.NodesIterator.DoOperation(operFindSolution);

            TreeListNode node = operFindSolution.Node;
            return node;
        }
    }
}
