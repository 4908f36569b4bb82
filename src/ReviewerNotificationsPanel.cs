/*
 * Binds five reviewer notification flags of a ChangeManagementPolicy to check boxes through a
 * BindingSource, with a template button under each. The constructor stores the policy it is given,
 * and BindPanelToData points the binding source at it, so ticking a box writes to that object. The
 * template buttons open ChangeManagementCommon dialogs owned by the parent form and never pass the
 * policy. ApplyLicense gates each check box and its button by one licence item, and does nothing
 * when TDE is not running.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Licensing;
using TDE = BrariVan.Application.Framework.AOM.TDE;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Panel that binds the reviewer notification flags of a change management policy to five
    /// check boxes, with a template button for each event.
    /// </summary>
    public class ReviewerNotificationsPanel : BrariVanPanel
    {
        /// <summary>
        /// Read by BindPanelToData only when that method runs; assigning Policy afterwards does not
        /// rebind the check boxes to the new object.
        /// </summary>
        private ChangeManagementPolicy _policy;

        #region Designer Variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// No text is set on the check boxes; each event's caption is the label in the column to
        /// its right.
        /// </summary>
        private BrariVanCheckBox activeDecisionCheckBox;
        private BrariVanCheckBox informationResponseCheckBox;
        private BrariVanCheckBox cancelledCheckBox;
        private BrariVanCheckBox overdueCheckBox;
        private BrariVanCheckBox finalDecisionCheckBox;
        /// <summary>
        /// Each button sits in the row below its check box and spans both columns, indented by a 25
        /// pixel left margin.
        /// </summary>
        private BrariVanButton activeDecisionTemplateButton;
        private BrariVanButton informationResponseTemplateButton;
        private BrariVanButton cancelledTemplateButton;
        private BrariVanButton overdueTemplateButton;
        private BrariVanButton finalDecisionTemplateButton;
        private BrariVanLabel activeDecisionLabel;
        private BrariVanLabel informationResponseLabel;
        private BrariVanLabel cancelledLabel;
        private BrariVanLabel overdueLabel;
        private BrariVanLabel finalDecisionLabel;
        private BrariVanLabel panelTextLabel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        /// <summary>
        /// Typed to ChangeManagementPolicy at design time so the five Checked bindings can name the
        /// NotifyReviewersOf properties (Active, InformationResponse, Cancelled, Overdue,
        /// FinalDecision) before a real policy is attached.
        /// </summary>
        private BindingSource changeManagementPolicyBindingSource;
        #endregion

        #region Internal gets/sets
        /// <summary>
        /// The policy clone that the check boxes edit; the dialog copies its reviewer flags back
        /// to the real policy on Accept.
        /// </summary>
        internal ChangeManagementPolicy Policy
        {
            get { return _policy; }
            set { _policy = value; }
        }
        #endregion

        /// <summary>
        /// No binding happens here; the check boxes show the policy's flags only after
        /// BindPanelToData runs.
        /// </summary>
        public ReviewerNotificationsPanel(BrariVanForm parent, ChangeManagementPolicy clonePolicy)
            : base(parent)
        {
            // Must come before ApplyLicense, which passes the controls created here.
            InitializeComponent();
            _policy = clonePolicy;
            ApplyLicense();
        }

        protected override void BindPanelToData()
        {
            // Replaces the design-time type source with the live policy so the check boxes read
            // and write its reviewer notify properties.
            changeManagementPolicyBindingSource.DataSource = _policy;
        }

        /// <summary>
        /// Takes only the parent form; which template opens is fixed per button and does not depend
        /// on _policy.
        /// </summary>
        private void OnActiveDecisionTemplate(object sender, System.EventArgs e)
        {
            ChangeManagementCommon.ShowNewRequestForChangeTemplateDialog(ParentBrariVanForm);
        }

        private void OnInformationResponseTemplate(object sender, System.EventArgs e)
        {
            ChangeManagementCommon.ShowInformationProvidedTemplateDialog(ParentBrariVanForm);
        }

        private void OnCancelledTemplate(object sender, System.EventArgs e)
        {
            ChangeManagementCommon.ShowCancelledRequestForChangeTemplateDialog(ParentBrariVanForm);
        }

        private void OnOverdueTemplate(object sender, System.EventArgs e)
        {
            ChangeManagementCommon.ShowOverdueRequestForChangeTemplateDialog(ParentBrariVanForm);
        }

        private void OnFinalDecisionTemplate(object sender, System.EventArgs e)
        {
            // Reviewers get the user variant of the final decision template, like the other
            // reviewer templates; the technician panel opens the technician variant.
            ChangeManagementCommon.ShowFinalDecisionTemplateDialog(ParentBrariVanForm, RecipientType.User);
        }

        private void ApplyLicense()
        {
            // Without a running TDE no licence item is checked, and every check box and button
            // stays as designed.
            if (!TDE.IsRunning)
            {
                return;
            }

            // Each licence item is applied twice, once to the check box and once to its template
            // button, with tableLayoutPanel1 as the container; the labels are not passed.
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyActiveDecision, tableLayoutPanel1, activeDecisionCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyActiveDecision, tableLayoutPanel1, activeDecisionTemplateButton);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyInformationResponse, tableLayoutPanel1, informationResponseCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyInformationResponse, tableLayoutPanel1, informationResponseTemplateButton);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyCancelledRequestForChange, tableLayoutPanel1, cancelledCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyCancelledRequestForChange, tableLayoutPanel1, cancelledTemplateButton);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyOverdueRequestForChange, tableLayoutPanel1, overdueCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.ChangeManagementPolicyOverdueRequestForChange, tableLayoutPanel1, overdueTemplateButton);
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
            // components holds the table layout organizer and the binding source, so both are
            // disposed here with the panel.
            if (disposing && (components != null))
            {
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.activeDecisionCheckBox = new BrariVanCheckBox();
            this.activeDecisionLabel = new BrariVanLabel();
            this.activeDecisionTemplateButton = new BrariVanButton();
            this.informationResponseCheckBox = new BrariVanCheckBox();
            this.informationResponseLabel = new BrariVanLabel();
            this.informationResponseTemplateButton = new BrariVanButton();
            this.cancelledCheckBox = new BrariVanCheckBox();
            this.cancelledLabel = new BrariVanLabel();
            this.cancelledTemplateButton = new BrariVanButton();
            this.overdueCheckBox = new BrariVanCheckBox();
            this.overdueLabel = new BrariVanLabel();
            this.overdueTemplateButton = new BrariVanButton();
            this.finalDecisionCheckBox = new BrariVanCheckBox();
            this.finalDecisionLabel = new BrariVanLabel();
            this.finalDecisionTemplateButton = new BrariVanButton();
            this.panelTextLabel = new BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.changeManagementPolicyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.changeManagementPolicyBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // changeManagementPolicyBindingSource
            // 
            this.changeManagementPolicyBindingSource.DataSource = typeof(Core.BOM.ChangeManagement.ChangeManagementPolicy);
            // 
            // activeDecisionCheckBox
            // 
            this.activeDecisionCheckBox.AutoSize = true;
            this.activeDecisionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "NotifyReviewersOfActive", true));
            this.activeDecisionCheckBox.Location = new System.Drawing.Point(0, 23);
            this.activeDecisionCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.activeDecisionCheckBox.Name = "activeDecisionCheckBox";
            this.activeDecisionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.activeDecisionCheckBox.TabIndex = 0;
            this.activeDecisionCheckBox.UseVisualStyleBackColor = true;
            // 
            // activeDecisionLabel
            // 
            this.activeDecisionLabel.AutoSize = true;
            this.activeDecisionLabel.IsRequired = false;
            this.activeDecisionLabel.Location = new System.Drawing.Point(15, 23);
            this.activeDecisionLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.activeDecisionLabel.Name = "activeDecisionLabel";
            this.activeDecisionLabel.Size = new System.Drawing.Size(184, 13);
            this.activeDecisionLabel.TabIndex = 20;
            this.activeDecisionLabel.Text = "New Request for Change...";
            // 
            // activeDecisionTemplateButton
            // 
            this.activeDecisionTemplateButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.activeDecisionTemplateButton, 2);
            this.activeDecisionTemplateButton.Location = new System.Drawing.Point(25, 39);
            this.activeDecisionTemplateButton.Margin = new System.Windows.Forms.Padding(25, 2, 5, 5);
            this.activeDecisionTemplateButton.Name = "activeDecisionTemplateButton";
            this.activeDecisionTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.activeDecisionTemplateButton.TabIndex = 1;
            this.activeDecisionTemplateButton.Text = "Template...";
            this.activeDecisionTemplateButton.UseVisualStyleBackColor = true;
            this.activeDecisionTemplateButton.Click += new System.EventHandler(this.OnActiveDecisionTemplate);
            // 
            // informationResponseCheckBox
            // 
            this.informationResponseCheckBox.AutoSize = true;
            this.informationResponseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "NotifyReviewersOfInformationResponse", true));
            this.informationResponseCheckBox.Location = new System.Drawing.Point(0, 77);
            this.informationResponseCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.informationResponseCheckBox.Name = "informationResponseCheckBox";
            this.informationResponseCheckBox.Size = new System.Drawing.Size(15, 14);
            this.informationResponseCheckBox.TabIndex = 2;
            this.informationResponseCheckBox.UseVisualStyleBackColor = true;
            // 
            // informationResponseLabel
            // 
            this.informationResponseLabel.AutoSize = true;
            this.informationResponseLabel.IsRequired = false;
            this.informationResponseLabel.Location = new System.Drawing.Point(15, 77);
            this.informationResponseLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.informationResponseLabel.Name = "informationResponseLabel";
            this.informationResponseLabel.Size = new System.Drawing.Size(184, 13);
            this.informationResponseLabel.TabIndex = 21;
            this.informationResponseLabel.Text = "Information provided in response to a previous request...";
            // 
            // informationResponseTemplateButton
            // 
            this.informationResponseTemplateButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.informationResponseTemplateButton, 2);
            this.informationResponseTemplateButton.Location = new System.Drawing.Point(25, 93);
            this.informationResponseTemplateButton.Margin = new System.Windows.Forms.Padding(25, 2, 5, 5);
            this.informationResponseTemplateButton.Name = "informationResponseTemplateButton";
            this.informationResponseTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.informationResponseTemplateButton.TabIndex = 3;
            this.informationResponseTemplateButton.Text = "Template...";
            this.informationResponseTemplateButton.UseVisualStyleBackColor = true;
            this.informationResponseTemplateButton.Click += new System.EventHandler(this.OnInformationResponseTemplate);
            // 
            // cancelledCheckBox
            // 
            this.cancelledCheckBox.AutoSize = true;
            this.cancelledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "NotifyReviewersOfCancelled", true));
            this.cancelledCheckBox.Location = new System.Drawing.Point(0, 131);
            this.cancelledCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.cancelledCheckBox.Name = "cancelledCheckBox";
            this.cancelledCheckBox.Size = new System.Drawing.Size(15, 14);
            this.cancelledCheckBox.TabIndex = 4;
            this.cancelledCheckBox.UseVisualStyleBackColor = true;
            // 
            // cancelledLabel
            // 
            this.cancelledLabel.AutoSize = true;
            this.cancelledLabel.IsRequired = false;
            this.cancelledLabel.Location = new System.Drawing.Point(15, 131);
            this.cancelledLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.cancelledLabel.Name = "cancelledLabel";
            this.cancelledLabel.Size = new System.Drawing.Size(184, 13);
            this.cancelledLabel.TabIndex = 22;
            this.cancelledLabel.Text = "Request for Change Cancelled...";
            // 
            // cancelledTemplateButton
            // 
            this.cancelledTemplateButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cancelledTemplateButton, 2);
            this.cancelledTemplateButton.Location = new System.Drawing.Point(25, 147);
            this.cancelledTemplateButton.Margin = new System.Windows.Forms.Padding(25, 2, 5, 5);
            this.cancelledTemplateButton.Name = "cancelledTemplateButton";
            this.cancelledTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.cancelledTemplateButton.TabIndex = 5;
            this.cancelledTemplateButton.Text = "Template...";
            this.cancelledTemplateButton.UseVisualStyleBackColor = true;
            this.cancelledTemplateButton.Click += new System.EventHandler(this.OnCancelledTemplate);
            // 
            // overdueCheckBox
            // 
            this.overdueCheckBox.AutoSize = true;
            this.overdueCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "NotifyReviewersOfOverdue", true));
            this.overdueCheckBox.Location = new System.Drawing.Point(0, 185);
            this.overdueCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.overdueCheckBox.Name = "overdueCheckBox";
            this.overdueCheckBox.Size = new System.Drawing.Size(15, 14);
            this.overdueCheckBox.TabIndex = 6;
            this.overdueCheckBox.UseVisualStyleBackColor = true;
            // 
            // overdueLabel
            // 
            this.overdueLabel.AutoSize = true;
            this.overdueLabel.IsRequired = false;
            this.overdueLabel.Location = new System.Drawing.Point(15, 185);
            this.overdueLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.overdueLabel.Name = "overdueLabel";
            this.overdueLabel.Size = new System.Drawing.Size(184, 13);
            this.overdueLabel.TabIndex = 23;
            this.overdueLabel.Text = "Request for Change Overdue...";
            // 
            // overdueTemplateButton
            // 
            this.overdueTemplateButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.overdueTemplateButton, 2);
            this.overdueTemplateButton.Location = new System.Drawing.Point(25, 201);
            this.overdueTemplateButton.Margin = new System.Windows.Forms.Padding(25, 2, 5, 5);
            this.overdueTemplateButton.Name = "overdueTemplateButton";
            this.overdueTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.overdueTemplateButton.TabIndex = 7;
            this.overdueTemplateButton.Text = "Template...";
            this.overdueTemplateButton.UseVisualStyleBackColor = true;
            this.overdueTemplateButton.Click += new System.EventHandler(this.OnOverdueTemplate);
            // 
            // finalDecisionCheckBox
            // 
            this.finalDecisionCheckBox.AutoSize = true;
            this.finalDecisionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "NotifyReviewersOfFinalDecision", true));
            this.finalDecisionCheckBox.Location = new System.Drawing.Point(0, 239);
            this.finalDecisionCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.finalDecisionCheckBox.Name = "finalDecisionCheckBox";
            this.finalDecisionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.finalDecisionCheckBox.TabIndex = 8;
            this.finalDecisionCheckBox.UseVisualStyleBackColor = true;
            // 
            // finalDecisionLabel
            // 
            this.finalDecisionLabel.AutoSize = true;
            this.finalDecisionLabel.IsRequired = false;
            this.finalDecisionLabel.Location = new System.Drawing.Point(15, 239);
            this.finalDecisionLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.finalDecisionLabel.Name = "finalDecisionLabel";
            this.finalDecisionLabel.Size = new System.Drawing.Size(184, 13);
            this.finalDecisionLabel.TabIndex = 24;
            this.finalDecisionLabel.Text = "Final Decision...";
            // 
            // finalDecisionTemplateButton
            // 
            this.finalDecisionTemplateButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.finalDecisionTemplateButton, 2);
            this.finalDecisionTemplateButton.Location = new System.Drawing.Point(25, 255);
            this.finalDecisionTemplateButton.Margin = new System.Windows.Forms.Padding(25, 2, 5, 0);
            this.finalDecisionTemplateButton.Name = "finalDecisionTemplateButton";
            this.finalDecisionTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.finalDecisionTemplateButton.TabIndex = 9;
            this.finalDecisionTemplateButton.Text = "Template...";
            this.finalDecisionTemplateButton.UseVisualStyleBackColor = true;
            this.finalDecisionTemplateButton.Click += new System.EventHandler(this.OnFinalDecisionTemplate);
            // 
            // panelTextLabel
            // 
            this.panelTextLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.panelTextLabel, 2);
            this.panelTextLabel.IsRequired = false;
            this.panelTextLabel.Location = new System.Drawing.Point(0, 0);
            this.panelTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelTextLabel.Name = "panelTextLabel";
            this.panelTextLabel.Size = new System.Drawing.Size(112, 13);
            this.panelTextLabel.TabIndex = 30;
            this.panelTextLabel.Text = "Select which events...";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelTextLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.activeDecisionCheckBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.activeDecisionLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.activeDecisionTemplateButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.informationResponseCheckBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.informationResponseLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.informationResponseTemplateButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cancelledCheckBox, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cancelledLabel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cancelledTemplateButton, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.overdueCheckBox, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.overdueLabel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.overdueTemplateButton, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.finalDecisionCheckBox, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.finalDecisionLabel, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.finalDecisionTemplateButton, 0, 10);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 293);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ReviewerNotificationsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "activeDecisionCheckBox";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.activeDecisionCheckBox;
            metadataLeaf2.ComponentName = "activeDecisionLabel";
            metadataLeaf2.Id = 5910;
            metadataLeaf2.ThisComponent = this.activeDecisionLabel;
            metadataLeaf3.ComponentName = "activeDecisionTemplateButton";
            metadataLeaf3.Id = 5911;
            metadataLeaf3.ThisComponent = this.activeDecisionTemplateButton;
            metadataLeaf4.ComponentName = "informationResponseCheckBox";
            metadataLeaf4.Id = -1;
            metadataLeaf4.ThisComponent = this.informationResponseCheckBox;
            metadataLeaf5.ComponentName = "informationResponseLabel";
            metadataLeaf5.Id = 5912;
            metadataLeaf5.ThisComponent = this.informationResponseLabel;
            metadataLeaf6.ComponentName = "informationResponseTemplateButton";
            metadataLeaf6.Id = 5913;
            metadataLeaf6.ThisComponent = this.informationResponseTemplateButton;
            metadataLeaf7.ComponentName = "cancelledCheckBox";
            metadataLeaf7.Id = -1;
            metadataLeaf7.ThisComponent = this.cancelledCheckBox;
            metadataLeaf8.ComponentName = "cancelledLabel";
            metadataLeaf8.Id = 5914;
            metadataLeaf8.ThisComponent = this.cancelledLabel;
            metadataLeaf9.ComponentName = "cancelledTemplateButton";
            metadataLeaf9.Id = 5915;
            metadataLeaf9.ThisComponent = this.cancelledTemplateButton;
            metadataLeaf10.ComponentName = "overdueCheckBox";
            metadataLeaf10.Id = -1;
            metadataLeaf10.ThisComponent = this.overdueCheckBox;
            metadataLeaf11.ComponentName = "overdueLabel";
            metadataLeaf11.Id = 5916;
            metadataLeaf11.ThisComponent = this.overdueLabel;
            metadataLeaf12.ComponentName = "overdueTemplateButton";
            metadataLeaf12.Id = 5917;
            metadataLeaf12.ThisComponent = this.overdueTemplateButton;
            metadataLeaf13.ComponentName = "finalDecisionCheckBox";
            metadataLeaf13.Id = -1;
            metadataLeaf13.ThisComponent = this.finalDecisionCheckBox;
            metadataLeaf14.ComponentName = "finalDecisionLabel";
            metadataLeaf14.Id = 5918;
            metadataLeaf14.ThisComponent = this.finalDecisionLabel;
            metadataLeaf15.ComponentName = "finalDecisionTemplateButton";
            metadataLeaf15.Id = 5919;
            metadataLeaf15.ThisComponent = this.finalDecisionTemplateButton;
            metadataLeaf16.ComponentName = "panelTextLabel";
            metadataLeaf16.Id = 6337;
            metadataLeaf16.ThisComponent = this.panelTextLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.Name = "ReviewerNotificationsPanel";
            this.Size = new System.Drawing.Size(300, 293);
            ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.changeManagementPolicyBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
