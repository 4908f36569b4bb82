using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
    partial class ChangeManagementPolicyDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf18 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf19 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf20 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeManagementPolicyDialog));
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf21 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf22 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf23 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf24 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf25 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf26 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf27 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf28 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf29 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf30 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf31 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf32 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf33 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf34 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf35 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf36 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf37 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf38 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.changeManagementPolicyTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.policyNameLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.changeManagementPolicyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.matchingCriteriaGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.policyMatchingCriteriaPanel = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.PolicyMatchingCriteriaPanel();
            this.policyEnabledCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.actionsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.reviewersGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.userPicker = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.UserPicker();
            this.requiredNumberOfApprovalsNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.decisionTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.daysNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.hoursNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.overrideOperationgHoursCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.instructionsAYTMemo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledAytMemo();
            this.notificationsTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.configureNotificationsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.policyTypeLabeledComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.changeManagementPolicyBindingSource)).BeginInit();
            this.matchingCriteriaGroupBox.SuspendLayout();
            this.actionsGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.reviewersGroupBox.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // changeManagementPolicyTextLabel
            // 
            this.changeManagementPolicyTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.changeManagementPolicyTextLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.changeManagementPolicyTextLabel, 2);
            this.changeManagementPolicyTextLabel.IsRequired = false;
            this.changeManagementPolicyTextLabel.Location = new System.Drawing.Point(0, 0);
            this.changeManagementPolicyTextLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.changeManagementPolicyTextLabel.Name = "changeManagementPolicyTextLabel";
            this.changeManagementPolicyTextLabel.Size = new System.Drawing.Size(735, 13);
            this.changeManagementPolicyTextLabel.TabIndex = 0;
            this.changeManagementPolicyTextLabel.Text = "Change Management Policies are used to drive...";
            // 
            // policyNameLabeledTextBox
            // 
            this.policyNameLabeledTextBox.Caption = "Policy Name:";
            this.policyNameLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.changeManagementPolicyBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
            this.policyNameLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyNameLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.policyNameLabeledTextBox.FormKey = null;
            this.policyNameLabeledTextBox.HasPaddingForErrorIcon = true;
            this.policyNameLabeledTextBox.Location = new System.Drawing.Point(0, 23);
            this.policyNameLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.policyNameLabeledTextBox.Name = "policyNameLabeledTextBox";
            this.policyNameLabeledTextBox.Size = new System.Drawing.Size(364, 36);
            this.policyNameLabeledTextBox.TabIndex = 1;
            this.changeManagementPolicyBindingSource.DataSource = typeof(BrariVan.Core.BOM.ChangeManagement.ChangeManagementPolicy);
            
            // 
            // matchingCriteriaGroupBox
            // 
            this.matchingCriteriaGroupBox.Controls.Add(this.policyMatchingCriteriaPanel);
            this.matchingCriteriaGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.matchingCriteriaGroupBox.Location = new System.Drawing.Point(0, 69);
            this.matchingCriteriaGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 7, 0);
            this.matchingCriteriaGroupBox.Name = "matchingCriteriaGroupBox";
            this.matchingCriteriaGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.matchingCriteriaGroupBox.Size = new System.Drawing.Size(357, 462);
            this.matchingCriteriaGroupBox.TabIndex = 3;
            this.matchingCriteriaGroupBox.TabStop = false;
            this.matchingCriteriaGroupBox.Text = "Matching Criteria:";
            // 
            // policyMatchingCriteriaPanel
            // 
            this.policyMatchingCriteriaPanel.AutoScroll = true;
            this.policyMatchingCriteriaPanel.AutoScrollMinSize = new System.Drawing.Size(0, 179);
            this.policyMatchingCriteriaPanel.DepartmentInfoCollection = null;
            this.policyMatchingCriteriaPanel.DepartmentNumberInfoCollection = null;
            this.policyMatchingCriteriaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyMatchingCriteriaPanel.LicenseInfo = null;
            this.policyMatchingCriteriaPanel.Location = new System.Drawing.Point(10, 23);
            this.policyMatchingCriteriaPanel.LocationInfoCollection = null;
            this.policyMatchingCriteriaPanel.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "typeComboBox";
            metadataLeaf1.Id = 5880;
            metadataLeaf2.ComponentName = "categoryComboBox";
            metadataLeaf2.Id = 5882;
            metadataLeaf3.ComponentName = "subTypeComboBox";
            metadataLeaf3.Id = 5881;
            metadataLeaf4.ComponentName = "departmentComboBox";
            metadataLeaf4.Id = 5878;
            metadataLeaf5.ComponentName = "priorityComboBox";
            metadataLeaf5.Id = 5883;
            metadataLeaf6.ComponentName = "requestorSearchControl";
            metadataLeaf6.Id = 5877;
            metadataLeaf7.ComponentName = "createTemplateLabel";
            metadataLeaf7.Id = -1;
            metadataLeaf8.ComponentName = "createTemplateButton";
            metadataLeaf8.Id = -1;
            metadataLeaf9.ComponentName = "locationComboBox";
            metadataLeaf9.Id = 5879;
            metadataLeaf10.ComponentName = "locationCheckBox";
            metadataLeaf10.Id = -1;
            metadataLeaf11.ComponentName = "subtypeCheckBox";
            metadataLeaf11.Id = -1;
            metadataLeaf12.ComponentName = "categoryCheckBox";
            metadataLeaf12.Id = -1;
            metadataLeaf13.ComponentName = "requestorCheckBox";
            metadataLeaf13.Id = -1;
            metadataLeaf14.ComponentName = "clickLabel";
            metadataLeaf14.Id = -1;
            metadataLeaf14.ThisComponent = null;
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf1);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf2);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf3);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf4);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf5);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf6);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf7);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf8);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf9);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf10);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf11);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf12);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf13);
            this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf14);
            this.policyMatchingCriteriaPanel.Name = "policyMatchingCriteriaPanel";
            this.policyMatchingCriteriaPanel.ShowCreateTemplateButton = false;
            this.policyMatchingCriteriaPanel.Size = new System.Drawing.Size(337, 429);
            this.policyMatchingCriteriaPanel.TabIndex = 0;
            this.policyMatchingCriteriaPanel.ConsolidateMetadataIds();

            // 
            // policyEnabledCheckBox
            // 
            this.policyEnabledCheckBox.AutoSize = true;
            this.policyEnabledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "IsEnabled", true));
            this.policyEnabledCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyEnabledCheckBox.Location = new System.Drawing.Point(0, 541);
            this.policyEnabledCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.policyEnabledCheckBox.Name = "policyEnabledCheckBox";
            this.policyEnabledCheckBox.Size = new System.Drawing.Size(349, 17);
            this.policyEnabledCheckBox.TabIndex = 5;
            this.policyEnabledCheckBox.Text = "Policy Enabled";
            this.policyEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // actionsGroupBox
            // 
            this.actionsGroupBox.Controls.Add(this.tableLayoutPanel3);
            this.actionsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsGroupBox.Location = new System.Drawing.Point(372, 69);
            this.actionsGroupBox.Margin = new System.Windows.Forms.Padding(8, 10, 10, 0);
            this.actionsGroupBox.Name = "actionsGroupBox";
            this.actionsGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.actionsGroupBox.Size = new System.Drawing.Size(358, 462);
            this.actionsGroupBox.TabIndex = 4;
            this.actionsGroupBox.TabStop = false;
            this.actionsGroupBox.Text = "Actions";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.reviewersGroupBox, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.decisionTextLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.daysNumericUpDown, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.hoursNumericUpDown, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.overrideOperationgHoursCheckBox, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.instructionsAYTMemo, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.notificationsTextLabel, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.configureNotificationsButton, 0, 6);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(338, 429);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // reviewersGroupBox
            // 
            this.reviewersGroupBox.AutoSize = true;
            this.reviewersGroupBox.Controls.Add(this.tableLayoutPanel4);
            this.tableLayoutPanel3.SetColumnSpan(this.reviewersGroupBox, 2);
            this.reviewersGroupBox.Controls.Add(this.tableLayoutPanel4);
            this.reviewersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reviewersGroupBox.Location = new System.Drawing.Point(0, 188);
            this.reviewersGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.reviewersGroupBox.Name = "reviewersGroupBox";
            this.reviewersGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.reviewersGroupBox.Size = new System.Drawing.Size(338, 175);
            this.reviewersGroupBox.TabIndex = 6;
            this.reviewersGroupBox.TabStop = false;
            this.reviewersGroupBox.Text = "Reviewers";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.Controls.Add(this.userPicker, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.requiredNumberOfApprovalsNumericUpDown, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(338, 429);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // userPicker
            // 
            this.userPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel4.SetColumnSpan(this.userPicker, 2);
            this.userPicker.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf15.ComponentName = "userSearchLookUpEdit";
            metadataLeaf15.Id = 5890;
            metadataLeaf16.ComponentName = "deleteButton";
            metadataLeaf16.Id = 5895;
            metadataLeaf17.ComponentName = "moveDownButton";
            metadataLeaf17.Id = 5894;
            metadataLeaf18.ComponentName = "moveUpButton";
            metadataLeaf18.Id = 5893;
            metadataLeaf19.ComponentName = "userListBox";
            metadataLeaf19.Id = 5892;
            metadataLeaf20.ComponentName = "addReviewerButton";
            metadataLeaf20.Id = 5891;
            this.userPicker.MetadataIds.Add(metadataLeaf15);
            this.userPicker.MetadataIds.Add(metadataLeaf16);
            this.userPicker.MetadataIds.Add(metadataLeaf17);
            this.userPicker.MetadataIds.Add(metadataLeaf18);
            this.userPicker.MetadataIds.Add(metadataLeaf19);
            this.userPicker.MetadataIds.Add(metadataLeaf20);
            this.userPicker.MinimumSize = new System.Drawing.Size(162, 139);
            this.userPicker.Name = "userPicker";
            this.userPicker.Size = new System.Drawing.Size(318, 139);
            this.userPicker.TabIndex = 0;
            this.userPicker.ConsolidateMetadataIds();
            // 
            // requiredNumberOfApprovalsNumericUpDown
            // 
            this.requiredNumberOfApprovalsNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.requiredNumberOfApprovalsNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.changeManagementPolicyBindingSource, "RequiredNumberOfApprovals", true));
            this.requiredNumberOfApprovalsNumericUpDown.Caption = "The number of required Approvals:";
            this.requiredNumberOfApprovalsNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.requiredNumberOfApprovalsNumericUpDown.FormKey = null;
            this.requiredNumberOfApprovalsNumericUpDown.HasPaddingForErrorIcon = true;
            this.requiredNumberOfApprovalsNumericUpDown.IsRequired = false;
            this.requiredNumberOfApprovalsNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.requiredNumberOfApprovalsNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this.requiredNumberOfApprovalsNumericUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.requiredNumberOfApprovalsNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.requiredNumberOfApprovalsNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.requiredNumberOfApprovalsNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.requiredNumberOfApprovalsNumericUpDown.Name = "requiredNumberOfApprovalsNumericUpDown";
            this.requiredNumberOfApprovalsNumericUpDown.Size = new System.Drawing.Size(154, 35);
            this.requiredNumberOfApprovalsNumericUpDown.TabIndex = 1;
            this.requiredNumberOfApprovalsNumericUpDown.Text = "0";
            this.requiredNumberOfApprovalsNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // decisionTextLabel
            // 
            this.decisionTextLabel.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.decisionTextLabel, 2);
            this.decisionTextLabel.IsRequired = false;
            this.decisionTextLabel.Location = new System.Drawing.Point(0, 0);
            this.decisionTextLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.decisionTextLabel.Name = "decisionTextLabel";
            this.decisionTextLabel.Size = new System.Drawing.Size(200, 13);
            this.decisionTextLabel.TabIndex = 1;
            this.decisionTextLabel.Text = "Decision Due Date (Time From Creation):";
            // 
            // daysNumericUpDown
            // 
            this.daysNumericUpDown.Caption = "Days:";
            this.daysNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.changeManagementPolicyBindingSource, "TimeToApprovalDays", true));
            this.daysNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daysNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.daysNumericUpDown.FormKey = null;
            this.daysNumericUpDown.HasPaddingForErrorIcon = true;
            this.daysNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.daysNumericUpDown.Location = new System.Drawing.Point(15, 13);
            this.daysNumericUpDown.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.daysNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.daysNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.daysNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.daysNumericUpDown.Name = "daysNumericUpDown";
            this.daysNumericUpDown.Size = new System.Drawing.Size(154, 35);
            this.daysNumericUpDown.TabIndex = 2;
            this.daysNumericUpDown.Text = "0";
            this.daysNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // hoursNumericUpDown
            // 
            this.hoursNumericUpDown.Caption = "Hours:";
            this.hoursNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.changeManagementPolicyBindingSource, "TimeToApprovalHours", true));
            this.hoursNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hoursNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.hoursNumericUpDown.FormKey = null;
            this.hoursNumericUpDown.HasPaddingForErrorIcon = true;
            this.hoursNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hoursNumericUpDown.Location = new System.Drawing.Point(174, 13);
            this.hoursNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.hoursNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.hoursNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hoursNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.hoursNumericUpDown.Name = "hoursNumericUpDown";
            this.hoursNumericUpDown.Size = new System.Drawing.Size(164, 35);
            this.hoursNumericUpDown.TabIndex = 3;
            this.hoursNumericUpDown.Text = "0";
            this.hoursNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // overrideOperationgHoursCheckBox
            // 
            this.overrideOperationgHoursCheckBox.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.overrideOperationgHoursCheckBox, 2);
            this.overrideOperationgHoursCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.changeManagementPolicyBindingSource, "ShouldOverrideOperatingHours", true));
            this.overrideOperationgHoursCheckBox.Location = new System.Drawing.Point(0, 58);
            this.overrideOperationgHoursCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.overrideOperationgHoursCheckBox.Name = "overrideOperationgHoursCheckBox";
            this.overrideOperationgHoursCheckBox.Size = new System.Drawing.Size(145, 17);
            this.overrideOperationgHoursCheckBox.TabIndex = 4;
            this.overrideOperationgHoursCheckBox.Text = "Override operating hours.";
            this.overrideOperationgHoursCheckBox.UseVisualStyleBackColor = true;
            // 
            // instructionsAYTMemo
            // 
            this.instructionsAYTMemo.AcceptsReturn = true;
            this.instructionsAYTMemo.Caption = "Instructions:";
            this.tableLayoutPanel3.SetColumnSpan(this.instructionsAYTMemo, 2);
            this.instructionsAYTMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.changeManagementPolicyBindingSource, "Instructions", true));
            this.instructionsAYTMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructionsAYTMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.instructionsAYTMemo.FormKey = null;
            this.instructionsAYTMemo.HasPaddingForErrorIcon = false;
            this.instructionsAYTMemo.Location = new System.Drawing.Point(0, 85);
            this.instructionsAYTMemo.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.instructionsAYTMemo.Name = "instructionsAYTMemo";
            this.instructionsAYTMemo.Size = new System.Drawing.Size(323, 93);
            this.instructionsAYTMemo.TabIndex = 5;
            // 
            // notificationsTextLabel
            // 
            this.notificationsTextLabel.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.notificationsTextLabel, 2);
            this.notificationsTextLabel.IsRequired = false;
            this.notificationsTextLabel.Location = new System.Drawing.Point(0, 373);
            this.notificationsTextLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.notificationsTextLabel.Name = "notificationsTextLabel";
            this.notificationsTextLabel.Size = new System.Drawing.Size(336, 26);
            this.notificationsTextLabel.TabIndex = 6;
            this.notificationsTextLabel.Text = "Notifications can be sent to the Reviewer(s) and Technician Assigned throughout v" +
    "arious points in the Change Management lifecycle.";
            // 
            // configureNotificationsButton
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.configureNotificationsButton, 2);
            this.configureNotificationsButton.Location = new System.Drawing.Point(0, 401);
            this.configureNotificationsButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.configureNotificationsButton.Name = "configureNotificationsButton";
            this.configureNotificationsButton.Size = new System.Drawing.Size(145, 23);
            this.configureNotificationsButton.TabIndex = 7;
            this.configureNotificationsButton.Text = "Configure Notifications";
            this.configureNotificationsButton.UseVisualStyleBackColor = true;
            this.configureNotificationsButton.AutoSize = true;
            this.configureNotificationsButton.Click += new System.EventHandler(this.OnConfigureNotifications);
            // 
            // policyTypeLabeledComboBox
            // 
            this.policyTypeLabeledComboBox.Caption = "Policy Type:";
            this.policyTypeLabeledComboBox.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.changeManagementPolicyBindingSource, "ApprovalWorkflow", true));
            this.policyTypeLabeledComboBox.DataSource = null;

            this.policyTypeLabeledComboBox.DisplayMember = "LocalizedName";
            this.policyTypeLabeledComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyTypeLabeledComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.policyTypeLabeledComboBox.FormKey = null;
            this.policyTypeLabeledComboBox.HasPaddingForErrorIcon = true;
            this.policyTypeLabeledComboBox.IsAddOnTheFlyButtonEnabled = false;
            this.policyTypeLabeledComboBox.Location = new System.Drawing.Point(372, 23);
            this.policyTypeLabeledComboBox.Margin = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.policyTypeLabeledComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.policyTypeLabeledComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.policyTypeLabeledComboBox.Name = "policyTypeLabeledComboBox";
            this.policyTypeLabeledComboBox.Size = new System.Drawing.Size(368, 35);
            this.policyTypeLabeledComboBox.TabIndex = 2;
            this.policyTypeLabeledComboBox.ValueMember = "Enum";
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 568);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf21.ComponentName = "helpButton";
            metadataLeaf21.Id = 5899;
            metadataLeaf22.ComponentName = "cancelButton";
            metadataLeaf22.Id = 5901;
            metadataLeaf23.ComponentName = "acceptButton";
            metadataLeaf23.Id = 5900;
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf21);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf22);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf23);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(740, 43);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.OnCancelButton);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.OnAcceptButton);
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.OnHelpButton);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.23313F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.76687F));
            this.tableLayoutPanel1.Controls.Add(this.changeManagementPolicyTextLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.policyNameLabeledTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.matchingCriteriaGroupBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.policyEnabledCheckBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.actionsGroupBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.policyTypeLabeledComboBox, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(740, 558);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ChangeManagementPolicyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 671);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 5847;
            metadataLeaf24.ComponentName = "changeManagementPolicyTextLabel";
            metadataLeaf24.Id = 5848;
            metadataLeaf24.ThisComponent = this.changeManagementPolicyTextLabel;
            metadataLeaf25.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf25.Id = 5871;
            metadataLeaf25.ThisComponent = this.policyNameLabeledTextBox;
            metadataLeaf26.ComponentName = "matchingCriteriaGroupBox";
            metadataLeaf26.Id = 5875;
            metadataLeaf26.ThisComponent = this.matchingCriteriaGroupBox;
            metadataContainer1.ComponentName = "PolicyMatchingCriteriaPanel";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.MetadataIds.Add(metadataLeaf5);
            metadataContainer1.MetadataIds.Add(metadataLeaf6);
            metadataContainer1.MetadataIds.Add(metadataLeaf7);
            metadataContainer1.MetadataIds.Add(metadataLeaf8);
            metadataContainer1.MetadataIds.Add(metadataLeaf9);
            metadataContainer1.MetadataIds.Add(metadataLeaf10);
            metadataContainer1.MetadataIds.Add(metadataLeaf11);
            metadataContainer1.MetadataIds.Add(metadataLeaf12);
            metadataContainer1.MetadataIds.Add(metadataLeaf13);
            metadataContainer1.MetadataIds.Add(metadataLeaf14);
            metadataContainer1.ThisComponent = this.policyMatchingCriteriaPanel;
            metadataLeaf27.ComponentName = "policyEnabledCheckBox";
            metadataLeaf27.Id = 5898;
            metadataLeaf27.ThisComponent = this.policyEnabledCheckBox;
            metadataLeaf28.ComponentName = "actionsGroupBox";
            metadataLeaf28.Id = 5876;
            metadataLeaf28.ThisComponent = this.actionsGroupBox;
            metadataLeaf29.ComponentName = "reviewersGroupBox";
            metadataLeaf29.Id = 5889;
            metadataLeaf29.ThisComponent = this.reviewersGroupBox;
            metadataContainer2.ComponentName = "UserPicker";
            metadataContainer2.MetadataIds.Add(metadataLeaf15);
            metadataContainer2.MetadataIds.Add(metadataLeaf16);
            metadataContainer2.MetadataIds.Add(metadataLeaf17);
            metadataContainer2.MetadataIds.Add(metadataLeaf18);
            metadataContainer2.MetadataIds.Add(metadataLeaf19);
            metadataContainer2.MetadataIds.Add(metadataLeaf20);
            metadataContainer2.ThisComponent = this.userPicker;
            metadataLeaf30.ComponentName = "decisionTextLabel";
            metadataLeaf30.Id = 5884;
            metadataLeaf30.ThisComponent = this.decisionTextLabel;
            metadataLeaf31.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf31.Id = 5885;
            metadataLeaf31.ThisComponent = this.daysNumericUpDown;
            metadataLeaf32.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf32.Id = 5886;
            metadataLeaf32.ThisComponent = this.hoursNumericUpDown;
            metadataLeaf33.ComponentName = "overrideOperationgHoursCheckBox";
            metadataLeaf33.Id = 5887;
            metadataLeaf33.ThisComponent = this.overrideOperationgHoursCheckBox;
            metadataLeaf34.ComponentName = "BrariVanLabeledAytMemo";
            metadataLeaf34.Id = 5888;
            metadataLeaf34.ThisComponent = this.instructionsAYTMemo;
            metadataLeaf35.ComponentName = "notificationsTextLabel";
            metadataLeaf35.Id = 5896;
            metadataLeaf35.ThisComponent = this.notificationsTextLabel;
            metadataLeaf36.ComponentName = "configureNotificationsButton";
            metadataLeaf36.Id = 5897;
            metadataLeaf36.ThisComponent = this.configureNotificationsButton;
            metadataLeaf37.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf37.Id = 5872;
            metadataLeaf37.ThisComponent = this.policyTypeLabeledComboBox;
            metadataLeaf38.ComponentName = "requiredNumberOfApprovalsNumericUpDown";
            metadataLeaf38.Id = 8846;
            metadataLeaf38.ThisComponent = this.requiredNumberOfApprovalsNumericUpDown;
            metadataContainer3.ComponentName = "DialogButtonBar";
            metadataContainer3.MetadataIds.Add(metadataLeaf21);
            metadataContainer3.MetadataIds.Add(metadataLeaf22);
            metadataContainer3.MetadataIds.Add(metadataLeaf23);
            metadataContainer3.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(metadataLeaf24);
            this.MetadataIds.Add(metadataLeaf25);
            this.MetadataIds.Add(metadataLeaf26);
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataLeaf27);
            this.MetadataIds.Add(metadataLeaf28);
            this.MetadataIds.Add(metadataLeaf29);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf30);
            this.MetadataIds.Add(metadataLeaf31);
            this.MetadataIds.Add(metadataLeaf32);
            this.MetadataIds.Add(metadataLeaf33);
            this.MetadataIds.Add(metadataLeaf34);
            this.MetadataIds.Add(metadataLeaf35);
            this.MetadataIds.Add(metadataLeaf36);
            this.MetadataIds.Add(metadataLeaf37);
            this.MetadataIds.Add(metadataLeaf38);
            this.MetadataIds.Add(metadataContainer3);
            this.MinimumSize = new System.Drawing.Size(660, 671);
            this.Name = "ChangeManagementPolicyDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "ChangeManagementPolicyDialog";
            ((System.ComponentModel.ISupportInitialize)(this.changeManagementPolicyBindingSource)).EndInit();
            this.matchingCriteriaGroupBox.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.actionsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.reviewersGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DialogButtonBar dialogButtonBar1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel changeManagementPolicyTextLabel;
        private BrariVanLabeledTextBox policyNameLabeledTextBox;
        private BrariVanGroupBox matchingCriteriaGroupBox;
        private BrariVanCheckBox policyEnabledCheckBox;
        private BrariVanGroupBox actionsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private BrariVanGroupBox reviewersGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private UserPicker userPicker;
        private BrariVanLabeledNumericUpDown requiredNumberOfApprovalsNumericUpDown;
        private BrariVanLabel decisionTextLabel;
        private BrariVanLabeledNumericUpDown daysNumericUpDown;
        private BrariVanLabeledNumericUpDown hoursNumericUpDown;
        private BrariVanCheckBox overrideOperationgHoursCheckBox;
        private BrariVanLabeledAytMemo instructionsAYTMemo;
        private BrariVanLabel notificationsTextLabel;
        private BrariVanButton configureNotificationsButton;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.BindingSource changeManagementPolicyBindingSource;
        private BrariVanLabeledLookUpEdit policyTypeLabeledComboBox;
        private PolicyMatchingCriteriaPanel policyMatchingCriteriaPanel;
    }
}
