/*
 * Builds the help desk explorer's standard toolbar and routes each button or menu click to a named
 * command on the owning HelpDeskExplorer by calling Execute(null). The constructor builds the
 * controls first, then registers most items as observers of their commands, so state the explorer
 * pushes through ExplorerCommandObservers reaches them. Metadata ids are attached to the toolbar
 * items once, in InitializeComponent, and to the drop-down menu items later through the explorer's
 * form in ApplyMetadata. The public Dispose undoes the observer registrations and event
 * subscriptions before releasing the explorer reference and the designer container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;


namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Toolbar panel tied to one HelpDeskExplorer for its whole life; it holds no selection or
    /// work-order data of its own, and each action is looked up by command name in the explorer's
    /// ExplorerCommands dictionary at click time.
    /// </summary>
    internal class HelpDeskExplorerStandardToolStripPanel : BrariVanToolStripPanel
    {
        /// <summary>
        /// Source of ExplorerCommands, ExplorerCommandObservers and Form; every handler and
        /// SetUpCommands dereference it, so it must stay non-null until Dispose has removed the
        /// observers, after which it is set to null.
        /// </summary>
        private HelpDeskExplorer _helpDeskExplorer;

        /// <summary>
        /// Designer container disposed in Dispose(bool); notifyTechnicianContextMenuStrip is
        /// created with it.
        /// </summary>
        private IContainer components;
        private BrariVanToolStripSplitButton newToolStripSplitButton;
        private BrariVanToolStripButton openToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private BrariVanToolStripButton printToolStripButton;
        private BrariVanToolStripButton copyToolStripButton;
        private BrariVanToolStripButton deleteToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private BrariVanToolStripButton helpToolStripButton;
        private BrariVanToolStrip helpDeskToolStrip;
        private ToolStripSeparator toolStripSeparator3;
        private BrariVanToolStripButton emailRequestorToolStripButton;
        private BrariVanToolStripButton assignToIncidentToolStripButton;
        private BrariVanToolStripButton promoteAssignmentToolStripButton;
        private BrariVanToolStripMenuItem newIncidentToolStripMenuItem;
        private BrariVanToolStripMenuItem newAssignmentToolStripMenuItem;
        /// <summary>
        /// Despite the field name this is a drop-down button: no click handler is attached to it,
        /// so its actions come only from its two menu items, though it is still registered as a
        /// ChangeWorkOrderStatus observer.
        /// </summary>
        private BrariVanToolStripDropDownButton changeToolStripSplitButton;
        private BrariVanToolStripMenuItem changeTechnicianToolStripMenuItem;
        private BrariVanToolStripMenuItem changeStatusToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private BrariVanToolStripButton printReportToolStripButton;
        private ToolStripSeparator toolStripSeparator7;
        private BrariVanToolStripButton goToToolStripButton;
        /// <summary>
        /// Drop-down of notifyTechnicianToolStripButton holding the e-mail and SMS items; it is
        /// also exposed through NotifyTechnicianDropDown.
        /// </summary>
        private BrariVanContextMenuStrip notifyTechnicianContextMenuStrip;
        private BrariVanToolStripMenuItem emailTechnicianMenuItem;
        private BrariVanToolStripMenuItem smsTechnicianMenuItem;
        private BrariVanToolStripDropDownButton notifyTechnicianToolStripButton;

        /// <summary>
        /// InitializeComponent must run first because SetUpCommands passes the item fields to the
        /// observer lists and would otherwise register null references.
        /// </summary>
        internal HelpDeskExplorerStandardToolStripPanel(HelpDeskExplorer helpDeskExplorer)
        {
            this._helpDeskExplorer = helpDeskExplorer;

            //Init components before we let anything else happen.
            this.InitializeComponent();

            this.SetUpCommands(true);
            this.SetUpEventHandlers(true);
        }

        /// <summary>
        /// Adds or removes the same item-to-command pairs, so the two branches must be edited
        /// together or Dispose leaves stale observers in the explorer. NewWorkOrder and
        /// ChangeWorkOrderStatus each get two observers, the top-level control and its menu item.
        /// The print report, notify technician drop-down and help buttons are not registered here,
        /// so they receive nothing from any command. Each key is read with the dictionary indexer,
        /// so a name missing from the explorer's observer map makes this throw.
        /// </summary>
        private void SetUpCommands(bool doAdd)
        {
            if (doAdd)
            {
                _helpDeskExplorer.ExplorerCommandObservers["NewWorkOrder"].Add(this.newToolStripSplitButton);
                _helpDeskExplorer.ExplorerCommandObservers["NewWorkOrder"].Add(this.newIncidentToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["NewAssignment"].Add(this.newAssignmentToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["OpenWorkOrder"].Add(this.openToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["GoToWorkOrder"].Add(this.goToToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["DeleteWorkOrder"].Add(this.deleteToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["AssignTechnician"].Add(this.changeTechnicianToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["ChangeWorkOrderStatus"].Add(this.changeStatusToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["ChangeWorkOrderStatus"].Add(this.changeToolStripSplitButton);
                _helpDeskExplorer.ExplorerCommandObservers["PrintWorkOrder"].Add(this.printToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["CopyWorkOrder"].Add(this.copyToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["EmailRequestor"].Add(this.emailRequestorToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["NotifyTechnician"].Add(this.emailTechnicianMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["SMSTechnician"].Add(this.smsTechnicianMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["AssignToIncident"].Add(this.assignToIncidentToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["PromoteAssignment"].Add(this.promoteAssignmentToolStripButton);
            }
            else
            {
                _helpDeskExplorer.ExplorerCommandObservers["NewWorkOrder"].Remove(this.newToolStripSplitButton);
                _helpDeskExplorer.ExplorerCommandObservers["NewWorkOrder"].Remove(this.newIncidentToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["NewAssignment"].Remove(this.newAssignmentToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["OpenWorkOrder"].Remove(this.openToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["GoToWorkOrder"].Remove(this.goToToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["DeleteWorkOrder"].Remove(this.deleteToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["AssignTechnician"].Remove(this.changeTechnicianToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["ChangeWorkOrderStatus"].Remove(this.changeStatusToolStripMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["ChangeWorkOrderStatus"].Remove(this.changeToolStripSplitButton);
                _helpDeskExplorer.ExplorerCommandObservers["PrintWorkOrder"].Remove(this.printToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["CopyWorkOrder"].Remove(this.copyToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["EmailRequestor"].Remove(this.emailRequestorToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["NotifyTechnician"].Remove(this.emailTechnicianMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["SMSTechnician"].Remove(this.smsTechnicianMenuItem);
                _helpDeskExplorer.ExplorerCommandObservers["AssignToIncident"].Remove(this.assignToIncidentToolStripButton);
                _helpDeskExplorer.ExplorerCommandObservers["PromoteAssignment"].Remove(this.promoteAssignmentToolStripButton);
            }
        }

        /// <summary>
        /// Only detaches handlers: the subscriptions are made in InitializeComponent, so calling
        /// this with true does nothing, and the constructor's call has no effect.
        /// </summary>
        private void SetUpEventHandlers(bool doAdd)
        {
            if (!doAdd)
            {
                this.newToolStripSplitButton.ButtonClick -= new EventHandler(newToolStripSplitButton_ButtonClick);
                this.newIncidentToolStripMenuItem.Click -= new EventHandler(newIncidentToolStripMenuItem_Click);
                this.newAssignmentToolStripMenuItem.Click -= new EventHandler(newAssignmentToolStripMenuItem_Click);
                this.openToolStripButton.Click -= new EventHandler(openToolStripButton_Click);
                this.goToToolStripButton.Click -= new EventHandler(goToToolStripButton_Click);
                this.assignToIncidentToolStripButton.Click -= new EventHandler(assignToIncidentToolStripButton_Click);
                this.promoteAssignmentToolStripButton.Click -= new EventHandler(promoteAssignmentToolStripButton_Click);
                this.printToolStripButton.Click -= new EventHandler(printToolStripButton_Click);
                this.printReportToolStripButton.Click -= new EventHandler(printReportToolStripButton_Click);
                this.copyToolStripButton.Click -= new EventHandler(copyToolStripButton_Click);
                this.deleteToolStripButton.Click -= new EventHandler(deleteToolStripButton_Click);
                this.changeTechnicianToolStripMenuItem.Click -= new EventHandler(changeTechnicianToolStripMenuItem_Click);
                this.changeStatusToolStripMenuItem.Click -= new EventHandler(changeStatusToolStripMenuItem_Click);
                this.emailRequestorToolStripButton.Click -= new EventHandler(emailRequestorToolStripButton_Click);
                this.notifyTechnicianToolStripButton.Click -= new EventHandler(notifyTechnicianToolStripButton_Click);
                this.helpToolStripButton.Click -= new EventHandler(helpToolStripButton_Click);
            }
        }

        #region BrariVanPanel Overrides

        /// <summary>
        /// The IsMetadataApplied flag makes repeated calls do nothing after the first. Only the six
        /// drop-down menu items get their ids here, through the explorer's form; the top-level
        /// toolbar items got theirs from the metadata leaves built in InitializeComponent.
        /// </summary>
        protected override void ApplyMetadata()
        {
            if (!this.IsMetadataApplied)
            {
                this._helpDeskExplorer.Form.ApplyMetadata(this.newIncidentToolStripMenuItem, 1585);
                this._helpDeskExplorer.Form.ApplyMetadata(this.newAssignmentToolStripMenuItem, 1586);

                this._helpDeskExplorer.Form.ApplyMetadata(this.changeTechnicianToolStripMenuItem, 1886);
                this._helpDeskExplorer.Form.ApplyMetadata(this.changeStatusToolStripMenuItem, 1887);
                
                this._helpDeskExplorer.Form.ApplyMetadata(this.emailTechnicianMenuItem, 6709);
                this._helpDeskExplorer.Form.ApplyMetadata(this.smsTechnicianMenuItem, 6710);

                this.IsMetadataApplied = true;
            }
        }

        #endregion

        #region BrariVanToolStripPanel Overrides

        /// <summary>
        /// Returns the single strip built in InitializeComponent, the only control this panel adds
        /// to itself.
        /// </summary>
        public override BrariVanToolStrip ToolStrip
        {
            get { return this.helpDeskToolStrip; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// InitializeComponent sets DefaultItem to newIncidentToolStripMenuItem, so this fallback
        /// runs only if something later clears the default item.
        /// </summary>
        private void newToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            // Every command here is executed with a null argument. When a default item is set,
            // the split button raises that item's Click, which already runs the command.
            if (this.newToolStripSplitButton.DefaultItem == null)
            {
                _helpDeskExplorer.ExplorerCommands["NewWorkOrder"].Execute(null);
            }
        }

        private void newIncidentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["NewWorkOrder"].Execute(null);
        }

        private void newAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["NewAssignment"].Execute(null);
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["OpenWorkOrder"].Execute(null);
        }

        private void goToToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["GoToWorkOrder"].Execute(null);
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["PrintWorkOrder"].Execute(null);
        }

        /// <summary>
        /// Runs the SelectReport command, which has no observer registered by this panel, unlike
        /// the other buttons.
        /// </summary>
        private void printReportToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["SelectReport"].Execute(null);
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["CopyWorkOrder"].Execute(null);
        }

        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["DeleteWorkOrder"].Execute(null);
        }

        private void changeTechnicianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["AssignTechnician"].Execute(null);
        }

        private void changeStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["ChangeWorkOrderStatus"].Execute(null);
        }

        private void emailRequestorToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["EmailRequestor"].Execute(null);
        }

        /// <summary>
        /// Despite its name this handler is attached in InitializeComponent to
        /// emailTechnicianMenuItem.Click, not to the drop-down button, so the e-mail choice is what
        /// runs NotifyTechnician.
        /// </summary>
        private void notifyTechnicianToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["NotifyTechnician"].Execute(null);
        }

        /// <summary>
        /// SMS counterpart of the e-mail item; both sit in notifyTechnicianContextMenuStrip.
        /// </summary>
        private void smsTechnicianMenuItem_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["SMSTechnician"].Execute(null);
        }

        private void assignToIncidentToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["AssignToIncident"].Execute(null);
        }

        private void promoteAssignmentToolStripButton_Click(object sender, EventArgs e)
        {
            this._helpDeskExplorer.ExplorerCommands["PromoteAssignment"].Execute(null);
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            // The help context id comes from TDE.ActiveExplorer rather than from
            // _helpDeskExplorer, so it follows whichever explorer TDE reports as active.
            AdministrationAddIn.Instance.ShowApplicationHelpWindow(TDE.ActiveExplorer.HelpContextId);
        }

        #endregion

        /// <summary>
        /// Order matters: SetUpCommands(false) reads _helpDeskExplorer, so the field is cleared
        /// only after observers and handlers are removed, and base.Dispose comes last. This must
        /// run at most once, because a second call finds _helpDeskExplorer null and the observer
        /// removal dereferences it.
        /// </summary>
        public void Dispose()
        {
            this.CleanupPanelResources();

            this.SetUpCommands(false);
            this.SetUpEventHandlers(false);
            this._helpDeskExplorer = null;

            base.Dispose();
        }

        /// <summary>
        /// Gives outside code the notify technician drop-down so it can work with the same e-mail
        /// and SMS items this panel wires up.
        /// </summary>
        public BrariVanContextMenuStrip NotifyTechnicianDropDown
        {
            get { return this.notifyTechnicianContextMenuStrip; }
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then always defers
        /// to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar inside BeginInit and suspended layout so nothing lays out half-built.
        /// Each top-level item gets a metadata leaf that is added both to the strip's MetadataIds
        /// and to a container registered on the panel, and ConsolidateMetadataIds runs once all are
        /// added. Saved settings for the split button and the strip are loaded through their
        /// SettingsKey values before EndInit and the layout resume, so restored state is in place
        /// before the first layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            MetadataLinkableContainer emailTechnicianMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer smsTechnicianMetadata = new MetadataLinkableContainer();
            MetadataLeaf newMetadata = new MetadataLeaf();
            MetadataLeaf openMetadata = new MetadataLeaf();
            MetadataLeaf goToMetadata = new MetadataLeaf();
            MetadataLeaf assignToIncidentMetadata = new MetadataLeaf();
            MetadataLeaf promoteAssignmentMetadata = new MetadataLeaf();
            MetadataLeaf printMetadata = new MetadataLeaf();
            MetadataLeaf printReportMetadata = new MetadataLeaf();
            MetadataLeaf copyMetadata = new MetadataLeaf();
            MetadataLeaf deleteMetadata = new MetadataLeaf();
            MetadataLeaf changeMetadata = new MetadataLeaf();
            MetadataLeaf emailRequestorMetadata = new MetadataLeaf();
            MetadataLeaf notifyTechnicianMetadata = new MetadataLeaf();
            MetadataLeaf helpMetadata = new MetadataLeaf();
            MetadataContainer toolStripMetadata = new MetadataContainer();
            this.emailTechnicianMenuItem = new BrariVanToolStripMenuItem();
            this.smsTechnicianMenuItem = new BrariVanToolStripMenuItem();
            this.newToolStripSplitButton = new BrariVanToolStripSplitButton();
            this.newIncidentToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.newAssignmentToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.openToolStripButton = new BrariVanToolStripButton();
            this.goToToolStripButton = new BrariVanToolStripButton();
            this.assignToIncidentToolStripButton = new BrariVanToolStripButton();
            this.promoteAssignmentToolStripButton = new BrariVanToolStripButton();
            this.printToolStripButton = new BrariVanToolStripButton();
            this.printReportToolStripButton = new BrariVanToolStripButton();
            this.copyToolStripButton = new BrariVanToolStripButton();
            this.deleteToolStripButton = new BrariVanToolStripButton();
            this.changeToolStripSplitButton = new BrariVanToolStripDropDownButton();
            this.changeTechnicianToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.changeStatusToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.emailRequestorToolStripButton = new BrariVanToolStripButton();
            this.notifyTechnicianToolStripButton = new BrariVanToolStripDropDownButton();
            this.notifyTechnicianContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            this.helpToolStripButton = new BrariVanToolStripButton();
            this.helpDeskToolStrip = new BrariVanToolStrip();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.notifyTechnicianContextMenuStrip.SuspendLayout();
            ((ISupportInitialize)(this.helpDeskToolStrip)).BeginInit();
            this.helpDeskToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // emailTechnicianMenuItem
            // 
            this.emailTechnicianMenuItem.Image = Properties.Resources.Email;
            this.emailTechnicianMenuItem.Name = "emailTechnicianMenuItem";
            this.emailTechnicianMenuItem.Size = new Size(176, 22);
            this.emailTechnicianMenuItem.Text = "E-Mail";
            this.emailTechnicianMenuItem.Click += new EventHandler(this.notifyTechnicianToolStripButton_Click);
            // 
            // smsTechnicianMenuItem
            // 
            this.smsTechnicianMenuItem.Image = Properties.Resources.PDA_1;
            this.smsTechnicianMenuItem.Name = "smsTechnicianMenuItem";
            this.smsTechnicianMenuItem.Size = new Size(176, 22);
            this.smsTechnicianMenuItem.Text = "Text Message (SMS)";
            this.smsTechnicianMenuItem.Click += new EventHandler(this.smsTechnicianMenuItem_Click);
            // 
            // newToolStripSplitButton
            // 
            this.newToolStripSplitButton.DefaultItem = this.newIncidentToolStripMenuItem;
            this.newToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.newIncidentToolStripMenuItem,
            this.newAssignmentToolStripMenuItem});
            this.newToolStripSplitButton.Image = Properties.Resources.NewIncident;
            this.newToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            this.newToolStripSplitButton.Name = "newToolStripSplitButton";
            this.newToolStripSplitButton.SettingsKey = "HelpDeskExplorerStandardToolStripPanel.newToolStripSplitButton";
            this.newToolStripSplitButton.Size = new Size(77, 22);
            this.newToolStripSplitButton.Text = "Incident";
            this.newToolStripSplitButton.ButtonClick += new EventHandler(this.newToolStripSplitButton_ButtonClick);
            // 
            // newIncidentToolStripMenuItem
            // 
            this.newIncidentToolStripMenuItem.Image = Properties.Resources.NewIncident;
            this.newIncidentToolStripMenuItem.Name = "newIncidentToolStripMenuItem";
            this.newIncidentToolStripMenuItem.Size = new Size(131, 22);
            this.newIncidentToolStripMenuItem.Text = "Incident";
            this.newIncidentToolStripMenuItem.Click += new EventHandler(this.newIncidentToolStripMenuItem_Click);
            // 
            // newAssignmentToolStripMenuItem
            // 
            this.newAssignmentToolStripMenuItem.Image = Properties.Resources.AddAssignment;
            this.newAssignmentToolStripMenuItem.Name = "newAssignmentToolStripMenuItem";
            this.newAssignmentToolStripMenuItem.Size = new Size(131, 22);
            this.newAssignmentToolStripMenuItem.Text = "Assignment";
            this.newAssignmentToolStripMenuItem.Click += new EventHandler(this.newAssignmentToolStripMenuItem_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = Properties.Resources.Open_16x16;
            this.openToolStripButton.ImageTransparentColor = Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new Size(23, 22);
            this.openToolStripButton.Text = "Edit Work Order";
            this.openToolStripButton.Click += new EventHandler(this.openToolStripButton_Click);
            // 
            // goToToolStripButton
            // 
            this.goToToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.goToToolStripButton.Image = Properties.Resources.GoToWorkOrder;
            this.goToToolStripButton.ImageTransparentColor = Color.Magenta;
            this.goToToolStripButton.Name = "goToToolStripButton";
            this.goToToolStripButton.Size = new Size(23, 22);
            this.goToToolStripButton.Text = "Go to Work Order";
            this.goToToolStripButton.Version = 1;
            this.goToToolStripButton.Click += new EventHandler(this.goToToolStripButton_Click);
            // 
            // assignToIncidentToolStripButton
            // 
            this.assignToIncidentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.assignToIncidentToolStripButton.Image = Properties.Resources.assigntoincident_16_16x16;
            this.assignToIncidentToolStripButton.ImageTransparentColor = Color.Magenta;
            this.assignToIncidentToolStripButton.Name = "assignToIncidentToolStripButton";
            this.assignToIncidentToolStripButton.Size = new Size(23, 22);
            this.assignToIncidentToolStripButton.Text = "Assign to Incident";
            this.assignToIncidentToolStripButton.Click += new EventHandler(this.assignToIncidentToolStripButton_Click);
            // 
            // promoteAssignmentToolStripButton
            // 
            this.promoteAssignmentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.promoteAssignmentToolStripButton.Image = Properties.Resources.PromoteAssignment_16x16;
            this.promoteAssignmentToolStripButton.ImageTransparentColor = Color.Magenta;
            this.promoteAssignmentToolStripButton.Name = "promoteAssignmentToolStripButton";
            this.promoteAssignmentToolStripButton.Size = new Size(23, 22);
            this.promoteAssignmentToolStripButton.Text = "Promote Assignment";
            this.promoteAssignmentToolStripButton.Click += new EventHandler(this.promoteAssignmentToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = Properties.Resources.Printer;
            this.printToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new Size(23, 22);
            this.printToolStripButton.Text = "Print Work Order";
            this.printToolStripButton.Click += new EventHandler(this.printToolStripButton_Click);
            // 
            // printReportToolStripButton
            // 
            this.printReportToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.printReportToolStripButton.Image = Properties.Resources.printerreport_16;
            this.printReportToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printReportToolStripButton.Name = "printReportToolStripButton";
            this.printReportToolStripButton.Size = new Size(23, 22);
            this.printReportToolStripButton.Text = "Print Report";
            this.printReportToolStripButton.Click += new EventHandler(this.printReportToolStripButton_Click);
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = Properties.Resources.workorder_copy;
            this.copyToolStripButton.ImageTransparentColor = Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new Size(23, 22);
            this.copyToolStripButton.Text = "Copy Work Order";
            this.copyToolStripButton.Click += new EventHandler(this.copyToolStripButton_Click);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = Properties.Resources.delete;
            this.deleteToolStripButton.ImageTransparentColor = Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new Size(23, 22);
            this.deleteToolStripButton.Text = "Delete Work Order";
            this.deleteToolStripButton.Click += new EventHandler(this.deleteToolStripButton_Click);
            // 
            // changeToolStripSplitButton
            // 
            this.changeToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.changeToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.changeTechnicianToolStripMenuItem,
            this.changeStatusToolStripMenuItem});
            this.changeToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            this.changeToolStripSplitButton.Name = "changeToolStripSplitButton";
            this.changeToolStripSplitButton.Size = new Size(57, 22);
            this.changeToolStripSplitButton.Text = "Change";
            // 
            // changeTechnicianToolStripMenuItem
            // 
            this.changeTechnicianToolStripMenuItem.Image = Properties.Resources.changetechnician_16_16x16;
            this.changeTechnicianToolStripMenuItem.Name = "changeTechnicianToolStripMenuItem";
            this.changeTechnicianToolStripMenuItem.Size = new Size(152, 22);
            this.changeTechnicianToolStripMenuItem.Text = "Technician";
            this.changeTechnicianToolStripMenuItem.Click += new EventHandler(this.changeTechnicianToolStripMenuItem_Click);
            // 
            // changeStatusToolStripMenuItem
            // 
            this.changeStatusToolStripMenuItem.Image = Properties.Resources.changestatus_16_16x16;
            this.changeStatusToolStripMenuItem.Name = "changeStatusToolStripMenuItem";
            this.changeStatusToolStripMenuItem.Size = new Size(152, 22);
            this.changeStatusToolStripMenuItem.Text = "Status";
            this.changeStatusToolStripMenuItem.Click += new EventHandler(this.changeStatusToolStripMenuItem_Click);
            // 
            // emailRequestorToolStripButton
            // 
            this.emailRequestorToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.emailRequestorToolStripButton.Image = Properties.Resources.emailuser_16x16;
            this.emailRequestorToolStripButton.ImageTransparentColor = Color.Magenta;
            this.emailRequestorToolStripButton.Name = "emailRequestorToolStripButton";
            this.emailRequestorToolStripButton.Size = new Size(23, 22);
            this.emailRequestorToolStripButton.Text = "Email Requestor";
            this.emailRequestorToolStripButton.Click += new EventHandler(this.emailRequestorToolStripButton_Click);
            // 
            // notifyTechnicianToolStripButton
            // 
            this.notifyTechnicianToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.notifyTechnicianToolStripButton.DropDown = this.notifyTechnicianContextMenuStrip;
            this.notifyTechnicianToolStripButton.Image = Properties.Resources.emailtechnician_16_16x16;
            this.notifyTechnicianToolStripButton.ImageTransparentColor = Color.Magenta;
            this.notifyTechnicianToolStripButton.Name = "notifyTechnicianToolStripButton";
            this.notifyTechnicianToolStripButton.Size = new Size(29, 22);
            this.notifyTechnicianToolStripButton.Text = "Notify Technician";
            // 
            // notifyTechnicianContextMenuStrip
            // 
            this.notifyTechnicianContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.emailTechnicianMenuItem,
            this.smsTechnicianMenuItem});
            emailTechnicianMetadata.ComponentName = null;
            emailTechnicianMetadata.Id = -1;
            emailTechnicianMetadata.ThisComponent = this.emailTechnicianMenuItem;
            smsTechnicianMetadata.ComponentName = null;
            smsTechnicianMetadata.Id = -1;
            smsTechnicianMetadata.ThisComponent = this.smsTechnicianMenuItem;
            this.notifyTechnicianContextMenuStrip.MetadataIds.Add(emailTechnicianMetadata);
            this.notifyTechnicianContextMenuStrip.MetadataIds.Add(smsTechnicianMetadata);
            this.notifyTechnicianContextMenuStrip.Name = "notifyTechnicianContextMenuStrip";
            this.notifyTechnicianContextMenuStrip.OwnerItem = this.notifyTechnicianToolStripButton;
            this.notifyTechnicianContextMenuStrip.Size = new Size(177, 48);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = Properties.Resources.Help;
            this.helpToolStripButton.ImageTransparentColor = Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            this.helpToolStripButton.Click += new EventHandler(this.helpToolStripButton_Click);
            // 
            // helpDeskToolStrip
            // 
            this.helpDeskToolStrip.Dock = DockStyle.None;
            this.helpDeskToolStrip.Items.AddRange(new ToolStripItem[] {
            this.newToolStripSplitButton,
            this.openToolStripButton,
            this.toolStripSeparator7,
            this.goToToolStripButton,
            this.toolStripSeparator1,
            this.assignToIncidentToolStripButton,
            this.promoteAssignmentToolStripButton,
            this.toolStripSeparator5,
            this.printToolStripButton,
            this.printReportToolStripButton,
            this.copyToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator3,
            this.changeToolStripSplitButton,
            this.toolStripSeparator4,
            this.emailRequestorToolStripButton,
            this.notifyTechnicianToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton});
            this.helpDeskToolStrip.Location = new Point(0, 0);
            newMetadata.ComponentName = null;
            newMetadata.Id = -1;
            newMetadata.ThisComponent = this.newToolStripSplitButton;
            openMetadata.ComponentName = null;
            openMetadata.Id = 568;
            openMetadata.ThisComponent = this.openToolStripButton;
            goToMetadata.ComponentName = null;
            goToMetadata.Id = 6366;
            goToMetadata.ThisComponent = this.goToToolStripButton;
            assignToIncidentMetadata.ComponentName = null;
            assignToIncidentMetadata.Id = 1888;
            assignToIncidentMetadata.ThisComponent = this.assignToIncidentToolStripButton;
            promoteAssignmentMetadata.ComponentName = null;
            promoteAssignmentMetadata.Id = 5834;
            promoteAssignmentMetadata.ThisComponent = this.promoteAssignmentToolStripButton;
            printMetadata.ComponentName = null;
            printMetadata.Id = 569;
            printMetadata.ThisComponent = this.printToolStripButton;
            printReportMetadata.ComponentName = null;
            printReportMetadata.Id = 5026;
            printReportMetadata.ThisComponent = this.printReportToolStripButton;
            copyMetadata.ComponentName = null;
            copyMetadata.Id = 570;
            copyMetadata.ThisComponent = this.copyToolStripButton;
            deleteMetadata.ComponentName = null;
            deleteMetadata.Id = 571;
            deleteMetadata.ThisComponent = this.deleteToolStripButton;
            changeMetadata.ComponentName = null;
            changeMetadata.Id = 572;
            changeMetadata.ThisComponent = this.changeToolStripSplitButton;
            emailRequestorMetadata.ComponentName = null;
            emailRequestorMetadata.Id = 1891;
            emailRequestorMetadata.ThisComponent = this.emailRequestorToolStripButton;
            notifyTechnicianMetadata.ComponentName = null;
            notifyTechnicianMetadata.Id = 1892;
            notifyTechnicianMetadata.ThisComponent = this.notifyTechnicianToolStripButton;
            helpMetadata.ComponentName = null;
            helpMetadata.Id = 584;
            helpMetadata.ThisComponent = this.helpToolStripButton;
            this.helpDeskToolStrip.MetadataIds.Add(newMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(openMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(goToMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(assignToIncidentMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(promoteAssignmentMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(printMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(printReportMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(copyMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(deleteMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(changeMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(emailRequestorMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(notifyTechnicianMetadata);
            this.helpDeskToolStrip.MetadataIds.Add(helpMetadata);
            this.helpDeskToolStrip.Name = "helpDeskToolStrip";
            this.helpDeskToolStrip.SettingsKey = "HelpDeskToolbar.toolStripContainer.helpDeskToolStrip";
            this.helpDeskToolStrip.Size = new Size(470, 25);
            this.helpDeskToolStrip.TabIndex = 0;
            this.helpDeskToolStrip.Text = "Standard Toolbar";
            this.helpDeskToolStrip.ToolStripMetadataId = 535;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // HelpDeskExplorerStandardToolStripPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.helpDeskToolStrip);
            toolStripMetadata.ComponentName = "helpDeskToolStrip";
            toolStripMetadata.MetadataIds.Add(newMetadata);
            toolStripMetadata.MetadataIds.Add(openMetadata);
            toolStripMetadata.MetadataIds.Add(goToMetadata);
            toolStripMetadata.MetadataIds.Add(assignToIncidentMetadata);
            toolStripMetadata.MetadataIds.Add(promoteAssignmentMetadata);
            toolStripMetadata.MetadataIds.Add(printMetadata);
            toolStripMetadata.MetadataIds.Add(printReportMetadata);
            toolStripMetadata.MetadataIds.Add(copyMetadata);
            toolStripMetadata.MetadataIds.Add(deleteMetadata);
            toolStripMetadata.MetadataIds.Add(changeMetadata);
            toolStripMetadata.MetadataIds.Add(emailRequestorMetadata);
            toolStripMetadata.MetadataIds.Add(notifyTechnicianMetadata);
            toolStripMetadata.MetadataIds.Add(helpMetadata);
            toolStripMetadata.ThisComponent = this.helpDeskToolStrip;
            this.MetadataIds.Add(toolStripMetadata);
            this.Name = "HelpDeskExplorerStandardToolStripPanel";
            this.Size = new Size(807, 46);
            this.ConsolidateMetadataIds();
            ((IPersistComponentSettings)(this.newToolStripSplitButton)).LoadComponentSettings();
            this.notifyTechnicianContextMenuStrip.ResumeLayout(false);
            ((IPersistComponentSettings)(this.helpDeskToolStrip)).LoadComponentSettings();
            ((ISupportInitialize)(this.helpDeskToolStrip)).EndInit();
            this.helpDeskToolStrip.ResumeLayout(false);
            this.helpDeskToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
