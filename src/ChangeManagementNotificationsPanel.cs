/*
 * Builds a configuration panel of link labels that open the Change Management notification
 * template dialogs. Each link goes to a ChangeManagementCommon dialog, with the panel's parent
 * form as owner. The constructor builds the controls, hides the licence-gated ones, then attaches
 * click handlers, and OnHandleDestroyed detaches them. GetDescriptor lets the configuration
 * framework list the panel using the same title ID and small icon. The panel stores no edited
 * values, so Save and Cancel have nothing to commit or roll back.
 */
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Licensing;
using BrariVan.Core.BOM;
using Notification = BrariVan.Core.BOM.Notification;
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// UI For showing the configuration options for Change Management notifications
    /// </summary>
    public class ChangeManagementNotificationsPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants
        // set title and HelpContext
        const int PanelTitleMetaDataID = 5935;
        /// <summary>
        /// Assigned to HelpContextId in the constructor; PanelTitleMetaDataID serves both the
        /// localized title and the descriptor, keeping the list entry and the panel heading in
        /// step.
        /// </summary>
        const int PanelHelpContextId = 8075;
        #endregion

        #region Fields
        /// <summary>
        /// Owns tableLayoutOrganizer1, which is created with this container, so disposing it in
        /// Dispose also releases the organizer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanGroupBox reviewerGroupBox;
        private BrariVanGroupBox technicianAssignedGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BrariVanLinkLabel newRFCLinkLabel;
        private BrariVanLinkLabel informationProvidedLinkLabel;
        private BrariVanLinkLabel rfcCancelledLinkLabel;
        private BrariVanLinkLabel rfcOverdueLinkLabel;
        /// <summary>
        /// The reviewer and technician final-decision links share one licence item and one dialog,
        /// and differ only in the recipient type they pass.
        /// </summary>
        private BrariVanLinkLabel reviewerRFCFinalDecisionLinkLabel;
        /// <summary>
        /// ApplyLicense never touches this link, so licensing leaves it in its designer state.
        /// </summary>
        private BrariVanLinkLabel manualNotificationsLinkLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private BrariVanLinkLabel moreInfoRequestLinkLabel;
        private BrariVanLinkLabel technicianRFCFinalDecisonLinkLabel;
        private BrariVanLabel descriptiveTextLabel;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        #endregion

        #region Constructor
        public ChangeManagementNotificationsPanel() :
            base()
        {
            // Must run first: ApplyLicense and BindEvents dereference the controls created here
            // and would throw NullReferenceException if called before it.
            InitializeComponent();
            // Must equal the name string in GetDescriptor, because the IConfigurationPanel.Name
            // implementation returns this value.
            this.Name = "ChangeManagementNotificationsPanel";
            this.SmallIcon = Properties.Resources.workordernottemp_16;
            this.LargeImage = Properties.Resources.workordernottemp_48x48;
            this.HelpContextId = PanelHelpContextId;
            // The title is looked up through the add-in's localizer rather than taken from
            // designer text.
            this.Title = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(PanelTitleMetaDataID);

            //handle licensing side
            ApplyLicense();
            BindEvents();
        }
        #endregion // Constructor

        #region Static Methods

        /// <summary>
        /// Factory, name and icon match what the constructor sets, so the descriptor shown before
        /// the panel exists lines up with the panel that is built.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(ChangeManagementConfigurationPanelFactory.Instance, "ChangeManagementNotificationsPanel", PanelTitleMetaDataID,
                Properties.Resources.workordernottemp_16);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Hide/show particular options based on licensing
        /// </summary>
        private void ApplyLicense()
        {
            // Hiding a group box hides every link inside it, whatever the link's own licence
            // result below.
            reviewerGroupBox.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyReviewers);
            technicianAssignedGroupBox.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyTechnician);
            newRFCLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyActiveDecision);
            rfcCancelledLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyCancelledRequestForChange);
            rfcOverdueLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyOverdueRequestForChange);
            reviewerRFCFinalDecisionLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyFinalDecision);
            informationProvidedLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyInformationResponse);
            // Uses the same licence item as the reviewer final-decision link, so both show or hide
            // together.
            technicianRFCFinalDecisonLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyFinalDecision);
            moreInfoRequestLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyInformationRequest);
        }

        /// <summary>
        /// Every link label gets exactly one handler; only UnBindEvents removes them.
        /// </summary>
        private void BindEvents()
        {
            this.newRFCLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newRFCLinkLabel_LinkClicked);
            this.informationProvidedLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.informationProvidedLinkLabel_LinkClicked);
            this.rfcCancelledLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rfcCancelledLinkLabel_LinkClicked);
            this.rfcOverdueLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rfcOverdueLinkLabel_LinkClicked);
            this.reviewerRFCFinalDecisionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.reviewerRFCFinalDecisionLinkLabel_LinkClicked);
            this.manualNotificationsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.manualNotificationsLinkLabel_LinkClicked);
            this.moreInfoRequestLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.moreInfoRequestLinkLabel_LinkClicked);
            this.technicianRFCFinalDecisonLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.technicianRFCFinalDecisonLinkLabel_LinkClicked);
        }

        private void UnBindEvents()
        {
            // Removing with a new delegate instance works because delegate equality compares the
            // target and method, not the instance.
            this.newRFCLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newRFCLinkLabel_LinkClicked);
            this.informationProvidedLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.informationProvidedLinkLabel_LinkClicked);
            this.rfcCancelledLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rfcCancelledLinkLabel_LinkClicked);
            this.rfcOverdueLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rfcOverdueLinkLabel_LinkClicked);
            this.reviewerRFCFinalDecisionLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.reviewerRFCFinalDecisionLinkLabel_LinkClicked);
            this.manualNotificationsLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.manualNotificationsLinkLabel_LinkClicked);
            this.moreInfoRequestLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.moreInfoRequestLinkLabel_LinkClicked);
            this.technicianRFCFinalDecisonLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.technicianRFCFinalDecisonLinkLabel_LinkClicked);
        }

        /// <summary>
        /// Detaches the handlers bound in the constructor once the window handle is gone, after the
        /// base class has handled the event.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
 	         base.OnHandleDestroyed(e);
             UnBindEvents();
        }
        #endregion

        #region Events

        private void newRFCLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Every link handler passes ParentBrariVanForm so the dialog has the hosting form as
            // its owner.
            ChangeManagementCommon.ShowNewRequestForChangeTemplateDialog(this.ParentBrariVanForm);
        }

        private void informationProvidedLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChangeManagementCommon.ShowInformationProvidedTemplateDialog(this.ParentBrariVanForm);
        }

        private void rfcCancelledLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChangeManagementCommon.ShowCancelledRequestForChangeTemplateDialog(this.ParentBrariVanForm);
        }

        private void rfcOverdueLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChangeManagementCommon.ShowOverdueRequestForChangeTemplateDialog(this.ParentBrariVanForm);
        }

        private void reviewerRFCFinalDecisionLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Assigner selects the reviewer-side final-decision template; the technician link
            // opens the same dialog with Assignee.
            ChangeManagementCommon.ShowFinalDecisionTemplateDialog(this.ParentBrariVanForm, Notification.RecipientType.Assigner);
        }

        private void manualNotificationsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChangeManagementCommon.ShowManualNotificationsTemplateDialog(this.ParentBrariVanForm);
        }

        private void moreInfoRequestLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChangeManagementCommon.ShowInformationRequestTemplateDialog(this.ParentBrariVanForm);
        }

        private void technicianRFCFinalDecisonLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Same dialog as the reviewer final-decision link, but with the Assignee recipient
            // type.
            ChangeManagementCommon.ShowFinalDecisionTemplateDialog(this.ParentBrariVanForm, Notification.RecipientType.Assignee);
        }
        #endregion

        #region IConfigurationPanel Implementation

        /// <summary>
        /// Name is already the field we need, but it must be redeclared as part of interface
        /// </summary>
        string IConfigurationPanel.Name
        {
            // Explicit interface implementation that returns Control.Name, which the constructor
            // sets to the panel's fixed name.
            get { return this.Name; }
        }

        /// <summary>
        /// Each link commits its own changes through its dialog, so the panel has no pending edits
        /// to discard.
        /// </summary>
        public void Cancel()
        {
            
        }

        /// <summary>
        /// Nothing to persist at panel level; template changes are handled inside the dialogs the
        /// links open.
        /// </summary>
        public void Save()
        {
           
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components can be null only if InitializeComponent never ran; the guard prevents a
            // null dereference in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column outer table with the descriptive label in row 0, the reviewer
        /// group with six links in row 1 and the technician group with two links in row 2. Layout
        /// is suspended on every container while properties are set, then resumed inner-first to
        /// avoid repeated relayouts. Each control is paired with a MetadataLeaf holding its name
        /// and ID; the leaves are added to MetadataIds and combined by ConsolidateMetadataIds
        /// before layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf reviewerGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf newRFCLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf informationProvidedLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf rfcCancelledLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf rfcOverdueLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf reviewerRFCFinalDecisionLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf manualNotificationsLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf technicianAssignedGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf moreInfoRequestLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf technicianRFCFinalDecisonLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf descriptiveTextLabelMetadata = new MetadataLeaf();
            this.reviewerGroupBox = new BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.newRFCLinkLabel = new BrariVanLinkLabel();
            this.informationProvidedLinkLabel = new BrariVanLinkLabel();
            this.rfcCancelledLinkLabel = new BrariVanLinkLabel();
            this.rfcOverdueLinkLabel = new BrariVanLinkLabel();
            this.reviewerRFCFinalDecisionLinkLabel = new BrariVanLinkLabel();
            this.manualNotificationsLinkLabel = new BrariVanLinkLabel();
            this.technicianAssignedGroupBox = new BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.moreInfoRequestLinkLabel = new BrariVanLinkLabel();
            this.technicianRFCFinalDecisonLinkLabel = new BrariVanLinkLabel();
            this.descriptiveTextLabel = new BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.reviewerGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.technicianAssignedGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // reviewerGroupBox
            // 
            this.reviewerGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.reviewerGroupBox.AutoSize = true;
            this.reviewerGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reviewerGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.reviewerGroupBox.Location = new System.Drawing.Point(0, 23);
            this.reviewerGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.reviewerGroupBox.Name = "reviewerGroupBox";
            this.reviewerGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.reviewerGroupBox.Size = new System.Drawing.Size(296, 138);
            this.reviewerGroupBox.TabIndex = 1;
            this.reviewerGroupBox.TabStop = false;
            this.reviewerGroupBox.Text = "Reviewer";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.newRFCLinkLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.informationProvidedLinkLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.rfcCancelledLinkLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.rfcOverdueLinkLabel, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.reviewerRFCFinalDecisionLinkLabel, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.manualNotificationsLinkLabel, 0, 5);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 19);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(281, 101);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // newRFCLinkLabel
            // 
            this.newRFCLinkLabel.AutoSize = true;
            this.newRFCLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newRFCLinkLabel.Location = new System.Drawing.Point(5, 5);
            this.newRFCLinkLabel.Margin = new System.Windows.Forms.Padding(5, 5, 10, 0);
            this.newRFCLinkLabel.Name = "newRFCLinkLabel";
            this.newRFCLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.newRFCLinkLabel.TabIndex = 0;
            this.newRFCLinkLabel.TabStop = true;
            this.newRFCLinkLabel.Text = "New Request for Change";
            // 
            // informationProvidedLinkLabel
            // 
            this.informationProvidedLinkLabel.AutoSize = true;
            this.informationProvidedLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationProvidedLinkLabel.Location = new System.Drawing.Point(5, 21);
            this.informationProvidedLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.informationProvidedLinkLabel.Name = "informationProvidedLinkLabel";
            this.informationProvidedLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.informationProvidedLinkLabel.TabIndex = 1;
            this.informationProvidedLinkLabel.TabStop = true;
            this.informationProvidedLinkLabel.Text = "Information provided in responce to previous request";
            // 
            // rfcCancelledLinkLabel
            // 
            this.rfcCancelledLinkLabel.AutoSize = true;
            this.rfcCancelledLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rfcCancelledLinkLabel.Location = new System.Drawing.Point(5, 37);
            this.rfcCancelledLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.rfcCancelledLinkLabel.Name = "rfcCancelledLinkLabel";
            this.rfcCancelledLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.rfcCancelledLinkLabel.TabIndex = 2;
            this.rfcCancelledLinkLabel.TabStop = true;
            this.rfcCancelledLinkLabel.Text = "Request for Change Cancelled";
            // 
            // rfcOverdueLinkLabel
            // 
            this.rfcOverdueLinkLabel.AutoSize = true;
            this.rfcOverdueLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rfcOverdueLinkLabel.Location = new System.Drawing.Point(5, 53);
            this.rfcOverdueLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.rfcOverdueLinkLabel.Name = "rfcOverdueLinkLabel";
            this.rfcOverdueLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.rfcOverdueLinkLabel.TabIndex = 3;
            this.rfcOverdueLinkLabel.TabStop = true;
            this.rfcOverdueLinkLabel.Text = "Request for change Overdue";
            // 
            // reviewerRFCFinalDecisionLinkLabel
            // 
            this.reviewerRFCFinalDecisionLinkLabel.AutoSize = true;
            this.reviewerRFCFinalDecisionLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reviewerRFCFinalDecisionLinkLabel.Location = new System.Drawing.Point(5, 69);
            this.reviewerRFCFinalDecisionLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.reviewerRFCFinalDecisionLinkLabel.Name = "reviewerRFCFinalDecisionLinkLabel";
            this.reviewerRFCFinalDecisionLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.reviewerRFCFinalDecisionLinkLabel.TabIndex = 4;
            this.reviewerRFCFinalDecisionLinkLabel.TabStop = true;
            this.reviewerRFCFinalDecisionLinkLabel.Text = "Request for Change Final Decision";
            // 
            // manualNotificationsLinkLabel
            // 
            this.manualNotificationsLinkLabel.AutoSize = true;
            this.manualNotificationsLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualNotificationsLinkLabel.Location = new System.Drawing.Point(5, 85);
            this.manualNotificationsLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.manualNotificationsLinkLabel.Name = "manualNotificationsLinkLabel";
            this.manualNotificationsLinkLabel.Size = new System.Drawing.Size(266, 16);
            this.manualNotificationsLinkLabel.TabIndex = 5;
            this.manualNotificationsLinkLabel.TabStop = true;
            this.manualNotificationsLinkLabel.Text = "Manual Notifications";
            // 
            // technicianAssignedGroupBox
            // 
            this.technicianAssignedGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.technicianAssignedGroupBox.AutoSize = true;
            this.technicianAssignedGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.technicianAssignedGroupBox.Controls.Add(this.tableLayoutPanel3);
            this.technicianAssignedGroupBox.Location = new System.Drawing.Point(0, 171);
            this.technicianAssignedGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.technicianAssignedGroupBox.Name = "technicianAssignedGroupBox";
            this.technicianAssignedGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.technicianAssignedGroupBox.Size = new System.Drawing.Size(296, 81);
            this.technicianAssignedGroupBox.TabIndex = 2;
            this.technicianAssignedGroupBox.TabStop = false;
            this.technicianAssignedGroupBox.Text = "Technician Assigned";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.moreInfoRequestLinkLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.technicianRFCFinalDecisonLinkLabel, 0, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 19);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(281, 44);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // moreInfoRequestLinkLabel
            // 
            this.moreInfoRequestLinkLabel.AutoSize = true;
            this.moreInfoRequestLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moreInfoRequestLinkLabel.Location = new System.Drawing.Point(5, 5);
            this.moreInfoRequestLinkLabel.Margin = new System.Windows.Forms.Padding(5, 5, 10, 0);
            this.moreInfoRequestLinkLabel.Name = "moreInfoRequestLinkLabel";
            this.moreInfoRequestLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.moreInfoRequestLinkLabel.TabIndex = 0;
            this.moreInfoRequestLinkLabel.TabStop = true;
            this.moreInfoRequestLinkLabel.Text = "Request for more Information";
            // 
            // technicianRFCFinalDecisonLinkLabel
            // 
            this.technicianRFCFinalDecisonLinkLabel.AutoSize = true;
            this.technicianRFCFinalDecisonLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.technicianRFCFinalDecisonLinkLabel.Location = new System.Drawing.Point(5, 21);
            this.technicianRFCFinalDecisonLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 10);
            this.technicianRFCFinalDecisonLinkLabel.Name = "technicianRFCFinalDecisonLinkLabel";
            this.technicianRFCFinalDecisonLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.technicianRFCFinalDecisonLinkLabel.TabIndex = 1;
            this.technicianRFCFinalDecisonLinkLabel.TabStop = true;
            this.technicianRFCFinalDecisonLinkLabel.Text = "Request for Change Final Decision";
            // 
            // descriptiveTextLabel
            // 
            this.descriptiveTextLabel.AutoSize = true;
            this.descriptiveTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptiveTextLabel.IsRequired = false;
            this.descriptiveTextLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptiveTextLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptiveTextLabel.Name = "descriptiveTextLabel";
            this.descriptiveTextLabel.Size = new System.Drawing.Size(311, 13);
            this.descriptiveTextLabel.TabIndex = 0;
            this.descriptiveTextLabel.Text = "Descriptive Text ";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.reviewerGroupBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.technicianAssignedGroupBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.descriptiveTextLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(316, 257);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ChangeManagementNotificationsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 257);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            reviewerGroupBoxMetadata.ComponentName = "reviewerGroupBox";
            reviewerGroupBoxMetadata.Id = 5934;
            reviewerGroupBoxMetadata.ThisComponent = this.reviewerGroupBox;
            newRFCLinkLabelMetadata.ComponentName = "newRFCLinkLabel";
            newRFCLinkLabelMetadata.Id = 5933;
            newRFCLinkLabelMetadata.ThisComponent = this.newRFCLinkLabel;
            informationProvidedLinkLabelMetadata.ComponentName = "informationProvidedLinkLabel";
            informationProvidedLinkLabelMetadata.Id = 5932;
            informationProvidedLinkLabelMetadata.ThisComponent = this.informationProvidedLinkLabel;
            rfcCancelledLinkLabelMetadata.ComponentName = "rfcCancelledLinkLabel";
            rfcCancelledLinkLabelMetadata.Id = 5931;
            rfcCancelledLinkLabelMetadata.ThisComponent = this.rfcCancelledLinkLabel;
            rfcOverdueLinkLabelMetadata.ComponentName = "rfcOverdueLinkLabel";
            rfcOverdueLinkLabelMetadata.Id = 5930;
            rfcOverdueLinkLabelMetadata.ThisComponent = this.rfcOverdueLinkLabel;
            reviewerRFCFinalDecisionLinkLabelMetadata.ComponentName = "reviewerRFCFinalDecisionLinkLabel";
            reviewerRFCFinalDecisionLinkLabelMetadata.Id = 5929;
            reviewerRFCFinalDecisionLinkLabelMetadata.ThisComponent = this.reviewerRFCFinalDecisionLinkLabel;
            manualNotificationsLinkLabelMetadata.ComponentName = "manualNotificationsLinkLabel";
            manualNotificationsLinkLabelMetadata.Id = 5928;
            manualNotificationsLinkLabelMetadata.ThisComponent = this.manualNotificationsLinkLabel;
            technicianAssignedGroupBoxMetadata.ComponentName = "technicianAssignedGroupBox";
            technicianAssignedGroupBoxMetadata.Id = 5927;
            technicianAssignedGroupBoxMetadata.ThisComponent = this.technicianAssignedGroupBox;
            moreInfoRequestLinkLabelMetadata.ComponentName = "moreInfoRequestLinkLabel";
            moreInfoRequestLinkLabelMetadata.Id = 5926;
            moreInfoRequestLinkLabelMetadata.ThisComponent = this.moreInfoRequestLinkLabel;
            technicianRFCFinalDecisonLinkLabelMetadata.ComponentName = "technicianRFCFinalDecisonLinkLabel";
            technicianRFCFinalDecisonLinkLabelMetadata.Id = 5925;
            technicianRFCFinalDecisonLinkLabelMetadata.ThisComponent = this.technicianRFCFinalDecisonLinkLabel;
            descriptiveTextLabelMetadata.ComponentName = "descriptiveTextLabel";
            descriptiveTextLabelMetadata.Id = 5936;
            descriptiveTextLabelMetadata.ThisComponent = this.descriptiveTextLabel;
            this.MetadataIds.Add(reviewerGroupBoxMetadata);
            this.MetadataIds.Add(newRFCLinkLabelMetadata);
            this.MetadataIds.Add(informationProvidedLinkLabelMetadata);
            this.MetadataIds.Add(rfcCancelledLinkLabelMetadata);
            this.MetadataIds.Add(rfcOverdueLinkLabelMetadata);
            this.MetadataIds.Add(reviewerRFCFinalDecisionLinkLabelMetadata);
            this.MetadataIds.Add(manualNotificationsLinkLabelMetadata);
            this.MetadataIds.Add(technicianAssignedGroupBoxMetadata);
            this.MetadataIds.Add(moreInfoRequestLinkLabelMetadata);
            this.MetadataIds.Add(technicianRFCFinalDecisonLinkLabelMetadata);
            this.MetadataIds.Add(descriptiveTextLabelMetadata);
            this.Name = "ChangeManagementNotificationsPanel";
            this.Size = new System.Drawing.Size(316, 257);
            this.ConsolidateMetadataIds();
            this.reviewerGroupBox.ResumeLayout(false);
            this.reviewerGroupBox.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.technicianAssignedGroupBox.ResumeLayout(false);
            this.technicianAssignedGroupBox.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
