namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class PolicyMatchingCriteriaPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this.typeComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.workOrderPolicyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.categoryComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.subTypeComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.departmentComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.priorityComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.requestorSearchControl = new BrariVan.Application.TechnicianClient.AddIn.Administration.UserSearchGridLookUpEdit();
            this.createTemplateLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.createTemplateButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.locationComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.locationCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.subtypeCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.categoryCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.requestorCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.conditionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.departmentCheckBox = new System.Windows.Forms.CheckBox();
            this.typeCheckBox = new System.Windows.Forms.CheckBox();
            this.priorityCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderPolicyBindingSource)).BeginInit();
            this.conditionTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // typeComboBox
            // 
            this.typeComboBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.typeComboBox.Caption = "Type:";
            this.typeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderPolicyBindingSource, "Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.typeComboBox.DataSource = null;
            this.typeComboBox.DisplayMember = "Name";
            this.typeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeComboBox.Enabled = false;
            this.typeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.typeComboBox.FormKey = null;
            this.typeComboBox.HasPaddingForErrorIcon = true;
            this.typeComboBox.Location = new System.Drawing.Point(15, 135);
            this.typeComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.typeComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.typeComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(311, 35);
            this.typeComboBox.TabIndex = 8;
            this.typeComboBox.ValueMember = "Name";
            // 
            // workOrderPolicyBindingSource
            // 
            this.workOrderPolicyBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.WorkOrderPolicy);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.categoryComboBox.Caption = "Category:";
            this.categoryComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderPolicyBindingSource, "Category", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.categoryComboBox.DataSource = null;
            this.categoryComboBox.DisplayMember = "Name";
            this.categoryComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryComboBox.Enabled = false;
            this.categoryComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.categoryComboBox.FormKey = null;
            this.categoryComboBox.HasPaddingForErrorIcon = true;
            this.categoryComboBox.IsAddOnTheFlyButtonEnabled = false;
            this.categoryComboBox.Location = new System.Drawing.Point(15, 225);
            this.categoryComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.categoryComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.categoryComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Size = new System.Drawing.Size(311, 35);
            this.categoryComboBox.TabIndex = 12;
            this.categoryComboBox.UpdateCollection = false;
            this.categoryComboBox.ValueMember = "Name";
            // 
            // subTypeComboBox
            // 
            this.subTypeComboBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.subTypeComboBox.Caption = "Subtype:";
            this.subTypeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderPolicyBindingSource, "SubType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.subTypeComboBox.DataSource = null;
            this.subTypeComboBox.DisplayMember = "Name";
            this.subTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subTypeComboBox.Enabled = false;
            this.subTypeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.subTypeComboBox.FormKey = null;
            this.subTypeComboBox.HasPaddingForErrorIcon = true;
            this.subTypeComboBox.IsAddOnTheFlyButtonEnabled = false;
            this.subTypeComboBox.Location = new System.Drawing.Point(15, 180);
            this.subTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.subTypeComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.subTypeComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.subTypeComboBox.Name = "subTypeComboBox";
            this.subTypeComboBox.Size = new System.Drawing.Size(311, 35);
            this.subTypeComboBox.TabIndex = 10;
            this.subTypeComboBox.UpdateCollection = false;
            this.subTypeComboBox.ValueMember = "Name";
            // 
            // departmentComboBox
            // 
            this.departmentComboBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.departmentComboBox.Caption = "Department:";
            this.departmentComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderPolicyBindingSource, "Department", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.departmentComboBox.DataSource = null;
            this.departmentComboBox.DisplayMember = "Name";
            this.departmentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentComboBox.Enabled = false;
            this.departmentComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentComboBox.FormKey = null;
            this.departmentComboBox.HasPaddingForErrorIcon = true;
            this.departmentComboBox.Location = new System.Drawing.Point(15, 45);
            this.departmentComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.departmentComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.departmentComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Size = new System.Drawing.Size(311, 35);
            this.departmentComboBox.TabIndex = 4;
            this.departmentComboBox.ValueMember = "Name";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.priorityComboBox.Caption = "Priority:";
            this.priorityComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderPolicyBindingSource, "Priority", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.priorityComboBox.DataSource = null;
            this.priorityComboBox.DisplayMember = "Name";
            this.priorityComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priorityComboBox.Enabled = false;
            this.priorityComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.priorityComboBox.FormKey = null;
            this.priorityComboBox.HasPaddingForErrorIcon = true;
            this.priorityComboBox.Location = new System.Drawing.Point(15, 270);
            this.priorityComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.priorityComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.priorityComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.priorityComboBox.Name = "priorityComboBox";
            this.priorityComboBox.Size = new System.Drawing.Size(311, 35);
            this.priorityComboBox.TabIndex = 14;
            this.priorityComboBox.ValueMember = "Name";
            // 
            // requestorSearchControl
            // 
            this.requestorSearchControl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.requestorSearchControl.ButtonAccessibleDefaultActionDescription = null;
            this.requestorSearchControl.ButtonAccessibleDescription = null;
            this.requestorSearchControl.ButtonAccessibleName = null;
            this.requestorSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.requestorSearchControl.Caption = "Requestor:";
            this.requestorSearchControl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderPolicyBindingSource, "User", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.requestorSearchControl.DisplayMember = "FullName";
            this.requestorSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requestorSearchControl.Enabled = false;
            this.requestorSearchControl.EntitySearchItem = null;
            this.requestorSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.requestorSearchControl.FormKey = null;
            this.requestorSearchControl.HasPaddingForErrorIcon = true;
            this.requestorSearchControl.Location = new System.Drawing.Point(15, 0);
            this.requestorSearchControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.requestorSearchControl.MaximumSize = new System.Drawing.Size(1000, 35);
            this.requestorSearchControl.MinimumSize = new System.Drawing.Size(35, 35);
            this.requestorSearchControl.Name = "requestorSearchControl";
            this.requestorSearchControl.SearchAttributes = null;
            this.requestorSearchControl.Size = new System.Drawing.Size(311, 35);
            this.requestorSearchControl.TabIndex = 2;
            this.requestorSearchControl.ValueMember = "UserID";
            // 
            // createTemplateLabel
            // 
            this.createTemplateLabel.AutoSize = true;
            this.conditionTableLayoutPanel.SetColumnSpan(this.createTemplateLabel, 2);
            this.createTemplateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createTemplateLabel.IsRequired = false;
            this.createTemplateLabel.Location = new System.Drawing.Point(0, 315);
            this.createTemplateLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 2);
            this.createTemplateLabel.Name = "createTemplateLabel";
            this.createTemplateLabel.Size = new System.Drawing.Size(326, 26);
            this.createTemplateLabel.TabIndex = 15;
            this.createTemplateLabel.Text = "Click the button to create a new incident template based on the above criteria.";
            // 
            // createTemplateButton
            // 
            this.createTemplateButton.AutoSize = true;
            this.conditionTableLayoutPanel.SetColumnSpan(this.createTemplateButton, 2);
            this.createTemplateButton.Location = new System.Drawing.Point(0, 343);
            this.createTemplateButton.Margin = new System.Windows.Forms.Padding(0);
            this.createTemplateButton.Name = "createTemplateButton";
            this.createTemplateButton.Size = new System.Drawing.Size(95, 23);
            this.createTemplateButton.TabIndex = 16;
            this.createTemplateButton.Text = "Create Template";
            this.createTemplateButton.UseVisualStyleBackColor = true;
            this.createTemplateButton.Click += new System.EventHandler(this.OnCreateTemplate);
            // 
            // locationComboBox
            // 
            this.locationComboBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.locationComboBox.Caption = "Location:";
            this.locationComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderPolicyBindingSource, "Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.locationComboBox.DataSource = null;
            this.locationComboBox.DisplayMember = "Name";
            this.locationComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationComboBox.Enabled = false;
            this.locationComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.locationComboBox.FormKey = null;
            this.locationComboBox.HasPaddingForErrorIcon = true;
            this.locationComboBox.Location = new System.Drawing.Point(15, 90);
            this.locationComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.locationComboBox.MaximumSize = new System.Drawing.Size(1000, 35);
            this.locationComboBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.locationComboBox.Name = "locationComboBox";
            this.locationComboBox.Size = new System.Drawing.Size(311, 35);
            this.locationComboBox.TabIndex = 6;
            this.locationComboBox.ValueMember = "Name";
            // 
            // locationCheckBox
            // 
            this.locationCheckBox.AutoSize = true;
            this.locationCheckBox.Location = new System.Drawing.Point(0, 90);
            this.locationCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.locationCheckBox.Name = "locationCheckBox";
            this.locationCheckBox.Size = new System.Drawing.Size(15, 14);
            this.locationCheckBox.TabIndex = 5;
            this.locationCheckBox.UseVisualStyleBackColor = true;
            // 
            // subtypeCheckBox
            // 
            this.subtypeCheckBox.AutoSize = true;
            this.subtypeCheckBox.Location = new System.Drawing.Point(0, 180);
            this.subtypeCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.subtypeCheckBox.Name = "subtypeCheckBox";
            this.subtypeCheckBox.Size = new System.Drawing.Size(15, 14);
            this.subtypeCheckBox.TabIndex = 9;
            this.subtypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // categoryCheckBox
            // 
            this.categoryCheckBox.AutoSize = true;
            this.categoryCheckBox.Location = new System.Drawing.Point(0, 225);
            this.categoryCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCheckBox.Name = "categoryCheckBox";
            this.categoryCheckBox.Size = new System.Drawing.Size(15, 14);
            this.categoryCheckBox.TabIndex = 11;
            this.categoryCheckBox.UseVisualStyleBackColor = true;
            // 
            // requestorCheckBox
            // 
            this.requestorCheckBox.AutoSize = true;
            this.requestorCheckBox.Location = new System.Drawing.Point(0, 0);
            this.requestorCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.requestorCheckBox.Name = "requestorCheckBox";
            this.requestorCheckBox.Size = new System.Drawing.Size(15, 14);
            this.requestorCheckBox.TabIndex = 1;
            this.requestorCheckBox.UseVisualStyleBackColor = true;
            // 
            // conditionTableLayoutPanel
            // 
            this.conditionTableLayoutPanel.AutoSize = true;
            this.conditionTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionTableLayoutPanel.ColumnCount = 2;
            this.conditionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.conditionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.conditionTableLayoutPanel.Controls.Add(this.typeComboBox, 1, 3);
            this.conditionTableLayoutPanel.Controls.Add(this.categoryComboBox, 1, 5);
            this.conditionTableLayoutPanel.Controls.Add(this.subTypeComboBox, 1, 4);
            this.conditionTableLayoutPanel.Controls.Add(this.departmentComboBox, 1, 1);
            this.conditionTableLayoutPanel.Controls.Add(this.priorityComboBox, 1, 6);
            this.conditionTableLayoutPanel.Controls.Add(this.departmentCheckBox, 0, 1);
            this.conditionTableLayoutPanel.Controls.Add(this.typeCheckBox, 0, 3);
            this.conditionTableLayoutPanel.Controls.Add(this.priorityCheckBox, 0, 6);
            this.conditionTableLayoutPanel.Controls.Add(this.requestorSearchControl, 1, 0);
            this.conditionTableLayoutPanel.Controls.Add(this.createTemplateLabel, 0, 7);
            this.conditionTableLayoutPanel.Controls.Add(this.createTemplateButton, 0, 8);
            this.conditionTableLayoutPanel.Controls.Add(this.locationComboBox, 1, 2);
            this.conditionTableLayoutPanel.Controls.Add(this.locationCheckBox, 0, 2);
            this.conditionTableLayoutPanel.Controls.Add(this.subtypeCheckBox, 0, 4);
            this.conditionTableLayoutPanel.Controls.Add(this.categoryCheckBox, 0, 5);
            this.conditionTableLayoutPanel.Controls.Add(this.requestorCheckBox, 0, 0);
            this.conditionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.conditionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.conditionTableLayoutPanel.Name = "conditionTableLayoutPanel";
            this.conditionTableLayoutPanel.RowCount = 9;
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.conditionTableLayoutPanel.Size = new System.Drawing.Size(326, 375);
            this.conditionTableLayoutPanel.TabIndex = 1;
            // 
            // departmentCheckBox
            // 
            this.departmentCheckBox.AutoSize = true;
            this.departmentCheckBox.Location = new System.Drawing.Point(0, 45);
            this.departmentCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.departmentCheckBox.Name = "departmentCheckBox";
            this.departmentCheckBox.Size = new System.Drawing.Size(15, 14);
            this.departmentCheckBox.TabIndex = 3;
            this.departmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // typeCheckBox
            // 
            this.typeCheckBox.AutoSize = true;
            this.typeCheckBox.Location = new System.Drawing.Point(0, 135);
            this.typeCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.typeCheckBox.Name = "typeCheckBox";
            this.typeCheckBox.Size = new System.Drawing.Size(15, 14);
            this.typeCheckBox.TabIndex = 7;
            this.typeCheckBox.UseVisualStyleBackColor = true;
            // 
            // priorityCheckBox
            // 
            this.priorityCheckBox.AutoSize = true;
            this.priorityCheckBox.Location = new System.Drawing.Point(0, 270);
            this.priorityCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.priorityCheckBox.Name = "priorityCheckBox";
            this.priorityCheckBox.Size = new System.Drawing.Size(15, 14);
            this.priorityCheckBox.TabIndex = 13;
            this.priorityCheckBox.UseVisualStyleBackColor = true;
            // 
            // PolicyMatchingCriteriaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 375);
            this.Controls.Add(this.conditionTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.typeComboBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf2.Id = -1;
            metadataLeaf2.ThisComponent = this.categoryComboBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf3.Id = -1;
            metadataLeaf3.ThisComponent = this.subTypeComboBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf4.Id = -1;
            metadataLeaf4.ThisComponent = this.departmentComboBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf5.Id = -1;
            metadataLeaf5.ThisComponent = this.priorityComboBox;
            metadataLeaf6.ComponentName = "UserSearchGridLookUpEdit";
            metadataLeaf6.Id = -1;
            metadataLeaf6.ThisComponent = this.requestorSearchControl;
            metadataLeaf7.ComponentName = "createTemplateLabel";
            metadataLeaf7.Id = -1;
            metadataLeaf7.ThisComponent = this.createTemplateLabel;
            metadataLeaf8.ComponentName = "createTemplateButton";
            metadataLeaf8.Id = -1;
            metadataLeaf8.ThisComponent = this.createTemplateButton;
            metadataLeaf9.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf9.Id = -1;
            metadataLeaf9.ThisComponent = this.locationComboBox;
            metadataLeaf10.ComponentName = "locationCheckBox";
            metadataLeaf10.Id = -1;
            metadataLeaf10.ThisComponent = this.locationCheckBox;
            metadataLeaf11.ComponentName = "subtypeCheckBox";
            metadataLeaf11.Id = -1;
            metadataLeaf11.ThisComponent = this.subtypeCheckBox;
            metadataLeaf12.ComponentName = "categoryCheckBox";
            metadataLeaf12.Id = -1;
            metadataLeaf12.ThisComponent = this.categoryCheckBox;
            metadataLeaf13.ComponentName = "requestorCheckBox";
            metadataLeaf13.Id = -1;
            metadataLeaf13.ThisComponent = this.requestorCheckBox;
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
            this.Name = "PolicyMatchingCriteriaPanel";
            this.Size = new System.Drawing.Size(326, 375);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderPolicyBindingSource)).EndInit();
            this.conditionTableLayoutPanel.ResumeLayout(false);
            this.conditionTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel conditionTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit typeComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit categoryComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit subTypeComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit departmentComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit priorityComboBox;
        private BrariVan.Application.TechnicianClient.AddIn.Administration.UserSearchGridLookUpEdit requestorSearchControl;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel createTemplateLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton createTemplateButton;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit locationComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox locationCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox subtypeCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox categoryCheckBox;
        private System.Windows.Forms.BindingSource workOrderPolicyBindingSource;
        private System.Windows.Forms.CheckBox departmentCheckBox;
        private System.Windows.Forms.CheckBox typeCheckBox;
        private System.Windows.Forms.CheckBox priorityCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox requestorCheckBox;
    }
}
