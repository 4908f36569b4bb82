using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Core.Licensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class WorkOrderTypesPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Private Const Fields

        /// <summary>
        /// The values match the tree levels: 0 type, 1 subtype, 2 category.
        /// </summary>
        private enum WorkOrderAdditionType
        {
            Type = 0,
            SubType = 1,
            Category = 2
        };

        private const int NoSelection = -1;

        private const int TypeLevel = 0;
        private const int SubTypeLevel = 1;
        private const int CategoryLevel = 2;

        private const string FormattedNameColumnCaption = "Name";
        private const string UnformattedNameColumnCaption = "Unformatted Name";

        private const int FormattedNameColumnAbsoluteIndex = 0;
        private const int UnformattedNameColumnAbsoluteIndex = 1;

        private const int FormattedNameColumnVisibleIndex = 0;
        private const int UnformattedNameColumnVisibleIndex = -1;

        private const int ZeroRefinements = 0;
        private const int FirstSelectedNodeIndex = 0;
        private const int NoChildNodes = 0;
        
        private const int DeleteMessageMetaDataId = 2814;
        private const int DeleteCaptionMetaDataId = 2813;

        private const int MoveMessageMetaDataId = 2816;
        private const int MoveCaptionMetaDataId = 2815;

        #endregion // Private Const Fields

        #region Private Metadata Const Fields

        private const int PanelHelpContextId = 1073;
        private const int AddMetaDataId = 2033;
        private const int EditMetaDataId = 2034;
        private const int DeleteMetaDataId = 2035;
        private const int ExpandAllMetaDataId = 2808;
        private const int CollapseAllMetaDataId = 2809;
        private const int AddTypeMetaDataId = 2810;
        private const int AddSubTypeMetaDataId = 2811;
        private const int AddCategoryMetaDataId = 2812;
        private const int PrintMetaDataId = 9107;
        private const int WorkOrderTypesPanelTitleMetaDataId = 2740;
        private const int RefreshMetaDataId = 396;
        private const int TypeFormatStringMetaDataId = 2088;
        private const int SubTypeFormatStringMetaDataId = 2089;
        private const int CategoryFormatStringMetaDataId = 2090;

        #endregion // Private Metadata Const Fields

        #region Private Fields

        // The DBSession used to load data
        private DBSession _dbSession;

        // The parent form containing this panel
        private BrariVanForm _parentForm;

        // The collection of WorkOrderTypes we're dealing with
        private WorkOrderTypeCollection _parentWorkOrderTypes;

        // The output string for the refinement types
        private string _formattedTypeString;
        private string _formattedSubTypeString;
        private string _formattedCategoryString;

        // Flag for when TieredTypes is licensed
        private bool _isTieredTypedLicensed;

        // Command observer to watch dynamic menus
        private CommandObserver _printWorkOrderTypesCommandObserver;

        // Commands needed to talk to the add-in
        private PrintWorkOrderTypesCommand _printWorkOrderTypesCommand;

        #endregion // Private Fields

        #region Public Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WorkOrderTypesPanel()
        {
            InitializeComponent();

            this.Name = "WorkOrderTypesPanel";

            _formattedTypeString = _isTieredTypedLicensed ? AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TypeFormatStringMetaDataId) : "{0}";
            _formattedSubTypeString = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(SubTypeFormatStringMetaDataId);
            _formattedCategoryString = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(CategoryFormatStringMetaDataId);            

            this.Title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(WorkOrderTypesPanelTitleMetaDataId);

            // Bind development-time metadata images
            this.LargeImage = Resources.WorkOrderTypes_48x48;
            this.SmallIcon = Resources.WorkOrderTypes_16x16;

            // Set help doc info
            this._helpContextId = PanelHelpContextId;

            // Wire event handlers
            this.treeList.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(treeList_GetNodeDisplayValue);
            // The owner is cleared so the strip also works as a stand-alone drop-down for the Add
            // button.
            this.externalContextMenuStrip.OwnerItem = null;

            // Create a DBSession used for persisting data
            _dbSession = DBSession.OpenNew(TDE.Credentials);

            // Apply metadata to context menu items, most of these items
            //  cannot be bound through the wrapper panel
            this.ApplyMetadataToContextMenuItems();
        }        

        #endregion // Public Constructors

        private void ApplyMetadataToContextMenuItems()
        {
            // Set metadata to context menu toolstrip items
            this.SetMetadataId(this.addToolStripMenuItem, AddMetaDataId);
            this.SetMetadataId(this.editToolStripMenuItem, EditMetaDataId);
            this.SetMetadataId(this.deleteToolStripMenuItem, DeleteMetaDataId);
            this.SetMetadataId(this.addTypeToolStripMenuItem, AddTypeMetaDataId);
            this.SetMetadataId(this.addSubTypeToolStripMenuItem, AddSubTypeMetaDataId);
            this.SetMetadataId(this.addCategoryToolStripMenuItem, AddCategoryMetaDataId);
            this.SetMetadataId(this.expandAllToolStripMenuItem, ExpandAllMetaDataId);
            this.SetMetadataId(this.collapseAllToolStripMenuItem, CollapseAllMetaDataId);
            this.SetMetadataId(this.refreshToolStripMenuItem, RefreshMetaDataId);
            this.SetMetadataId(this.printToolStripMenuItem, PrintMetaDataId);
        }

        #region Overrides

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // The cast gives null while the panel is not yet hosted in a form, and the metadata
            // binding is then skipped.
            _parentForm = (BrariVanForm)this.ParentForm;
            if (_parentForm == null)
            {
                return;
            }

            // because these items are now "embedded" in the context menu, not in a form,
            // manually "bind" them to the metadata again
            _parentForm.ApplyMetadata(this.addToolStripMenuItem, AddMetaDataId);
            _parentForm.ApplyMetadata(this.editToolStripMenuItem, EditMetaDataId);
            _parentForm.ApplyMetadata(this.deleteToolStripMenuItem, DeleteMetaDataId);
            _parentForm.ApplyMetadata(this.expandAllToolStripMenuItem, ExpandAllMetaDataId);
            _parentForm.ApplyMetadata(this.collapseAllToolStripMenuItem, CollapseAllMetaDataId);
            _parentForm.ApplyMetadata(this.addTypeToolStripMenuItem, AddTypeMetaDataId);
            _parentForm.ApplyMetadata(this.addSubTypeToolStripMenuItem, AddSubTypeMetaDataId);
            _parentForm.ApplyMetadata(this.addCategoryToolStripMenuItem, AddCategoryMetaDataId);                      

            // The license is read here, before BindPanelToData populates the tree, because
            // AddTreeNode uses the flag.
            _isTieredTypedLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.TieredTypes);

            // Root lines are drawn only when there is a hierarchy to show.
            this.treeList.OptionsView.ShowRoot = _isTieredTypedLicensed;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            SetUpCommands();           

            RefreshTreeList();
        }

        private void SetUpCommands()
        {
            _printWorkOrderTypesCommand = (PrintWorkOrderTypesCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["PrintWorkOrderTypes"];

            // The observer ties the print menu item's state to the command.
            _printWorkOrderTypesCommandObserver = new CommandObserver(_printWorkOrderTypesCommand);
            _printWorkOrderTypesCommandObserver.Add(printToolStripMenuItem);
        }

        #endregion // Overrides

        #region Events

        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            Point p = treeList.PointToClient(new Point(e.X, e.Y));

            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            
            TreeListNode targetNode = treeList.CalcHitInfo(p).Node;

            if (this.CanDropTreeNodeOnTarget(dragNode, targetNode))
            {                
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void treeList_DragDrop(
            object sender,
            DragEventArgs e)
        {
            Point p = treeList.PointToClient(new Point(e.X, e.Y));

            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            
            TreeListNode targetNode = treeList.CalcHitInfo(p).Node;

            // Both names shown in the prompt are the formatted display text, prefix included.
            if (this.IsMoveConfirmedByUser(dragNode.GetDisplayText((int)FormattedNameColumnAbsoluteIndex), targetNode.GetDisplayText((int)FormattedNameColumnAbsoluteIndex)))
            {
                // The tree is moved first, then the model is re-parented and saved.
                treeList.MoveNode(dragNode, targetNode);

                // The move has already been done by hand, so the effect is cleared so the drop is
                // not handled as a move again.
                e.Effect = DragDropEffects.None;

                this.UpdateWorkOrderTypesList(dragNode, targetNode, _parentWorkOrderTypes);
            }            
        }

        private void treeList_KeyDown(
            object sender,
            System.Windows.Forms.KeyEventArgs e)
        {
            // Enter and Delete are ignored unless a node with a model Id has focus.
            if ((treeList.FocusedNode == null) ||
                (treeList.FocusedNode.Tag == null))
            {
                return;
            }

            // Enter key for edit
            if (e.KeyCode == Keys.Enter)
            {
                this.Edit(sender);
            }
            // Delete key for delete
            else if (e.KeyCode == Keys.Delete)
            {
                this.Delete(sender);
            }
        }

        private void treeList_DoubleClick(
            object sender,
            EventArgs e)
        {
            this.Edit(sender);
        }

        #endregion // Events

        #region NodeDisplayValueFormatting

        /// <summary>
        /// Handler for getting the node's value, used for producing the formatted strings
        /// </summary>
        private void treeList_GetNodeDisplayValue(
            object sender,
            GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.AbsoluteIndex == FormattedNameColumnAbsoluteIndex)
            {
                // The visible text is rebuilt from the parent's level and the unformatted column
                // on every paint. Changing only column 1, or moving a node, therefore updates the
                // shown prefix with no further work.
                e.Value = this.GetFormattedNodeText(e.Node.ParentNode, e.Node.GetDisplayText(UnformattedNameColumnAbsoluteIndex));
            }
        }

        #endregion // NodeDisplayValueFormatting

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                HelpDeskConfigurationPanelFactory.Instance,
                "WorkOrderTypesPanel",
                WorkOrderTypesPanelTitleMetaDataId,
                Resources.WorkOrderTypes_16x16);
        }

        #region Private Methods

        #region GuiHandlers

        private void RefreshTreeList()
        {
            // Always reconnect the dbSession before performing DAL operations to
            //  ensure that the correct connection is being used.
            using (_dbSession = _dbSession.Connect())
            {
                // The full type list is reloaded, replacing any in-memory model changes not yet
                // saved.
                _parentWorkOrderTypes = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAllTypes(_dbSession);
                PopulateTreeList(this.treeList, this._parentWorkOrderTypes);
            }
        }

        private void PopulateTreeList(
            TreeList             treeList,
            IList<WorkOrderType> list)
        {
            // Freeze the treelist so the UI doesn't update while
            //  bulk refreshes occur and must unfreeze when adding
            //  is complete
            treeList.BeginUnboundLoad();

            // Clear all nodes and columns
            treeList.ClearNodes();
            // Columns are rebuilt on each refresh, so the absolute indexes 0 and 1 always hold the
            // formatted and unformatted name.
            treeList.Columns.Clear();

            // Setup the columns to be used in sorting
            // Column (0) is the formatted name
            treeList.Columns.Add();
            treeList.Columns[FormattedNameColumnAbsoluteIndex].Caption = WorkOrderTypesPanel.FormattedNameColumnCaption;
            treeList.Columns[FormattedNameColumnAbsoluteIndex].VisibleIndex = FormattedNameColumnVisibleIndex;
            // Column (1) is the unformatted name attribute to maintain integrity of the model's name
            treeList.Columns.Add();
            treeList.Columns[UnformattedNameColumnAbsoluteIndex].Caption = WorkOrderTypesPanel.UnformattedNameColumnCaption;
            // A visible index of -1 keeps the unformatted name out of view while still storing it.
            treeList.Columns[UnformattedNameColumnAbsoluteIndex].VisibleIndex = UnformattedNameColumnVisibleIndex;

            // Add all the work order types to the treelist
            foreach (WorkOrderType workOrderType in list)
            {
                AddTreeNode(treeList, null, workOrderType);
            }

            // Unfreeze the treelist
            treeList.EndUnboundLoad();
        }

        private string GetFormattedNodeText(
            TreeListNode parentNode,
            string       nodeName)
        {
            string formattedName;
            // Depth is taken from the parent rather than the node, so it also works for a node not
            // yet appended. No parent gives 0 (type), a root parent gives 1 (subtype), and a
            // parent at level 1 gives 2 (category). Anything deeper falls to the default and shows
            // the bare name.
            switch (parentNode == null ? 0 : parentNode.Level + 1)
            {
                case TypeLevel:
                    {
                        formattedName = string.Format(this._formattedTypeString, nodeName);
                        break;
                    }
                case SubTypeLevel:
                    {
                        formattedName = string.Format(this._formattedSubTypeString, nodeName);
                        break;
                    }
                case CategoryLevel:
                    {
                        formattedName = string.Format(this._formattedCategoryString, nodeName);
                        break;
                    }
                default:
                    {
                        formattedName = nodeName;
                        break;
                    }
            }

            return formattedName;
        }

        /// <summary>
        /// Adds a node to the treelist as a child of the supplied node, then iterates through the
        ///  model's children and populates the treelist as well
        /// </summary>
        private TreeListNode AddTreeNode(
            TreeList         treeList,
            TreeListNode     parentNode,
            WorkOrderType    workOrderType)
        {
            TreeListNode childNode = null;

            string formattedName = this.GetFormattedNodeText(parentNode, workOrderType.Name);

            // Add the node
            childNode = treeList.AppendNode(new object[] { formattedName }, parentNode);
            // The Id in Tag is the only link from a node back to its model object. Every lookup
            // matches on it.
            childNode.Tag = workOrderType.Id;
            // The second column needs to be the ungrouped version for comparison on a name edit
            childNode.SetValue(WorkOrderTypesPanel.UnformattedNameColumnAbsoluteIndex, workOrderType.Name);

            // Without the tiered license, refinements are neither shown nor walked, so only the
            // flat list of types appears.
            if (this._isTieredTypedLicensed &&
                workOrderType.Refinements.Count != ZeroRefinements)
            {
                childNode.HasChildren = true;
                // Children are appended collapsed, so a refresh shows only the type tier until the
                // user expands it.
                childNode.Expanded = false;

                foreach (WorkOrderType refinement in workOrderType.Refinements)
                {
                    AddTreeNode(treeList, childNode, refinement);
                }
            }

            return childNode;
        }

        #endregion // GuiHandlers

        #region Internal Methods

        /// <summary>
        /// Recurses through the supplied work order types and their refinements to find
        ///  the work order type whose ID matches the node that was clicked.
        /// </summary>
        private WorkOrderType GetWorkOrderTypeForNode(
            TreeListNode selectedNode,
            IList<WorkOrderType> list)
        {
            WorkOrderType workOrderTypeForNode = null;

            // Verify the selected node is not null
            if (selectedNode != null)
            {
                // Loop through the work order types passed in looking for one that has an ID
                //  that matches the selected node, then recursively look through the children of the
                //  work order type if not
                foreach (WorkOrderType currentWorkOrderType in list)
                {
                    // Tag is an object, so the Id is compared with Equals. The == operator would
                    // compare references.
                    if (currentWorkOrderType.Id.Equals(selectedNode.Tag))
                    {
                        workOrderTypeForNode = currentWorkOrderType;
                        break;
                    }
                    else if (currentWorkOrderType.Refinements.Count != ZeroRefinements)
                    {
                        // Do the recursive thing if necessary
                        workOrderTypeForNode = this.GetWorkOrderTypeForNode(selectedNode, currentWorkOrderType.Refinements);
                        // Stops at the first match at any depth. A null result means the Id was
                        // not found anywhere in this branch.
                        if (workOrderTypeForNode != null)
                        {
                            break;
                        }                        
                    }                    
                }
            }

            return workOrderTypeForNode;
        }

        /// <summary>
        /// Adds a new type/subtype/category relative to the current node
        /// </summary>
        private void AddWorkOrderType(
            TreeListNode          associatedNode,
            WorkOrderAdditionType additionType,
            IList<WorkOrderType> list)
        {
            WorkOrderType parentForNewWorkOrderType = null;
            TreeListNode parentNodeForNewWorkOrderType = null;            
            WorkOrderType workOrderTypeForNode = this.GetWorkOrderTypeForNode(associatedNode, list);            

            switch (additionType)
            {
                case WorkOrderAdditionType.SubType:
                    {
                        // On a subtype, the new subtype becomes a sibling. On a type, it becomes a
                        // child. On any other level both parents stay null, and the new item is
                        // added as a root type.
                        if (associatedNode.Level == TypeLevel + 1)
                        {
                            // If the node is within the sub-type level, then the new sub-type
                            //  gets the node's parent (Type) as its parent
                            parentForNewWorkOrderType = workOrderTypeForNode.Parent;
                            parentNodeForNewWorkOrderType = associatedNode.ParentNode;
                        }
                        else if (associatedNode.Level == TypeLevel)
                        {
                            // Since we want a new sub-type, then the current node (type) must be the parent
                            parentForNewWorkOrderType = workOrderTypeForNode;
                            parentNodeForNewWorkOrderType = associatedNode;
                        }

                        break;
                    }
                case WorkOrderAdditionType.Category:
                    {
                        // On a category, the new category becomes a sibling. On a subtype, it
                        // becomes a child. On a type both parents stay null, and the new item is
                        // added as a root type.
                        if (associatedNode.Level == CategoryLevel)
                        {
                            // If the node is within the category level, then the new category
                            //  gets the node's parent (sub-type) as its parent
                            parentForNewWorkOrderType = workOrderTypeForNode.Parent;
                            parentNodeForNewWorkOrderType = associatedNode.ParentNode;
                        }
                        else if (associatedNode.Level == SubTypeLevel)
                        {
                            // Since we want a new category, then the current node (sub-type) must be the parent
                            parentForNewWorkOrderType = workOrderTypeForNode;
                            parentNodeForNewWorkOrderType = associatedNode;
                        }

                        break;
                    }
                case WorkOrderAdditionType.Type:
                    {
                        break;
                    }
            }

            // Instantiate the new command, setting the parent if necessary
            WorkOrderType newWorkOrderType = this.GetNewWorkOrderType(parentForNewWorkOrderType);
            if (newWorkOrderType != null)
            {
                // The new item goes into the top-level list even when it has a parent. The
                // recursive lookup still finds it there first.
                list.Add(newWorkOrderType);

                TreeListNode nodeForNewWorkOrderType = AddTreeNode(treeList, parentNodeForNewWorkOrderType, newWorkOrderType);
                // Focus moves to the new node, so the next add or edit acts on it.
                treeList.SetFocusedNode(nodeForNewWorkOrderType);
            }
        }

        private WorkOrderType GetNewWorkOrderType(WorkOrderType parentWorkOrderType)
        {
            WorkOrderType newWorkOrderType;

            if (parentWorkOrderType != null)
            {
                // Always reconnect the dbSession before performing DAL operations to
                //  ensure that the correct connection is being used.
                using (_dbSession = _dbSession.Connect())
                {
                    // The parent and its whole subtree are taken out of this session while the
                    // new-item command runs. They are put back afterwards in the same shape.
                    this.DetachWorkOrderTypeFromSession(parentWorkOrderType, _dbSession);
                }
            }

            newWorkOrderType = null;

            NewWorkOrderTypeCommand newWorkOrderTypeCommand = new NewWorkOrderTypeCommand(HelpDeskAddIn.Instance.HelpDeskModule);
            newWorkOrderTypeCommand.Parent = parentWorkOrderType;
            newWorkOrderTypeCommand.Execute(this);

            if (newWorkOrderTypeCommand.NewEntity != null)
            {
                newWorkOrderType = newWorkOrderTypeCommand.NewEntity as WorkOrderType;
            }

            if (parentWorkOrderType != null)
            {
                // Always reconnect the dbSession before performing DAL operations to
                //  ensure that the correct connection is being used.
                using (_dbSession = _dbSession.Connect())
                {
                    // Reattaches exactly what was detached above, so this session keeps tracking
                    // the parent for later saves.
                    this.AttachWorkOrderTypeToSession(parentWorkOrderType, _dbSession);
                }
            }
            
            return newWorkOrderType;
        }

        /// <summary>
        /// Asks user for confirmation before deleting
        /// </summary>
        private bool IsDeleteConfirmedByUser(string nodeName)
        {
            DialogResult result = TDE.ShowDialog(
                string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DeleteMessageMetaDataId), nodeName), 
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DeleteCaptionMetaDataId), 
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Exclamation);

            return (result == DialogResult.Yes);
        }

        /// <summary>
        /// Asks user for confirmation before moving a node
        /// </summary>
        private bool IsMoveConfirmedByUser(string fromNodeName, string toNodeName)
        {
            DialogResult result = TDE.ShowDialog(
                string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(MoveMessageMetaDataId), fromNodeName, toNodeName), 
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(MoveCaptionMetaDataId),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation);

            return (result == DialogResult.Yes);
        }

        /// <summary>
        /// Re-parents the model (type/subtype/category) being moved to the work order type of the target node
        /// </summary>
        private void UpdateWorkOrderTypesList(
            TreeListNode         dragNode,
            TreeListNode         targetNode,
            IList<WorkOrderType> list)
        {            
            WorkOrderType dragWorkOrderType = this.GetWorkOrderTypeForNode(dragNode, list);
            if (dragWorkOrderType != null)
            {
                // Always reconnect the dbSession before performing DAL operations to
                //  ensure that the correct connection is being used.
                using (_dbSession = _dbSession.Connect())
                {
                    // Find the parent of the node being moved and remove it from that sub-collection
                    WorkOrderType dragParent = dragWorkOrderType.Parent;
                    WorkOrderType targetParent = this.GetWorkOrderTypeForNode(targetNode, list);

                    // Ensure the work order type being moved is in a valid state
                    this.AttachWorkOrderTypeToSession(dragWorkOrderType, _dbSession);

                    // Remove the work order type being moved from its current parent
                    if (dragParent != null &&
                        dragParent.Refinements.Contains(dragWorkOrderType))
                    {
                        this.AttachWorkOrderTypeToSession(dragParent, _dbSession);
                        dragParent.Refinements.Remove(dragWorkOrderType);
                    }

                    // Add the work oder type being moved to the target parent
                    if (targetParent != null &&
                        !targetParent.Refinements.Contains(dragWorkOrderType))
                    {
                        this.AttachWorkOrderTypeToSession(targetParent, _dbSession);
                        targetParent.Refinements.Add(dragWorkOrderType);
                    }

                    // One save commits both the removal and the addition.
                    _dbSession.SaveChanges();
                }                                
            }
        }

        /// <summary>
        /// Calculates the number of levels of children beneath the supplied node
        /// </summary>
        /// <param name="node">A treelist node</param>
        /// <returns>The number of levels</returns>
        private int GetChildLevelsForNode(TreeListNode node)
        {
            // Only checks children and grandchildren, so the result is 0, 1 or 2. That is enough
            // while the tree never goes past the category tier.
            int levels = 0;
            if (node.HasChildren)
            {
                levels++;
                foreach (TreeListNode currentNode in node.Nodes)
                {
                    if (currentNode.HasChildren)
                    {
                        levels++;
                        break;
                    }
                }
            }

            return levels;
        }

        private bool CanDropTreeNodeOnTarget(TreeListNode dragNode, TreeListNode targetNode)
        {
            // You cannot drop onto the same parent node the nodes comes from or a node with the same name as the node being dragged
            if ((targetNode == null) ||
                (dragNode.ParentNode == targetNode) ||
                (this.SameNameSiblingExistsOnTarget(dragNode, targetNode)))
            {
                return false;
            }

            // You can drop onto a node that, when it is appended onto, will not place a node past the
            //  third level
            int childLevels = this.GetChildLevelsForNode(dragNode);
            int targetNodeLevel = targetNode.Level;
            int totalLevel = childLevels + targetNodeLevel;

            // The depth of the deepest moved node must stay below 3 tiers. A leaf dropped on a
            // subtype gives 0 + 1 = 1 and is allowed, becoming a category. A subtype with
            // categories dropped on a type gives 1 + 0 = 1 and is allowed. A type with subtypes
            // and categories dropped on a type gives 2 + 0 = 2 and is refused. A leaf dropped on a
            // category gives 0 + 2 = 2 and is refused.
            return totalLevel < CategoryLevel;
        }

        private bool SameNameSiblingExistsOnTarget(TreeListNode dragNode, TreeListNode targetNode)
        {
            bool sameNameExists = false;

            if (targetNode.Nodes.Count > NoChildNodes)
            {
                foreach (TreeListNode currentTargetNodeSibling in targetNode.Nodes)
                {
                    // Value at index 1 contains the "unformatted" name
                    if (currentTargetNodeSibling.GetValue(UnformattedNameColumnAbsoluteIndex).ToString() == dragNode.GetValue(UnformattedNameColumnAbsoluteIndex).ToString())
                    {
                        sameNameExists = true;
                        break;
                    }
                }
            }

            return sameNameExists;
        }

        private void DetachWorkOrderTypeFromSession(WorkOrderType workOrderType, DBSession dbSession)
        {
            dbSession.Detach(workOrderType);

            if (workOrderType.Parent != null)
            {
                dbSession.Detach(workOrderType.Parent);
            }

            foreach (WorkOrderType refinement in workOrderType.Refinements)
            {
                this.DetachWorkOrderTypeFromSession(refinement, dbSession);
            }
        }
        
        private void AttachWorkOrderTypeToSession(WorkOrderType workOrderType, DBSession dbSession)
        {
            dbSession.Attach(workOrderType);

            if (workOrderType.Parent != null)
            {
                dbSession.Attach(workOrderType.Parent);
            }

            foreach (WorkOrderType refinement in workOrderType.Refinements)
            {
                this.AttachWorkOrderTypeToSession(refinement, dbSession);
            }
        }

        #endregion // Internal Methods

        #endregion // Private Methods

        #region IPanel Methods

        public void Add(object sender)
        {
            // The add choices open as a drop-down directly under the Add button.
            externalContextMenuStrip.Show(this.addButton, 0, this.addButton.Height);
        }

        public void Edit(object sender)
        {
            // Acts on the first selected node, not on the node under the pointer.
            TreeListNode selectedNode = this.treeList.Selection[FirstSelectedNodeIndex];

            // Get the work order type associated to the node clicked
            WorkOrderType workOrderType = this.GetWorkOrderTypeForNode(selectedNode, this._parentWorkOrderTypes);
            WorkOrderTypeInfo modifiedInfo = null;
            if (workOrderType != null)
            {
                // Instantiate the command
                OpenWorkOrderTypeCommand openWorkOrderTypeCommand = new OpenWorkOrderTypeCommand(HelpDeskAddIn.Instance.HelpDeskModule);

                // Detach the object from the session so that it can
                //  be edited / tracked seperately and won't mess up the dbSession
                this.DetachWorkOrderTypeFromSession(workOrderType, _dbSession);
                if (workOrderType.Parent != null)
                {
                    this.DetachWorkOrderTypeFromSession(workOrderType.Parent, _dbSession);
                }

                // Bind data and execute
                openWorkOrderTypeCommand.Data = workOrderType;
                openWorkOrderTypeCommand.Execute(this);

                // On the editing of a WorkOrderType, update the treelist node if the name changed
                modifiedInfo = openWorkOrderTypeCommand.ModifiedInfoObject;
                if (modifiedInfo != null)
                {
                    // Compares the unformatted names, since the display text carries the tier
                    // prefix.
                    string currentNodeName = selectedNode.GetDisplayText(WorkOrderTypesPanel.UnformattedNameColumnAbsoluteIndex);
                    string newNodeName = workOrderType.Name;
                    if (currentNodeName != newNodeName)
                    {
                        // Setting column 1 is enough, because the display handler rebuilds the
                        // formatted text from it.
                        selectedNode.SetValue(WorkOrderTypesPanel.UnformattedNameColumnAbsoluteIndex, newNodeName);
                    }
                }

                // Reattached whether or not the dialog changed anything, so this session can track
                // the item again.
                this.AttachWorkOrderTypeToSession(workOrderType, _dbSession);
                if (workOrderType.Parent != null)
                {
                    this.AttachWorkOrderTypeToSession(workOrderType.Parent, this._dbSession);
                }
            }
        }

        public void Delete(object sender)
        {
            TreeListNode selectedNode = this.treeList.Selection[FirstSelectedNodeIndex];          
            
            WorkOrderType workOrderType = this.GetWorkOrderTypeForNode(selectedNode, this._parentWorkOrderTypes);
            
            // The prompt is shown only when the node maps to a model item. The prompt text carries
            // the formatted name.
            if ((workOrderType != null) && (this.IsDeleteConfirmedByUser(selectedNode.GetDisplayText(FormattedNameColumnAbsoluteIndex))))
            {
                // Always reconnect the dbSession before performing DAL operations to
                //  ensure that the correct connection is being used.
                using (_dbSession = _dbSession.Connect())
                {
                    if (workOrderType.Parent != null)
                    {
                        // The item is removed from its parent's refinements and from the top-level
                        // list before the service deletes it. Neither collection keeps a stale
                        // reference.
                        workOrderType.Parent.Refinements.Remove(workOrderType);
                    }
                    this._parentWorkOrderTypes.Remove(workOrderType);

                    // Delete the work order type
                    HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteWorkOrderType(_dbSession, workOrderType);
                    _dbSession.SaveChanges();

                    //Notify listners and let them know to refresh if eneeded
                    WorkOrderTypeChangeEventArgs e = new WorkOrderTypeChangeEventArgs(workOrderType, 
                       EditableObjectChangeType.Delete);

                    // raise the work order type changed event so that listeners are notified of the change
                    HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChanged(this, e);

                    // The node is removed only after the save and the change event, so listeners
                    // see it while they react.
                    this.treeList.DeleteNode(selectedNode);
                }
            }
        }

        private void PrintTypeSubtypeCategoryListingReport()
        {
            CommandExecutionEventArgs e = new CommandExecutionEventArgs("PrintWorkOrderTypes");
            _printWorkOrderTypesCommand.Execute(this, e);
        }
        #endregion // IPanel Methods

        #region Context Menu

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Add(sender);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Edit(sender);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Delete(sender);
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.treeList.ExpandAll();
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.treeList.CollapseAll();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RefreshTreeList();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PrintTypeSubtypeCategoryListingReport();
        }

        private void addTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddWorkOrderType(this.treeList.Selection[0], WorkOrderAdditionType.Type, this._parentWorkOrderTypes);
        }

        private void addSubtypeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.treeList.Selection[0] != null)
            {
                AddWorkOrderType(this.treeList.Selection[0], WorkOrderAdditionType.SubType, this._parentWorkOrderTypes);
            }
        }

        private void addCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeList.Selection[0] != null)
            {
                AddWorkOrderType(this.treeList.Selection[0], WorkOrderAdditionType.Category, this._parentWorkOrderTypes);
            }
        }

        private void externalContextMenuStrip_Opening(
            object sender,
            System.ComponentModel.CancelEventArgs e)
        {            
            // -1 means nothing is selected. Only Add Type is then offered.
            int level = NoSelection;
            if (this.treeList.Selection[0] != null)
            {
                level = this.treeList.Selection[0].Level;
            }

            // Types can be added with nothing selected or from a type. Subtypes can be added from
            // a type or a subtype. Categories can be added from a subtype or a category. The extra
            // tiers appear only when licensed.
            this.addTypeToolStripMenuItem.Visible = ((level == NoSelection) ||
                                                     (level == TypeLevel));

            this.addSubTypeToolStripMenuItem.Visible = _isTieredTypedLicensed &&
                                                       ((level == TypeLevel) ||
                                                        (level == SubTypeLevel));

            this.addCategoryToolStripMenuItem.Visible = _isTieredTypedLicensed &&
                                                        ((level == SubTypeLevel) ||
                                                         (level == CategoryLevel));
        }

        #endregion // Context Menu

        #region Panel Pseudo Implementation

        // Implementing the IConfigurationPanel methods by deferring to base class 
        //  implementations of IPanel
        string IConfigurationPanel.Name { get { return base.Name; } }

        public void Cancel() { }
        public void Save() { }

        #endregion // Panel Pseudo Implementation

        #region IDisposable Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The session is closed only if it is still open. It may already have been closed by a
            // using block.
            if (_dbSession != null && _dbSession.IsOpen)
            {
                _dbSession.Close();
            }

            base.Dispose(disposing);
        }

        #endregion // IDisposable Methods
    }
}
