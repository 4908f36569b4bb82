/*
 * Shows help desk knowledge-base topics and their solutions in a tree, where each node's Tag holds
 * a KnowledgeBaseType for a topic, a SolutionInfo for a solution, or nothing. The data loads in
 * the bind phases: PopulateTree builds the nodes, and PostBindPanelToData then restores the user's
 * stored expansion state, which is saved again when the application exits. Menu items,
 * double-click, Enter and drag-and-drop do not edit data directly; they run commands owned by the
 * SolutionsExplorer passed to the constructor. The tree is kept in step by handling the solutions
 * module's topic and solution change events. Nodes are repositioned by small insertion steps so
 * that, among siblings, topics stay above solutions and each group stays sorted by name or
 * summary.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;

using BrariVan.Business.Cache;
using BrariVan.Business.HelpDesk;

using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;

using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class SolutionsBrowsePanel : BrariVanPanel
	{
		/// <summary>
		/// Owner whose ExplorerCommands and ExplorerCommandObservers every menu action and handler
		/// goes through; it is set only by the explorer constructor when TDE is running.
		/// </summary>
		private SolutionsExplorer _solutionsExplorer;
		/// <summary>
		/// True while PopulateTree rebuilds the tree, so focus changes made during the bulk load do
		/// not revalidate commands on every node.
		/// </summary>
		private bool _isRefresh;
		/// <summary>
		/// Created in PostBindPanelToData; RefreshTree and the application-exit handler use it to
		/// capture and reapply the expansion state.
		/// </summary>
		private TreeListStateManager _treeListStateManager;
		private SolutionsBrowsePanelSettings _browsePanelSettings;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer;
		private BrariVanTreeList solutionsTree;
		private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
		private System.Windows.Forms.ImageList solutionsImageList;
		private PreviewPane solutionPreviewPane;
		private ReportRenderer solutionReportRenderer;
		private BrariVanContextMenuStrip treeContextMenu;
		private BrariVanToolStripMenuItem newTopicItem;
		private BrariVanToolStripMenuItem newSolutionItem;
		private BrariVanToolStripMenuItem openItem;
		private BrariVanToolStripMenuItem deleteItem;
		private BrariVanToolStripMenuItem printItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private BrariVanToolStripMenuItem refreshItem;
		private BrariVanToolStripMenuItem setSolutionStateMenuItem;
		private BrariVanToolStripMenuItem privateMenuItem;
		private BrariVanToolStripMenuItem publicMenuItem;

		#region Properties

		///<summary>Gets the id of the selected solution</summary>
		public int SelectedSolutionId
		{
			// Returns NoSolutionSelectedId both when nothing is focused and when the focused node
			// is a topic or untagged node.
			get
			{
				TreeListNode node = this.solutionsTree.FocusedNode;

				if (node == null)
					return SolutionsCommon.NoSolutionSelectedId;

				SolutionInfo solution = node.Tag as SolutionInfo;
				
				if (solution == null)
					return SolutionsCommon.NoSolutionSelectedId;

				return solution.Id;
			}
		}

		///<summary>Gets the currently selected solution</summary>
		public SolutionInfo SelectedSolution
		{
			// Null unless the focused node is a solution; openItem_Click and deleteItem_Click use
			// this to choose between topic and solution commands.
			get
			{
				TreeListNode node = this.solutionsTree.FocusedNode;

				if (node == null)
					return null;

				return node.Tag as SolutionInfo;
			}
		}

		///<summary>Gets the currently selected topic</summary>
		public KnowledgeBaseType SelectedTopic
		{
			// For a focused solution this yields the topic it belongs to, so "current topic" also
			// means the solution's topic; an untagged node gives null.
			get
			{
				TreeListNode node = this.solutionsTree.FocusedNode;

				if (node == null)
					return null;

				if (node.Tag is SolutionInfo)
				{
					return (node.Tag as SolutionInfo).KnowledgeBaseType;
				}

				return node.Tag as KnowledgeBaseType;
			}
		}

		///<summary>Gets the TreeList display the Knowledge topics and solutions</summary>
		public TreeList SolutionsTree
		{
			get
			{
				return this.solutionsTree;
			}
		}

		internal SolutionsBrowsePanelSettings BrowsePanelSettings
		{
			get
			{
				// Created lazily on first use and keyed by UiUtils.CalculateControlKey, so the
				// stored tree state is tied to this control's key.
				if (_browsePanelSettings == null)
				{					
					_browsePanelSettings = new SolutionsBrowsePanelSettings(this, UiUtils.CalculateControlKey(this));
				}
				return _browsePanelSettings;
			}
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the SolutionsBrowsePanel class
		/// </summary>
		public SolutionsBrowsePanel()
		{
			// Builds the designer controls first, because BuildImageList fills the image list they
			// create.
			InitializeComponent();
			BuildImageList();						
		}

		/// <summary>
		/// Initializes a new instance of the SolutionsBrowsePanel class for the given explorer
		/// </summary>
		/// <param name="solutionsExplorer">A reference back to the owner</param>
		public SolutionsBrowsePanel(SolutionsExplorer solutionsExplorer)
			: this()
		{
			// Commands, event subscriptions and drop permission are only wired when the TDE
			// environment is running; otherwise the explorer reference stays null.
			if (TDE.IsRunning)
			{
				_solutionsExplorer = solutionsExplorer;
				SetUpCommands();
				BindEvents();
				// Dropping nodes is allowed only for users authorized for the ModifyWorkOrder
				// operation.
				SolutionsTree.AllowDrop = TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ModifyWorkOrder);
			}
		}

		private void BuildImageList()
		{
			// Images are added in a fixed order, so each image's index is its position here; the
			// ImageIndex values set elsewhere in this class select images by that index.
			this.solutionsImageList.Images.Clear();
			this.solutionsImageList.Images.AddRange(new Image[] { Resources.TopicClosed, Resources.TopicOpen, Resources.Element, Resources.ElementDisabled});
		}

		/// <summary>
		/// Registers each menu item as an observer of the matching explorer command, then attaches
		/// the Click handler and icon.
		/// </summary>
		private void SetUpCommands()
		{
			#region NewTopic Command
			this._solutionsExplorer.ExplorerCommandObservers["NewTopic"].Add(this.newTopicItem);
			this.newTopicItem.Click += new System.EventHandler(this.newTopicItem_Click);
			this.newTopicItem.Image = Resources.newtopic_16_16x16;
			#endregion
			#region NewSolution Command
			this._solutionsExplorer.ExplorerCommandObservers["NewSolution"].Add(this.newSolutionItem);
			this.newSolutionItem.Click += new System.EventHandler(this.newSolutionItem_Click);
			this.newSolutionItem.Image = Resources.newsolution_16_16x16;
			#endregion
			#region Edit Command
			this._solutionsExplorer.ExplorerCommandObservers["Edit"].Add(this.openItem);
			this.openItem.Click += new System.EventHandler(this.openItem_Click);
			this.openItem.Image = Resources.Open_16x16;
			#endregion
			#region Delete Command
			this._solutionsExplorer.ExplorerCommandObservers["Delete"].Add(this.deleteItem);
			this.deleteItem.Click += new System.EventHandler(this.deleteItem_Click);
			this.deleteItem.Image = Resources.delete;		
			#endregion
			#region PrintSolution Command
			this._solutionsExplorer.ExplorerCommandObservers["PrintSolution"].Add(this.printItem);
			this.printItem.Click += new System.EventHandler(this.printItem_Click);

			Bitmap printBitMap = Resources.print.ToBitmap();
			this.printItem.Image = printBitMap;
			#endregion
			#region SetSolutionState Command
			// The parent "Set Solution State" item gets no Click handler; it only opens the
			// Private and Public sub-items. All three items observe the same command.
			this._solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Add(this.setSolutionStateMenuItem);
			this.setSolutionStateMenuItem.Image = Resources.SetSolutionState_16x16;

			this._solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Add(this.privateMenuItem);
			this.privateMenuItem.Click += new System.EventHandler(this.privateMenuItem_Click);
			this.privateMenuItem.Image = Resources.ElementDisabled;
			
			this._solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Add(this.publicMenuItem);
			this.publicMenuItem.Click += new System.EventHandler(this.publicMenuItem_Click);
			this.publicMenuItem.Image = Resources.Element;
			#endregion

		}

		/// <summary>
		/// Dispose removes each of these handlers again. The application-exit handler depends on
		/// _treeListStateManager, which PostBindPanelToData creates.
		/// </summary>
		private void BindEvents()
		{
			HelpDeskAddIn.Instance.SolutionsModule.Events.SolutionChange += new EventHandler<SolutionChangeEventArgs>(this.Events_SolutionChange);
			HelpDeskAddIn.Instance.SolutionsModule.Events.TopicChange += new EventHandler<TopicChangeEventArgs>(this.Events_TopicChange);
			TDE.ApplicationExiting +=new EventHandler<CancelableEventArgs>(TDE_ApplicationExiting);
		}

		/// <summary>
		/// Removing a freshly built delegate works because delegates compare equal by target and
		/// method, so these lines detach the handlers added in BindEvents before base disposal.
		/// </summary>
		public new void Dispose()
		{
			HelpDeskAddIn.Instance.SolutionsModule.Events.SolutionChange -= new EventHandler<SolutionChangeEventArgs>(this.Events_SolutionChange);
			HelpDeskAddIn.Instance.SolutionsModule.Events.TopicChange -= new EventHandler<TopicChangeEventArgs>(this.Events_TopicChange);
			TDE.ApplicationExiting -= new EventHandler<CancelableEventArgs>(TDE_ApplicationExiting);
			base.Dispose();
		}

		protected override void PreBindPanelToData()
		{
			base.PreBindPanelToData();

			System.Windows.Forms.Application.DoEvents(); // so that our form actually appears!
		}

		///<summary>Populates and applies metadata to the tree</summary>
		protected override void BindPanelToData()
		{
			// PopulateTree runs before ApplyMetadata. Both run before PostBindPanelToData, which
			// needs the nodes to exist before it can reapply expansion state.
			base.BindPanelToData();
			PopulateTree();
			ApplyMetadata();
		}

		/// <summary>Restores the stored expansion state of the tree once the panel has been bound to data</summary>
		protected override void PostBindPanelToData()
		{
			base.PostBindPanelToData();

			// The manager is built from the stored settings string, so expansion state from a
			// previous session is applied to the freshly populated nodes.
			_treeListStateManager = GetTreeListStateManager();
			_treeListStateManager.ApplyTreeListState();
		}

		#region Event Handlers
		private void TDE_ApplicationExiting(object sender, CancelableEventArgs e)
		{
			// Captures the tree's current state into the manager before it is serialized and
			// saved.
			_treeListStateManager.ReadTreeListState();
			PersistTreeListState();
		}	
		
		private void solutionTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (!_isRefresh)
			{
				this._solutionsExplorer.ExplorerCommands.ValidateCommandsState();
			}
		}

		private void Events_TopicChange(object sender, TopicChangeEventArgs e)
		{
			if (e.Topic != null)
			{
				// A topic that is not in the tree is ignored unless the change is New. Commands
				// are still revalidated below in every case.
				TreeListNode topicNode = SolutionsCommon.FindTopic(this.solutionsTree, e.Topic);

				if (topicNode != null || e.EditableObjectChangeType == EditableObjectChangeType.New)
				{
					solutionsTree.BeginUpdate();

					try
					{
						// The old parent is captured before any move or delete, so
						// CheckCollapseLastParent can collapse it if it was left empty.
						TreeListNode lastParent = topicNode != null ? topicNode.ParentNode : null;

						switch (e.EditableObjectChangeType)
						{
							case EditableObjectChangeType.New:
								CreateTopicNode(e.Topic);
								break;

							case EditableObjectChangeType.Updated:
								if (e.Topic.Parent != null)
								{
									// The topic is moved only when its parent changed. It is first
									// pushed above the new parent's solutions, then sorted among
									// the sibling topics by name.
									TreeListNode newParentNode = SolutionsCommon.FindTopic(this.solutionsTree, e.Topic.Parent);
									if (newParentNode != topicNode.ParentNode)
									{
										solutionsTree.MoveNode(topicNode, newParentNode);
										MoveTopicNodeAboveSiblingSolutions(topicNode);
										MoveNewTopicNodeToCorrectSortedPosition(topicNode);
									}
								}
								else if (topicNode.ParentNode != this.solutionsTree.Nodes.FirstNode)
								{
									// A topic with no parent belongs under the first root node. No
									// pass above solutions is made there, matching
									// CreateTopicNode.
									solutionsTree.MoveNode(topicNode, this.solutionsTree.Nodes.FirstNode);
									MoveNewTopicNodeToCorrectSortedPosition(topicNode);
								}

								// The caption and Tag are refreshed in every Updated case, so a
								// rename shows even when the topic did not move.
								topicNode.SetValue(0, e.Topic.Name);
								topicNode.Tag = e.Topic;

								break;
							case EditableObjectChangeType.Deleted:
								// Refresh the parent topic so that it no longer refers to the deleted topic
								if (topicNode.ParentNode != null && topicNode.ParentNode.Tag != null)
								{
									// A parent with a null Tag is skipped, because only a
									// KnowledgeBaseType parent can be reloaded by id.
									topicNode.ParentNode.Tag = SolutionsCommon.RefreshTopic(((KnowledgeBaseType)topicNode.ParentNode.Tag).Id);
								}

								solutionsTree.DeleteNode(topicNode);
								break;
						}

						CheckCollapseLastParent(lastParent);
					}
					finally
					{
						solutionsTree.EndUpdate();
					}
				}

				this._solutionsExplorer.ExplorerCommands.ValidateCommandsState();
			}

		}

		private void Events_SolutionChange(object sender, SolutionChangeEventArgs e)
		{
			// A new solution is looked up again by id through the Solution overload of
			// AddSolutionToTopic, which loads its SolutionInfo before adding the node.
			if (e.EditableObjectChangeType == EditableObjectChangeType.New)
			{
				AddSolutionToTopic(e.Solution);				
				this._solutionsExplorer.ExplorerCommands.ValidateCommandsState();
			}
			else
			{

				// otherwise, try to find it and modify or delete as required
				TreeListNode existingNode = SolutionsCommon.FindSolution(this.solutionsTree, e.Solution);

				// Solutions not found in the tree are left alone, but command state is still
				// revalidated.
				if (existingNode != null)
				{
					TreeListNode lastParent = existingNode.ParentNode;
					switch (e.EditableObjectChangeType)
					{
						case EditableObjectChangeType.New:
							AddSolutionToTopic(e.Solution);
							break;
						case EditableObjectChangeType.Updated:
							// The node is re-sorted only when the solution changes topic;
							// otherwise only its caption and private/public icon are updated in
							// place.
							if (e.Solution.KnowledgeBaseType != null)
							{
								TreeListNode node = SolutionsCommon.FindTopic(this.solutionsTree, e.Solution.KnowledgeBaseType);

								if (node != existingNode.ParentNode)
								{
									solutionsTree.MoveNode(existingNode, node);									
									MoveNewSolutionNodeToCorrectSortedPosition(existingNode);
								}
							}

							existingNode.SetValue(0, e.Solution.Summary);
							UpdateIconForSolutionNode(existingNode, e.Solution.IsPrivate);

							break;
						case EditableObjectChangeType.Deleted:
							this.solutionsTree.DeleteNode(existingNode);
							break;
					}						

					CheckCollapseLastParent(lastParent);
				}
			
				this._solutionsExplorer.ExplorerCommands.ValidateCommandsState();
			}
		}		

		/// <summary>
		/// Runs after a child has been moved or deleted. It only acts on a parent that is still
		/// expanded but now has no child nodes.
		/// </summary>
		private void CheckCollapseLastParent(TreeListNode lastParent)
		{
			// see if we have to call collapse on a node after we move it out of scope
			if (lastParent != null && lastParent.Expanded && lastParent.Nodes.Count == 0)
			{
				// HasChildren is set true only around the Expanded change and cleared afterwards,
				// so the empty node ends up collapsed without claiming children.
				lastParent.HasChildren = true;
				lastParent.Expanded = false;
				lastParent.HasChildren = false;
			}
		}

		private void solutionsTree_DoubleClick(object sender, EventArgs e)
		{
			// Double-click always goes to the Edit command, whatever kind of node is focused;
			// whether it runs depends on the command's current Enabled state.
			if (this._solutionsExplorer.ExplorerCommands["Edit"].Enabled)
			{
				this._solutionsExplorer.ExplorerCommands["Edit"].Execute((object)null);
			}
		}

		private void solutionsTree_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter is ignored on untagged nodes. On any tagged node it goes through openItem,
			// which chooses OpenTopic or Edit.
			if (this.solutionsTree.FocusedNode != null && this.solutionsTree.FocusedNode.Tag != null)
			{
				if (e.KeyValue == (char)Keys.Return)
				{
					this.openItem.PerformClick();
				}
			}
		}

		private void printItem_Click(object sender, EventArgs e)
		{
			this._solutionsExplorer.ExplorerCommands["PrintSolution"].Execute((object)null);
		}

		private void deleteItem_Click(object sender, EventArgs e)
		{
			// With no solution focused, the command used is DeleteTopic, not Delete.
			if (this.SelectedSolution == null)
			{
				if (this._solutionsExplorer.ExplorerCommands["DeleteTopic"].Enabled)
				{
					this._solutionsExplorer.ExplorerCommands["DeleteTopic"].Execute((object)null);
				}
			}
			else
			{
				if (this._solutionsExplorer.ExplorerCommands["Delete"].Enabled)
				{
					this._solutionsExplorer.ExplorerCommands["Delete"].Execute((object)null);
				}
			}
		}

		private void openItem_Click(object sender, EventArgs e)
		{
			if (this.SelectedSolution == null)
			{
				if (this._solutionsExplorer.ExplorerCommands["OpenTopic"].Enabled)
				{
					this._solutionsExplorer.ExplorerCommands["OpenTopic"].Execute((object)null);
				}
			}
			else
			{
				if (this._solutionsExplorer.ExplorerCommands["Edit"].Enabled)
				{
					this._solutionsExplorer.ExplorerCommands["Edit"].Execute((object)null);
				}
			}
		}

		private void newSolutionItem_Click(object sender, EventArgs e)
		{
			// set up the event args to get the topic id to autofill the New Solutions dialog
			SolutionCommandExecutionEventArgs eventArgs = new SolutionCommandExecutionEventArgs("NewSolution", null, SolutionsCommon.GetCurrentTopic(this._solutionsExplorer));

			this._solutionsExplorer.ExplorerCommands["NewSolution"].Execute((object)null, eventArgs);
		}

		private void newTopicItem_Click(object sender, EventArgs e)
		{
			this._solutionsExplorer.ExplorerCommands["NewTopic"].Execute((object)null);
		}

		private void solutionsTree_AfterCollapse(object sender, NodeEventArgs e)
		{
			// we set the image of the node appropriately if this is the main "solution" node only
			if (e.Node.Tag is BrariVan.Core.BOM.HelpDesk.KnowledgeBaseType || e.Node.Tag == null)
			{
				e.Node.SelectImageIndex = SolutionsCommon.KBIconClosedId;
				e.Node.ImageIndex = SolutionsCommon.KBIconClosedId;
			}
		}

		private void solutionsTree_AfterExpand(object sender, NodeEventArgs e)
		{
			// we set the image of the node appropriately if this is the main "solution" node only
			if (e.Node.Tag is BrariVan.Core.BOM.HelpDesk.KnowledgeBaseType || e.Node.Tag == null)
			{
				e.Node.SelectImageIndex = SolutionsCommon.KBIconOpenedId;
				e.Node.ImageIndex = SolutionsCommon.KBIconOpenedId;
			}
		}

		private void solutionsTree_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
		{
			// This is only adjusted when the dragged node is a solution: over another solution the
			// index is fixed at 1, and over an untagged node it is -1. Over a topic the tree's own
			// value is kept.
			TreeListNode node = this.GetDragNode(e.DragArgs.Data);

			if (node.Tag is SolutionInfo)
			{
				if (e.Node.Tag is SolutionInfo)
				{
					e.ImageIndex = 1;
				}
				else if (e.Node.Tag == null)
				{
					e.ImageIndex = -1;
				}
			}
		}

		private void refreshItem_Click(object sender, EventArgs e)
		{
			this.RefreshTree();
		}

		private void OnTreeMouseClick(object sender, MouseEventArgs e)
		{
			// This is attached to MouseDown, so a right-click focuses the node under the pointer
			// before the context menu opens, and the menu commands then act on that node.
			TreeList tree = sender as TreeList;

			if (null != tree && e.Button == MouseButtons.Right)
			{
				TreeListHitInfo hitInfo = tree.CalcHitInfo(e.Location);

				if (null != hitInfo.Node)
				{
					tree.FocusedNode = hitInfo.Node;
				}
			}
		}

		private void solutionsTree_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
		{
			// We must prevent collapse if the user is at the top level 
			// as this will cause an extra record to be loaded up from the directory 
			// which will duplicate data 
			e.CanCollapse = !(e.Node.ParentNode == null);
		}

		private void solutionsTree_DragDrop(object sender, DragEventArgs e)
		{
			TreeList tree = sender as TreeList;

			if (null != tree)
			{
				TreeListNode dragNode = this.GetDragNode(e.Data);

				// Get the topic that is being dragged 
				if (dragNode != null && dragNode.Tag != null)
				{
					// The drop point arrives in screen coordinates and must be converted to client
					// coordinates before hit-testing.
					TreeListHitInfo hitInfo = tree.CalcHitInfo(tree.PointToClient(new Point(e.X, e.Y)));

					if (null != hitInfo.Node)
					{
						// The drop effect is set to None; the change is persisted through
						// UpdateParent instead of moving the node here. A drop outside any node
						// does nothing.
						e.Effect = DragDropEffects.None;

						// Dropping onto a solution targets that solution's topic, and dropping
						// onto an untagged node gives a null topic, which UpdateParent treats as
						// the root for topics and ignores for solutions.
						UpdateParent(dragNode, SolutionsBrowsePanel.GetParentTopic(hitInfo.Node));
					}
				}
			}
		}

		private void privateMenuItem_Click(object sender, EventArgs e)
		{
			if (this._solutionsExplorer.ExplorerCommands["SetSolutionState"].Enabled)
			{
				// The same command handles both states; only the SolutionStateType passed in the
				// event args differs.
				this._solutionsExplorer.ExplorerCommands["SetSolutionState"].Execute((object)null, new SetSolutionStateCommandExecutionEventArgs(SolutionStateType.Private));
			}
		}

		private void publicMenuItem_Click(object sender, EventArgs e)
		{
			if (this._solutionsExplorer.ExplorerCommands["SetSolutionState"].Enabled)
			{
				this._solutionsExplorer.ExplorerCommands["SetSolutionState"].Execute((object)null, new SetSolutionStateCommandExecutionEventArgs(SolutionStateType.Public));
			}
		}
		#endregion

		#region Private Functions		

		private TreeListStateManager GetTreeListStateManager()
		{
			// Reads the saved state string through BrowsePanelSettings, which is created on first
			// access.
			string storedVisualState = BrowsePanelSettings.SolutionTreeListState;
			TreeListStateManager treeListStateManager = new TreeListStateManager(solutionsTree);
			treeListStateManager.FromString(storedVisualState);
			return treeListStateManager;
		}

		private void PersistTreeListState()
		{
			// Serializes whatever state the manager last read, so ReadTreeListState must be called
			// first to save the current expansion.
			string storedVisualState = _treeListStateManager.ToString();
			BrowsePanelSettings.SolutionTreeListState = storedVisualState;
			BrowsePanelSettings.Save();
		}

		/// <summary>Populates the entire tree</summary>
		private void PopulateTree()
		{
			// The flag is raised before the bulk load so solutionTree_FocusedNodeChanged skips
			// command validation until the load finishes.
			this._isRefresh = true;

			SolutionsCommon.PopulateKBTypeTree(this.solutionsTree);

			// Each solution is added with its own sort step, so the tree ends up sorted whatever
			// order the collection returns.
			SolutionInfoCollection solutions = SolutionsCommon.GetAllSolutionInfos();

			foreach (SolutionInfo solution in solutions)
			{
				AddSolutionToTopic(solution);
			}

			if (this.solutionsTree.Nodes.Count > 0)
			{
				// The first root node is focused, so a selection exists once the tree has been
				// loaded.
				this.solutionsTree.FocusedNode = this.solutionsTree.Nodes[0];
			}

			this._isRefresh = false;
		}

		///<summary>Applies the metadata of the parent form to the context menu items</summary>
		private void ApplyMetadata()
		{
			// Metadata is only applied when the command bars' parent form is a BrariVanForm;
			// otherwise the items keep their designer text.
			BrariVanForm parentForm = this._solutionsExplorer.CommandBars.ParentForm as BrariVanForm;

			if (parentForm != null)
			{
				parentForm.ApplyMetadata(this.newTopicItem, 1878);
				parentForm.ApplyMetadata(this.newSolutionItem, 1879);
				parentForm.ApplyMetadata(this.openItem, 1830);
				parentForm.ApplyMetadata(this.deleteItem, 1831);
				parentForm.ApplyMetadata(this.printItem, 1832);
				parentForm.ApplyMetadata(this.refreshItem, 4675);
				parentForm.ApplyMetadata(this.setSolutionStateMenuItem, 8391);
				parentForm.ApplyMetadata(this.publicMenuItem, 8392);
				parentForm.ApplyMetadata(this.privateMenuItem, 8393);
			}
		}

		/// <summary>Add a solution to the directory list</summary>
		/// <param name="solution">The solution to look up and add</param>
		private void AddSolutionToTopic(BrariVan.Core.BOM.HelpDesk.Solution solution)
		{
			// A new session is opened with the current credentials. The using block disposes the
			// connected session, and finally closes it even if the lookup throws.
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

			try
			{
				using (dbSession = dbSession.Connect())
				{
					SolutionInfo solutionInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetSolutionInfo(dbSession, solution.Id);
					// The SolutionInfo is detached so it can stay in a node's Tag after the
					// session is closed.
					dbSession.Detach(solutionInfo);
					AddSolutionToTopic(solutionInfo);
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		/// <summary>Add a solution to the directory list</summary>
		/// <param name="solutionInfo">The solution to add</param>
		private void AddSolutionToTopic(SolutionInfo solutionInfo)
		{
			// A null SolutionInfo is ignored.
			if (solutionInfo != null)
			{
				solutionsTree.BeginUpdate();

				try
				{
					TreeListNode topicNode = null;

					if (solutionInfo.KnowledgeBaseType != null)
					{
						// A solution without a topic, or whose topic is not in the tree, gets a
						// null parent and is appended at the top level.
						topicNode = SolutionsCommon.FindTopic(solutionsTree, solutionInfo.KnowledgeBaseType);
					}

					TreeListNode solutionNode = this.solutionsTree.AppendNode(new object[] { solutionInfo.Summary }, topicNode);
					solutionNode.Tag = solutionInfo;

					UpdateIconForSolutionNode(solutionNode, solutionInfo.IsPrivate);					

					// The topic is marked as having children and expanded, so the newly added
					// solution is visible.
					if (topicNode != null)
					{
						topicNode.HasChildren = true;
						topicNode.Expanded = true;
					}

					MoveNewSolutionNodeToCorrectSortedPosition(solutionNode);
				}
				finally
				{
					this.solutionsTree.EndUpdate();
				}
			}
		}

		private void MoveNewSolutionNodeToCorrectSortedPosition(TreeListNode newSolutionNode)
		{
			// AppendNode puts the node last, so it is swapped one step up at a time while the
			// sibling before it is a solution at the same level with a larger summary. PrevNode is
			// re-read after each move. Example: with siblings [topic, "Alpha", "Delta"] and new
			// node "Beta", Beta moves above Delta, then stops at Alpha. The result is [topic,
			// Alpha, Beta, Delta]; topics are never crossed.
			for (TreeListNode sibling = newSolutionNode.PrevNode; sibling != null && sibling.Tag is SolutionInfo && 
				sibling.Level == newSolutionNode.Level && IsSolutionSummaryLessThanPreviousSolutionSummary(newSolutionNode, sibling); sibling = newSolutionNode.PrevNode)
			{
				this.solutionsTree.SetNodeIndex(newSolutionNode ,this.solutionsTree.GetNodeIndex(sibling));
			}
		}

		private bool IsSolutionSummaryLessThanPreviousSolutionSummary(TreeListNode solutionNode, TreeListNode previousSolutionNode)
		{
			SolutionInfo solutionInfo = (SolutionInfo)solutionNode.Tag;
			SolutionInfo previousSolutionInfo = (SolutionInfo)previousSolutionNode.Tag;

			// string.Compare here is culture-sensitive and case-aware, so this ordering can differ
			// from an ordinal sort.
			return string.Compare(solutionInfo.Summary, previousSolutionInfo.Summary) < 0;
		}

		/// <summary>Create a topic node in the tree</summary>
		/// <param name="topic">The topic to add</param>
		private TreeListNode CreateTopicNode(KnowledgeBaseType topic)
		{
			TreeListNode topicNode = null;

			if (topic != null)
			{
				this.solutionsTree.BeginUpdate();

				try
				{
					// A parentless topic goes under the first root node. A topic whose parent is
					// not found gets a null parent node from FindTopic.
					TreeListNode parentNode = topic.Parent != null ? SolutionsCommon.FindTopic(this.solutionsTree, topic.Parent) : this.solutionsTree.Nodes.FirstNode;
					topicNode = this.solutionsTree.AppendNode(new object[] { topic.Name }, parentNode);
					topicNode.Tag = topic;

					// Under a topic parent, the new topic is first moved above any solutions, so
					// the sort step below only compares it with topic siblings.
					if (parentNode != this.solutionsTree.Nodes.FirstNode)
					{
						MoveTopicNodeAboveSiblingSolutions(topicNode);
					}

					MoveNewTopicNodeToCorrectSortedPosition(topicNode);
				}
				finally
				{
					this.solutionsTree.EndUpdate();
				}
			}

			return topicNode;
		}

		private void MoveTopicNodeAboveSiblingSolutions(TreeListNode node)
		{
			// Each pass swaps the node with the solution just before it, until the previous
			// sibling is a topic or there is none.
			for (TreeListNode sibling = node.PrevNode; sibling != null && sibling.Level == node.Level && sibling.Tag is SolutionInfo; sibling = node.PrevNode)
			{
				this.solutionsTree.SetNodeIndex(node, this.solutionsTree.GetNodeIndex(sibling));
			}
		}

		private void MoveNewTopicNodeToCorrectSortedPosition(TreeListNode newTopicNode)
		{
			// This is an insertion step like the solution version. It has no type check, so it
			// relies on the preceding siblings all being topics; callers ensure that by moving the
			// topic above solutions first.
			for (TreeListNode sibling = newTopicNode.PrevNode; sibling != null && sibling.Level == newTopicNode.Level && IsTopicNameLessThanPreviousTopicName(newTopicNode, sibling); sibling = newTopicNode.PrevNode)
			{
				this.solutionsTree.SetNodeIndex(newTopicNode, this.solutionsTree.GetNodeIndex(sibling));
			}
		}

		private bool IsTopicNameLessThanPreviousTopicName(TreeListNode topicNode, TreeListNode previousTopicNode)
		{
			KnowledgeBaseType topic = (KnowledgeBaseType)topicNode.Tag;
			KnowledgeBaseType previousTopic = (KnowledgeBaseType)previousTopicNode.Tag;
            bool result = string.Compare(topic.Name, previousTopic.Name) < 0;
			return result;
		}

		private TreeListNode GetDragNode(IDataObject data)
		{
			// Returns null when the drag data does not hold a TreeListNode.
			return data.GetData(typeof(TreeListNode)) as TreeListNode;
		}

		private static KnowledgeBaseType GetParentTopic(TreeListNode parentNode)
		{
			KnowledgeBaseType parentTopic = null;

			// An untagged node yields null, which callers treat as a drop onto the root.
			if (parentNode.Tag != null)
			{
				if (parentNode.Tag is SolutionInfo)
				{
					parentTopic = (parentNode.Tag as SolutionInfo).KnowledgeBaseType;
				}

				if (parentNode.Tag is KnowledgeBaseType)
				{
					parentTopic = parentNode.Tag as KnowledgeBaseType;
				}
			}
			return parentTopic;
		}

		private void UpdateParent(TreeListNode node, KnowledgeBaseType parentTopic)
		{
			if (node != null)
			{
				//If the node is a solution
				if (node.Tag is SolutionInfo && parentTopic != null)
				{
					SolutionInfo solutionInfo = node.Tag as SolutionInfo;
					Solution solution = HelpDeskAddIn.Instance.SolutionsModule.GetSolution(solutionInfo.Id);
					solution.KnowledgeBaseType = parentTopic;
					SolutionsCommon.SaveSolution(solution);
				}

				//Otherwise the node is a topic
				else if (node.Tag is KnowledgeBaseType)
				{
					KnowledgeBaseType nodeTopic = node.Tag as KnowledgeBaseType;

					//Move the selected topic to under the mouse, if the mouse is over a topic
					//Otherwise move it out to the root
					if (parentTopic != null)
					{
						// Adding the topic to the target topic's children sets its new parent. A
						// null target moves it to the root by removing it from its current parent;
						// a topic that is already at the root has none.
						parentTopic.KnowledgeBaseTypes.Add(nodeTopic);
					}
					else if (nodeTopic.Parent != null)
					{
						nodeTopic.Parent.KnowledgeBaseTypes.Remove(nodeTopic);
					}

					// The topic is saved in both branches, even if it was already at the root and
					// nothing changed.
					SolutionsCommon.SaveTopic(nodeTopic);
				}
			}
		}

		/// <summary>
		/// The normal and selected image indices are both set, so the icon does not change when the
		/// node is focused.
		/// </summary>
		private void UpdateIconForSolutionNode(TreeListNode node, bool isPrivate)
		{
			if (isPrivate)
			{
				node.SelectImageIndex = SolutionsCommon.PrivateSolutionIconId;
				node.ImageIndex = SolutionsCommon.PrivateSolutionIconId;
			}
			else
			{
				node.SelectImageIndex = SolutionsCommon.PublicSolutionIconId;
				node.ImageIndex = SolutionsCommon.PublicSolutionIconId;
			}
		}
		#endregion

		internal void RefreshTree()
		{
			// Both caches are flagged so that PopulateTree rebuilds from current topic and
			// solution data rather than cached entries.
			HelpDeskAddIn.Instance.SolutionsModule.Events.DataCache.SetRefreshCacheFlag(CachedEntityType.KnowledgeBaseTypeEntityType);
			HelpDeskAddIn.Instance.SolutionsModule.Events.DataCache.SetRefreshCacheFlag(CachedEntityType.SolutionInfoEntityType);

			// The expansion state is captured before the rebuild and reapplied afterwards, so the
			// user's open branches survive a refresh.
			_treeListStateManager.ReadTreeListState();
			this.PopulateTree();
			_treeListStateManager.ApplyTreeListState();			
		}
				

		#region Auto-Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are only disposed on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
                }
			}
            
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer7 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			this.newTopicItem = new BrariVanToolStripMenuItem();
			this.newSolutionItem = new BrariVanToolStripMenuItem();
			this.openItem = new BrariVanToolStripMenuItem();
			this.deleteItem = new BrariVanToolStripMenuItem();
			this.printItem = new BrariVanToolStripMenuItem();
			this.refreshItem = new BrariVanToolStripMenuItem();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.solutionsTree = new BrariVanTreeList();
			this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeContextMenu = new BrariVanContextMenuStrip(this.components);
			this.setSolutionStateMenuItem = new BrariVanToolStripMenuItem();
			this.privateMenuItem = new BrariVanToolStripMenuItem();
			this.publicMenuItem = new BrariVanToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.solutionsImageList = new System.Windows.Forms.ImageList(this.components);
			this.solutionPreviewPane = new PreviewPane();
			this.solutionReportRenderer = new ReportRenderer();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.solutionsTree)).BeginInit();
			this.treeContextMenu.SuspendLayout();
			base.SuspendLayout();
			// 
			// newTopicItem
			// 
			this.newTopicItem.Name = "newTopicItem";
			this.newTopicItem.Size = new System.Drawing.Size(162, 22);
			this.newTopicItem.Text = "newTopic";
			// 
			// newSolutionItem
			// 
			this.newSolutionItem.Name = "newSolutionItem";
			this.newSolutionItem.Size = new System.Drawing.Size(162, 22);
			this.newSolutionItem.Text = "newSolution";
			// 
			// openItem
			// 
			this.openItem.Name = "openItem";
			this.openItem.Size = new System.Drawing.Size(162, 22);
			this.openItem.Text = "open";
			// 
			// deleteItem
			// 
			this.deleteItem.Name = "deleteItem";
			this.deleteItem.Size = new System.Drawing.Size(162, 22);
			this.deleteItem.Text = "deleteItem";
			// 
			// printItem
			// 
			this.printItem.Name = "printItem";
			this.printItem.Size = new System.Drawing.Size(162, 22);
			this.printItem.Text = "printItem";
			// 
			// refreshItem
			// 
			this.refreshItem.Name = "refreshItem";
			this.refreshItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.refreshItem.Size = new System.Drawing.Size(162, 22);
			this.refreshItem.Text = "Refresh";
			this.refreshItem.Click += new System.EventHandler(this.refreshItem_Click);
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.solutionsTree);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.solutionPreviewPane);
			this.splitContainer.Panel2Collapsed = true;
			this.splitContainer.Size = new System.Drawing.Size(828, 604);
			this.splitContainer.SplitterDistance = 484;
			this.splitContainer.TabIndex = 0;
			// 
			// solutionsTree
			// 
			this.solutionsTree.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
			this.solutionsTree.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.solutionsTree.Appearance.FocusedCell.Options.UseBackColor = true;
			this.solutionsTree.Appearance.FocusedCell.Options.UseForeColor = true;
			this.solutionsTree.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
			this.solutionsTree.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.solutionsTree.Appearance.FocusedRow.Options.UseBackColor = true;
			this.solutionsTree.Appearance.FocusedRow.Options.UseForeColor = true;
			this.solutionsTree.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.solutionsTree.Appearance.SelectedRow.ForeColor = System.Drawing.SystemColors.MenuText;
			this.solutionsTree.Appearance.SelectedRow.Options.UseBackColor = true;
			this.solutionsTree.Appearance.SelectedRow.Options.UseForeColor = true;
			this.solutionsTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn});
			this.solutionsTree.ContextMenuStrip = this.treeContextMenu;
			this.solutionsTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.solutionsTree.KeyFieldName = "";
			this.solutionsTree.Location = new System.Drawing.Point(0, 0);
			this.solutionsTree.Name = "solutionsTree";
			this.solutionsTree.OptionsBehavior.AutoFocusNewNode = true;
			this.solutionsTree.OptionsBehavior.DragNodes = true;
			this.solutionsTree.OptionsBehavior.Editable = false;
			this.solutionsTree.OptionsBehavior.ImmediateEditor = false;
			this.solutionsTree.OptionsView.ShowColumns = false;
			this.solutionsTree.OptionsView.ShowHorzLines = false;
			this.solutionsTree.OptionsView.ShowIndicator = false;
			this.solutionsTree.OptionsView.ShowVertLines = false;
			this.solutionsTree.SelectImageList = this.solutionsImageList;
			this.solutionsTree.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.solutionsTree.Size = new System.Drawing.Size(828, 604);
			this.solutionsTree.StateImageList = this.solutionsImageList;
			this.solutionsTree.TabIndex = 0;
			this.solutionsTree.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.solutionsTree_CalcNodeDragImageIndex);
			this.solutionsTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseClick);
			this.solutionsTree.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.solutionsTree_AfterCollapse);
			this.solutionsTree.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.solutionsTree_AfterExpand);
			this.solutionsTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.solutionTree_FocusedNodeChanged);
			this.solutionsTree.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.solutionsTree_BeforeCollapse);
			this.solutionsTree.DoubleClick += new System.EventHandler(this.solutionsTree_DoubleClick);
			this.solutionsTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.solutionsTree_DragDrop);
			this.solutionsTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.solutionsTree_KeyDown);
			// 
			// nameColumn
			// 
			this.nameColumn.FieldName = "Name";
			this.nameColumn.ImageIndex = 0;
			this.nameColumn.MinWidth = 81;
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			this.nameColumn.Visible = true;
			this.nameColumn.VisibleIndex = 0;
			this.nameColumn.Width = 129;
			// 
			// treeContextMenu
			// 
			this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTopicItem,
            this.newSolutionItem,
            this.openItem,
            this.deleteItem,
            this.printItem,
            this.setSolutionStateMenuItem,
            this.toolStripSeparator1,
            this.refreshItem});
			metadataLinkableContainer1.ComponentName = null;
			metadataLinkableContainer1.Id = -1;
			metadataLinkableContainer1.ThisComponent = this.newTopicItem;
			metadataLinkableContainer2.ComponentName = null;
			metadataLinkableContainer2.Id = -1;
			metadataLinkableContainer2.ThisComponent = this.newSolutionItem;
			metadataLinkableContainer3.ComponentName = null;
			metadataLinkableContainer3.Id = -1;
			metadataLinkableContainer3.ThisComponent = this.openItem;
			metadataLinkableContainer4.ComponentName = null;
			metadataLinkableContainer4.Id = -1;
			metadataLinkableContainer4.ThisComponent = this.deleteItem;
			metadataLinkableContainer5.ComponentName = null;
			metadataLinkableContainer5.Id = -1;
			metadataLinkableContainer5.ThisComponent = this.printItem;
			metadataLinkableContainer6.ComponentName = null;
			metadataLinkableContainer6.Id = -1;
			metadataLinkableContainer6.ThisComponent = this.setSolutionStateMenuItem;
			metadataLinkableContainer7.ComponentName = null;
			metadataLinkableContainer7.Id = -1;
			metadataLinkableContainer7.ThisComponent = this.refreshItem;
			this.treeContextMenu.MetadataIds.Add(metadataLinkableContainer1);
			this.treeContextMenu.MetadataIds.Add(metadataLinkableContainer2);
			this.treeContextMenu.MetadataIds.Add(metadataLinkableContainer3);
			this.treeContextMenu.MetadataIds.Add(metadataLinkableContainer4);
			this.treeContextMenu.MetadataIds.Add(metadataLinkableContainer5);
			this.treeContextMenu.MetadataIds.Add(metadataLinkableContainer6);
			this.treeContextMenu.MetadataIds.Add(metadataLinkableContainer7);
			this.treeContextMenu.Name = "treeContextMenu";
			this.treeContextMenu.Size = new System.Drawing.Size(163, 164);
			// 
			// setSolutionStateMenuItem
			// 
			this.setSolutionStateMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.privateMenuItem,
            this.publicMenuItem});
			this.setSolutionStateMenuItem.Name = "setSolutionsMenuItem";
			this.setSolutionStateMenuItem.Size = new System.Drawing.Size(162, 22);
			this.setSolutionStateMenuItem.Text = "Set Solution State to";
			// 
			// privateMenuItem
			// 
			this.privateMenuItem.Name = "privateMenuItem";
			this.privateMenuItem.Size = new System.Drawing.Size(152, 22);
			this.privateMenuItem.Text = "Private";
			// 
			// publicMenuItem
			// 
			this.publicMenuItem.Name = "publicMenuItem";
			this.publicMenuItem.Size = new System.Drawing.Size(152, 22);
			this.publicMenuItem.Text = "Public";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
			// 
			// solutionsImageList
			// 
			this.solutionsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.solutionsImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.solutionsImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// solutionPreviewPane
			// 
			this.solutionPreviewPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.solutionPreviewPane.Grid = null;
			this.solutionPreviewPane.Location = new System.Drawing.Point(0, 0);
			this.solutionPreviewPane.Name = "solutionPreviewPane";
			this.solutionPreviewPane.PreviewDelay = 500;
			this.solutionPreviewPane.Renderer = this.solutionReportRenderer;
			this.solutionPreviewPane.Size = new System.Drawing.Size(150, 46);
			this.solutionPreviewPane.TabIndex = 0;
			// 
			// solutionReportRenderer
			// 
			this.solutionReportRenderer.Source = null;
			// 
			// SolutionsBrowsePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Name = "SolutionsBrowsePanel";
			this.Size = new System.Drawing.Size(828, 604);
			this.ConsolidateMetadataIds();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.solutionsTree)).EndInit();
			this.treeContextMenu.ResumeLayout(false);
			base.ResumeLayout(false);

		}
		#endregion
		#endregion



	}
}
