/*
 * Shows one column of nine links, each opening the template dialog for one work order notification
 * event, for either the user or the technician recipient. The constructor and GetDescriptor both
 * fold the recipient type to Technician or User and pick the panel name and title from it, so a
 * descriptor and the panel built for the same input agree. The folded value is kept in
 * _recipientType and handed, with the hosting form, to whichever HelpDeskCommon dialog a link
 * opens. Licence checks in the constructor hide some due date links, and Save and Cancel do
 * nothing.
 */
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Administration console panel that lists the work order notification templates of one kind
    /// of recipient (the requestor, or the technicians) as links, each opening its template
    /// dialog.
    /// </summary>
    public class RecipientsNotificationTemplatesPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants
        /// <summary>
        /// Node titles: the same labels as the requestor and technician tabs of the lifecycle
        /// policy notifications dialog.
        /// </summary>
        private const int UserPanelTitleMetadataId = 6001;
        private const int TechnicianPanelTitleMetadataId = 6002;
        /// <summary>
        /// The Created link shows the title of its template dialog, which differs per recipient.
        /// </summary>
        private const int CreatedForUserLinkMetadataId = 3205;
        private const int CreatedForTechnicianLinkMetadataId = 6888;
        private const int PanelHelpContextId = 1014;
        /// <summary>
        /// Used by both the constructor and GetDescriptor, so renaming one changes the descriptor
        /// name and IConfigurationPanel.Name together.
        /// </summary>
        private const string UserPanelName = "UserNotificationTemplatesPanel";
        private const string TechnicianPanelName = "TechnicianNotificationTemplatesPanel";
        #endregion

        #region Fields
        /// <summary>
        /// Always Technician or User once set, because the constructor passes its argument through
        /// ToTemplateRecipientType; every link handler forwards it unchanged.
        /// </summary>
        private readonly RecipientType _recipientType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLinkLabel createdLinkLabel;
        private BrariVanLinkLabel modifiedLinkLabel;
        private BrariVanLinkLabel statusModifiedLinkLabel;
        private BrariVanLinkLabel expectedCompletionPendingDueLinkLabel;
        private BrariVanLinkLabel expectedCompletionOverdueLinkLabel;
        private BrariVanLinkLabel policyPendingDueLinkLabel;
        private BrariVanLinkLabel policyOverdueLinkLabel;
        private BrariVanLinkLabel completedLinkLabel;
        private BrariVanLinkLabel manualNotificationsLinkLabel;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        #endregion

        #region Constructor
        /// <summary>
        /// The template dialogs know two kinds of recipient, users and technicians; the requestor
        /// is the work order's user, so anything but Technician opens the user templates.
        /// </summary>
        public RecipientsNotificationTemplatesPanel(RecipientType recipientType)
        {
            // Must run first: it creates the link labels touched below and sets Name to the class
            // name, which the next lines overwrite with the per-recipient name.
            InitializeComponent();
            // Example: User stays User, Technician stays Technician, and any other value also
            // becomes User.
            _recipientType = ToTemplateRecipientType(recipientType);
            bool isTechnician = _recipientType == RecipientType.Technician;
            // The name matches the descriptor's panel name, which is returned as
            // IConfigurationPanel.Name.
            this.Name = isTechnician ? TechnicianPanelName : UserPanelName;
            this.SmallIcon = Properties.Resources.workordernottemp_16;
            this.LargeImage = Properties.Resources.workordernottemp_48x48;
            this.HelpContextId = PanelHelpContextId;
            this.Title = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(isTechnician ? TechnicianPanelTitleMetadataId : UserPanelTitleMetadataId);
            // InitializeComponent registers metadata for the other eight links but not this one,
            // so its id is set only here: 6888 for technicians, 3205 otherwise.
            this.SetMetadataId(this.createdLinkLabel, isTechnician ? CreatedForTechnicianLinkMetadataId : CreatedForUserLinkMetadataId);

            // Runs after InitializeComponent because it sets Visible on link labels that method
            // creates.
            ApplyLicense();
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Descriptor of the panel for one recipient; the factory reads the recipient type back
        /// from Tag when it creates the panel.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor(RecipientType recipientType)
        {
            // The folding is used only to choose the name and title id, which match what the
            // constructor picks for the same input.
            bool isTechnician = ToTemplateRecipientType(recipientType) == RecipientType.Technician;
            ConfigurationPanelDescriptor descriptor = new ConfigurationPanelDescriptor(
                HelpDeskConfigurationPanelFactory.Instance,
                isTechnician ? TechnicianPanelName : UserPanelName,
                isTechnician ? TechnicianPanelTitleMetadataId : UserPanelTitleMetadataId,
                Properties.Resources.workordernottemp_16);
            // Tag keeps the value as passed, not the folded one; the constructor folds it again,
            // so either form builds the same panel.
            descriptor.Tag = recipientType;
            return descriptor;
        }

        private static RecipientType ToTemplateRecipientType(RecipientType recipientType)
        {
            // Only Technician is kept; every other value, User included, maps to User.
            return recipientType == RecipientType.Technician ? RecipientType.Technician : RecipientType.User;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// The due date templates follow the SLA licence and the expected completion alarm its own
        /// item, as on the lifecycle policy notifications tabs.
        /// </summary>
        private void ApplyLicense()
        {
            // Each line queries TDE.Licensing on its own; both response rule links depend on the
            // same Sla item.
            policyPendingDueLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.Sla);
            policyOverdueLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.Sla);
            // Only the pending due expected completion link is gated here; the expected completion
            // overdue link stays visible whatever the licence.
            expectedCompletionPendingDueLinkLabel.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.EventPolicyPendingOverdue);
        }
        #endregion

        #region Events

        /// <summary>
        /// Each handler opens one fixed dialog, passing the hosting form as owner and the folded
        /// recipient type, so the user and technician panels call the same dialog with different
        /// recipient types.
        /// </summary>
        private void OnCreatedLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowCreateWorkOrderNotificationTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnModifiedLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowWorkOrderModifiedNotificationTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnStatusModifiedLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowWorkOrderStatusModifiedNotificationTemplatDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnExpectedCompletionPendingDueLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowExpectedCompletionPendingDueTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnExpectedCompletionOverdueLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowExpectedCompletionOverdueTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnPolicyPendingDueLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowPolicyPendingDueTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnPolicyOverdueLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowPolicyOverdueTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnCompletedLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowCompletedTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        private void OnManualNotificationsLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDeskCommon.ShowManualNotificationsTemplateDialog(this.ParentBrariVanForm, _recipientType);
        }

        #endregion

        #region IConfigurationPanel Implementation

        /// <summary>
        /// Returns Control.Name, which the constructor sets to UserPanelName or TechnicianPanelName
        /// rather than the designer name.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return this.Name; }
        }

        /// <summary>
        /// Nothing to roll back: each template dialog saves or discards its own changes.
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// No field of this panel changes after construction, so there is nothing to write.
        /// </summary>
        public void Save()
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// components holds tableLayoutOrganizer1; the table and link labels are child controls and
        /// go with base.Dispose.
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
        /// Lays the links out top to bottom in a one-column table, rows 0 to 8, wires each
        /// LinkClicked to its handler, and registers metadata ids for every link except
        /// createdLinkLabel before calling ConsolidateMetadataIds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf modifiedLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf statusModifiedLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf expectedCompletionPendingDueLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf expectedCompletionOverdueLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf policyPendingDueLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf policyOverdueLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf completedLinkLabelMetadata = new MetadataLeaf();
            MetadataLeaf manualNotificationsLinkLabelMetadata = new MetadataLeaf();
            this.createdLinkLabel = new BrariVanLinkLabel();
            this.modifiedLinkLabel = new BrariVanLinkLabel();
            this.statusModifiedLinkLabel = new BrariVanLinkLabel();
            this.expectedCompletionPendingDueLinkLabel = new BrariVanLinkLabel();
            this.expectedCompletionOverdueLinkLabel = new BrariVanLinkLabel();
            this.policyPendingDueLinkLabel = new BrariVanLinkLabel();
            this.policyOverdueLinkLabel = new BrariVanLinkLabel();
            this.completedLinkLabel = new BrariVanLinkLabel();
            this.manualNotificationsLinkLabel = new BrariVanLinkLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // createdLinkLabel
            // 
            this.createdLinkLabel.AutoSize = true;
            this.createdLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createdLinkLabel.Location = new System.Drawing.Point(5, 5);
            this.createdLinkLabel.Margin = new System.Windows.Forms.Padding(5, 5, 10, 0);
            this.createdLinkLabel.Name = "createdLinkLabel";
            this.createdLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.createdLinkLabel.TabIndex = 0;
            this.createdLinkLabel.TabStop = true;
            this.createdLinkLabel.Text = "Request Created";
            this.createdLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCreatedLinkClicked);
            // 
            // modifiedLinkLabel
            // 
            this.modifiedLinkLabel.AutoSize = true;
            this.modifiedLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modifiedLinkLabel.Location = new System.Drawing.Point(5, 21);
            this.modifiedLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.modifiedLinkLabel.Name = "modifiedLinkLabel";
            this.modifiedLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.modifiedLinkLabel.TabIndex = 1;
            this.modifiedLinkLabel.TabStop = true;
            this.modifiedLinkLabel.Text = "Request Modified";
            this.modifiedLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnModifiedLinkClicked);
            // 
            // statusModifiedLinkLabel
            // 
            this.statusModifiedLinkLabel.AutoSize = true;
            this.statusModifiedLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusModifiedLinkLabel.Location = new System.Drawing.Point(5, 37);
            this.statusModifiedLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.statusModifiedLinkLabel.Name = "statusModifiedLinkLabel";
            this.statusModifiedLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.statusModifiedLinkLabel.TabIndex = 2;
            this.statusModifiedLinkLabel.TabStop = true;
            this.statusModifiedLinkLabel.Text = "Request Status Changed";
            this.statusModifiedLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnStatusModifiedLinkClicked);
            // 
            // expectedCompletionPendingDueLinkLabel
            // 
            this.expectedCompletionPendingDueLinkLabel.AutoSize = true;
            this.expectedCompletionPendingDueLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expectedCompletionPendingDueLinkLabel.Location = new System.Drawing.Point(5, 53);
            this.expectedCompletionPendingDueLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.expectedCompletionPendingDueLinkLabel.Name = "expectedCompletionPendingDueLinkLabel";
            this.expectedCompletionPendingDueLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.expectedCompletionPendingDueLinkLabel.TabIndex = 3;
            this.expectedCompletionPendingDueLinkLabel.TabStop = true;
            this.expectedCompletionPendingDueLinkLabel.Text = "Expected Completion Pending Due";
            this.expectedCompletionPendingDueLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnExpectedCompletionPendingDueLinkClicked);
            // 
            // expectedCompletionOverdueLinkLabel
            // 
            this.expectedCompletionOverdueLinkLabel.AutoSize = true;
            this.expectedCompletionOverdueLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expectedCompletionOverdueLinkLabel.Location = new System.Drawing.Point(5, 69);
            this.expectedCompletionOverdueLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.expectedCompletionOverdueLinkLabel.Name = "expectedCompletionOverdueLinkLabel";
            this.expectedCompletionOverdueLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.expectedCompletionOverdueLinkLabel.TabIndex = 4;
            this.expectedCompletionOverdueLinkLabel.TabStop = true;
            this.expectedCompletionOverdueLinkLabel.Text = "Expected Completion Overdue";
            this.expectedCompletionOverdueLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnExpectedCompletionOverdueLinkClicked);
            // 
            // policyPendingDueLinkLabel
            // 
            this.policyPendingDueLinkLabel.AutoSize = true;
            this.policyPendingDueLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyPendingDueLinkLabel.Location = new System.Drawing.Point(5, 85);
            this.policyPendingDueLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.policyPendingDueLinkLabel.Name = "policyPendingDueLinkLabel";
            this.policyPendingDueLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.policyPendingDueLinkLabel.TabIndex = 5;
            this.policyPendingDueLinkLabel.TabStop = true;
            this.policyPendingDueLinkLabel.Text = "Response Rule Pending Due";
            this.policyPendingDueLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnPolicyPendingDueLinkClicked);
            // 
            // policyOverdueLinkLabel
            // 
            this.policyOverdueLinkLabel.AutoSize = true;
            this.policyOverdueLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyOverdueLinkLabel.Location = new System.Drawing.Point(5, 101);
            this.policyOverdueLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.policyOverdueLinkLabel.Name = "policyOverdueLinkLabel";
            this.policyOverdueLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.policyOverdueLinkLabel.TabIndex = 6;
            this.policyOverdueLinkLabel.TabStop = true;
            this.policyOverdueLinkLabel.Text = "Response Rule Overdue";
            this.policyOverdueLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnPolicyOverdueLinkClicked);
            // 
            // completedLinkLabel
            // 
            this.completedLinkLabel.AutoSize = true;
            this.completedLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.completedLinkLabel.Location = new System.Drawing.Point(5, 117);
            this.completedLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.completedLinkLabel.Name = "completedLinkLabel";
            this.completedLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.completedLinkLabel.TabIndex = 7;
            this.completedLinkLabel.TabStop = true;
            this.completedLinkLabel.Text = "Request Completed";
            this.completedLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCompletedLinkClicked);
            // 
            // manualNotificationsLinkLabel
            // 
            this.manualNotificationsLinkLabel.AutoSize = true;
            this.manualNotificationsLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualNotificationsLinkLabel.Location = new System.Drawing.Point(5, 133);
            this.manualNotificationsLinkLabel.Margin = new System.Windows.Forms.Padding(5, 3, 10, 0);
            this.manualNotificationsLinkLabel.Name = "manualNotificationsLinkLabel";
            this.manualNotificationsLinkLabel.Size = new System.Drawing.Size(266, 13);
            this.manualNotificationsLinkLabel.TabIndex = 8;
            this.manualNotificationsLinkLabel.TabStop = true;
            this.manualNotificationsLinkLabel.Text = "Manual Notifications";
            this.manualNotificationsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnManualNotificationsLinkClicked);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.createdLinkLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.modifiedLinkLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.statusModifiedLinkLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.expectedCompletionPendingDueLinkLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.expectedCompletionOverdueLinkLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.policyPendingDueLinkLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.policyOverdueLinkLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.completedLinkLabel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.manualNotificationsLinkLabel, 0, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(316, 159);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // RecipientsNotificationTemplatesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 159);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            modifiedLinkLabelMetadata.ComponentName = "modifiedLinkLabel";
            modifiedLinkLabelMetadata.Id = 3211;
            modifiedLinkLabelMetadata.ThisComponent = this.modifiedLinkLabel;
            statusModifiedLinkLabelMetadata.ComponentName = "statusModifiedLinkLabel";
            statusModifiedLinkLabelMetadata.Id = 3212;
            statusModifiedLinkLabelMetadata.ThisComponent = this.statusModifiedLinkLabel;
            expectedCompletionPendingDueLinkLabelMetadata.ComponentName = "expectedCompletionPendingDueLinkLabel";
            expectedCompletionPendingDueLinkLabelMetadata.Id = 3206;
            expectedCompletionPendingDueLinkLabelMetadata.ThisComponent = this.expectedCompletionPendingDueLinkLabel;
            expectedCompletionOverdueLinkLabelMetadata.ComponentName = "expectedCompletionOverdueLinkLabel";
            expectedCompletionOverdueLinkLabelMetadata.Id = 3209;
            expectedCompletionOverdueLinkLabelMetadata.ThisComponent = this.expectedCompletionOverdueLinkLabel;
            policyPendingDueLinkLabelMetadata.ComponentName = "policyPendingDueLinkLabel";
            policyPendingDueLinkLabelMetadata.Id = 3207;
            policyPendingDueLinkLabelMetadata.ThisComponent = this.policyPendingDueLinkLabel;
            policyOverdueLinkLabelMetadata.ComponentName = "policyOverdueLinkLabel";
            policyOverdueLinkLabelMetadata.Id = 3210;
            policyOverdueLinkLabelMetadata.ThisComponent = this.policyOverdueLinkLabel;
            completedLinkLabelMetadata.ComponentName = "completedLinkLabel";
            completedLinkLabelMetadata.Id = 3208;
            completedLinkLabelMetadata.ThisComponent = this.completedLinkLabel;
            manualNotificationsLinkLabelMetadata.ComponentName = "manualNotificationsLinkLabel";
            manualNotificationsLinkLabelMetadata.Id = 3213;
            manualNotificationsLinkLabelMetadata.ThisComponent = this.manualNotificationsLinkLabel;
            this.MetadataIds.Add(modifiedLinkLabelMetadata);
            this.MetadataIds.Add(statusModifiedLinkLabelMetadata);
            this.MetadataIds.Add(expectedCompletionPendingDueLinkLabelMetadata);
            this.MetadataIds.Add(expectedCompletionOverdueLinkLabelMetadata);
            this.MetadataIds.Add(policyPendingDueLinkLabelMetadata);
            this.MetadataIds.Add(policyOverdueLinkLabelMetadata);
            this.MetadataIds.Add(completedLinkLabelMetadata);
            this.MetadataIds.Add(manualNotificationsLinkLabelMetadata);
            this.Name = "RecipientsNotificationTemplatesPanel";
            this.Size = new System.Drawing.Size(316, 159);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
