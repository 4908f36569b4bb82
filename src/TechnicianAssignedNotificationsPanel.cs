/*
 * Panel with two check boxes bound to a change management policy's technician notification flags,
 * one for requests for information and one for final decisions. Each check box has a Template
 * button that opens the matching template dialog. The constructor builds the controls, stores the
 * policy, then applies license items. The policy reaches the bindings only when BindPanelToData
 * assigns it to the binding source.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Licensing;
using TDE = BrariVan.Application.Framework.AOM.TDE;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class TechnicianAssignedNotificationsPanel : BrariVanPanel
    {
        /// <summary>
        /// Policy the check boxes edit; the bindings push Checked changes into its NotifyTechnician
        /// properties once it is the binding source's data source.
        /// </summary>
        private ChangeManagementPolicy _policy;

        #region Designer Variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox requestForInformationCheckBox;
        private BrariVanCheckBox finalDecisionCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton requestForInformationTemplateButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton finalDecisionTemplateButton;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        /// <summary>
        /// The designer gives it the ChangeManagementPolicy type as a schema so the bindings
        /// resolve; BindPanelToData replaces that with the real object.
        /// </summary>
        private BindingSource changeManagementPolicyBindingSource;
        private BrariVanLabel requestForInformationLabel;
        private BrariVanLabel finalDecisionLabel;
        private BrariVanLabel panelTextLabel;
        #endregion

        #region Internal gets/sets
        /// <summary>
        /// Setting this does not rebind; the binding source keeps the old object until
        /// BindPanelToData runs again.
        /// </summary>
        internal ChangeManagementPolicy Policy
        {
            get { return _policy; }
            set { _policy = value; }
        }
        #endregion

        public TechnicianAssignedNotificationsPanel(BrariVanForm parent, ChangeManagementPolicy clonePolicy)
            : base(parent)
        {
            // Must run before ApplyLicense, which passes the controls created here.
            InitializeComponent();
            _policy = clonePolicy;
            ApplyLicense();
        }

        protected override void BindPanelToData()
        {
            changeManagementPolicyBindingSource.DataSource = _policy;
        }

        private void OnRequestForMoreInformationTemplate(object sender, System.EventArgs e)
        {
            ChangeManagementCommon.ShowInformationRequestTemplateDialog(ParentBrariVanForm);
        }

        private void OnFinalDecisionTemplate(object sender, System.EventArgs e)
        {
            // Unlike the information request dialog, this dialog also takes a recipient type, here
            // Technician.
            ChangeManagementCommon.ShowFinalDecisionTemplateDialog(ParentBrariVanForm, RecipientType.Technician);
        }

        private void ApplyLicense()
        {
            // When TDE.IsRunning is false, no license items are applied and the controls keep
            // their designer state.
            if (!TDE.IsRunning)
            {
                return;
            }

            // Each row's check box and its template button share one license item: information
            // request for the first row, final decision for the second.
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyInformationRequest, tableLayoutPanel1, requestForInformationCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyInformationRequest, tableLayoutPanel1, requestForInformationTemplateButton);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyFinalDecision, tableLayoutPanel1, finalDecisionCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyFinalDecision, tableLayoutPanel1, finalDecisionTemplateButton);
        }

        #region Component Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the binding source and the table layout organizer that
                // InitializeComponent creates with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.requestForInformationCheckBox = new BrariVanCheckBox();
            this.requestForInformationTemplateButton = new BrariVanButton();
            this.finalDecisionCheckBox = new BrariVanCheckBox();
            this.finalDecisionTemplateButton = new BrariVanButton();
            this.requestForInformationLabel = new BrariVanLabel();
            this.finalDecisionLabel = new BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.panelTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.changeManagementPolicyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.changeManagementPolicyBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // requestForInformationCheckBox
            // 
            this.requestForInformationCheckBox.AutoSize = true;
            this.requestForInformationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "NotifyTechnicianOfRequestForInformation", true));
            this.requestForInformationCheckBox.Location = new System.Drawing.Point(0, 23);
            this.requestForInformationCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.requestForInformationCheckBox.Name = "requestForInformationCheckBox";
            this.requestForInformationCheckBox.Size = new System.Drawing.Size(15, 14);
            this.requestForInformationCheckBox.TabIndex = 0;
            this.requestForInformationCheckBox.UseVisualStyleBackColor = true;
            // 
            // changeManagementPolicyBindingSource
            // 
            this.changeManagementPolicyBindingSource.DataSource = typeof(Core.BOM.ChangeManagement.ChangeManagementPolicy);
            // 
            // finalDecisionCheckBox
            // 
            this.finalDecisionCheckBox.AutoSize = true;
            this.finalDecisionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "NotifyTechnicianOfFinalDecision", true));
            this.finalDecisionCheckBox.Location = new System.Drawing.Point(0, 89);
            this.finalDecisionCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.finalDecisionCheckBox.Name = "finalDecisionCheckBox";
            this.finalDecisionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.finalDecisionCheckBox.TabIndex = 2;
            this.finalDecisionCheckBox.UseVisualStyleBackColor = true;
            // 
            // requestForInformationTemplateButton
            // 
            this.requestForInformationTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.requestForInformationTemplateButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.requestForInformationTemplateButton, 2);
            this.requestForInformationTemplateButton.Location = new System.Drawing.Point(25, 51);
            this.requestForInformationTemplateButton.Margin = new System.Windows.Forms.Padding(25, 2, 5, 5);
            this.requestForInformationTemplateButton.Name = "requestForInformationTemplateButton";
            this.requestForInformationTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.requestForInformationTemplateButton.TabIndex = 1;
            this.requestForInformationTemplateButton.Text = "Template...";
            this.requestForInformationTemplateButton.UseVisualStyleBackColor = true;
            this.requestForInformationTemplateButton.Click += new System.EventHandler(this.OnRequestForMoreInformationTemplate);
            // 
            // finalDecisionTemplateButton
            // 
            this.finalDecisionTemplateButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.finalDecisionTemplateButton, 2);
            this.finalDecisionTemplateButton.Location = new System.Drawing.Point(25, 105);
            this.finalDecisionTemplateButton.Margin = new System.Windows.Forms.Padding(25, 2, 5, 0);
            this.finalDecisionTemplateButton.Name = "finalDecisionTemplateButton";
            this.finalDecisionTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.finalDecisionTemplateButton.TabIndex = 3;
            this.finalDecisionTemplateButton.Text = "Template...";
            this.finalDecisionTemplateButton.UseVisualStyleBackColor = true;
            this.finalDecisionTemplateButton.Click += new System.EventHandler(this.OnFinalDecisionTemplate);
            // 
            // requestForInformationLabel
            // 
            this.requestForInformationLabel.AutoSize = true;
            this.requestForInformationLabel.IsRequired = false;
            this.requestForInformationLabel.Location = new System.Drawing.Point(15, 23);
            this.requestForInformationLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.requestForInformationLabel.Name = "requestForInformationLabel";
            this.requestForInformationLabel.Size = new System.Drawing.Size(184, 26);
            this.requestForInformationLabel.TabIndex = 4;
            this.requestForInformationLabel.Text="Request for Information...Request for Information...";
            // 
            // finalDecisionLabel
            // 
            this.finalDecisionLabel.AutoSize = true;
            this.finalDecisionLabel.IsRequired = false;
            this.finalDecisionLabel.Location = new System.Drawing.Point(15, 89);
            this.finalDecisionLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.finalDecisionLabel.Name = "finalDecisionLabel";
            this.finalDecisionLabel.Size = new System.Drawing.Size(82, 13);
            this.finalDecisionLabel.TabIndex = 5;
            this.finalDecisionLabel.Text = "Final Decision...";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.requestForInformationCheckBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.finalDecisionCheckBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.requestForInformationTemplateButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.finalDecisionTemplateButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.requestForInformationLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.finalDecisionLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelTextLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(243, 138);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // panelTextLabel
            // 
            this.panelTextLabel.AutoSize=true;
            this.tableLayoutPanel1.SetColumnSpan(this.panelTextLabel, 2);
            this.panelTextLabel.IsRequired = false;
            this.panelTextLabel.Location = new System.Drawing.Point(0, 0);
            this.panelTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelTextLabel.Name="panelTextLabel";
            this.panelTextLabel.Size=new System.Drawing.Size(112, 13);
            this.panelTextLabel.TabIndex=6;
            this.panelTextLabel.Text="Select which events...";
            // 
            // TechnicianAssignedNotificationsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "requestForInformationCheckBox";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.requestForInformationCheckBox;
            metadataLeaf2.ComponentName = "finalDecisionCheckBox";
            metadataLeaf2.Id = -1;
            metadataLeaf2.ThisComponent = this.finalDecisionCheckBox;
            metadataLeaf3.ComponentName = "requestForInformationTemplateButton";
            metadataLeaf3.Id = 5922;
            metadataLeaf3.ThisComponent = this.requestForInformationTemplateButton;
            metadataLeaf4.ComponentName = "finalDecisionTemplateButton";
            metadataLeaf4.Id = 5924;
            metadataLeaf4.ThisComponent = this.finalDecisionTemplateButton;
            metadataLeaf5.ComponentName = "requestForInformationLabel";
            metadataLeaf5.Id = 5921;
            metadataLeaf5.ThisComponent = this.requestForInformationLabel;
            metadataLeaf6.ComponentName = "finalDecisionLabel";
            metadataLeaf6.Id = 5923;
            metadataLeaf6.ThisComponent = this.finalDecisionLabel;
            metadataLeaf7.ComponentName = "brariVanLabel1";
            metadataLeaf7.Id = 6338;
            metadataLeaf7.ThisComponent = this.panelTextLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.Name = "TechnicianAssignedNotificationsPanel";
            this.Size = new System.Drawing.Size(243, 138);
            ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.changeManagementPolicyBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
