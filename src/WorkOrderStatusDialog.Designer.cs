namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class WorkOrderStatusDialog
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf systemTypeComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.descriptionTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.systemTypeComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.workOrderStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.workOrderStatusBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Caption = "Status Name:";
            this.descriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.descriptionTextBox.FormKey = null;
            this.descriptionTextBox.HasPaddingForErrorIcon = true;
            this.descriptionTextBox.Location = new System.Drawing.Point(0, 42);
            this.descriptionTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(327, 35);
            this.descriptionTextBox.TabIndex = 1;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(322, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Work Order Statuses are used to...";
            // 
            // systemTypeComboBox
            // 
            this.systemTypeComboBox.Caption = "System Type:";
            this.systemTypeComboBox.DataSource = null;
            this.systemTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.systemTypeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.systemTypeComboBox.FormKey = null;
            this.systemTypeComboBox.HasPaddingForErrorIcon = true;
            this.systemTypeComboBox.Location = new System.Drawing.Point(0, 87);
            this.systemTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.systemTypeComboBox.Name = "systemTypeComboBox";
            this.systemTypeComboBox.Size = new System.Drawing.Size(327, 36);
            this.systemTypeComboBox.TabIndex = 2;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 133);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 3759;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 3761;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 3760;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(327, 50);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar1_CancelButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar1_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // workOrderStatusBindingSource
            // 
            this.workOrderStatusBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.WorkOrderStatus);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.systemTypeComboBox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 123);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // WorkOrderStatusDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 193);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 3755;
            this.HelpContextId = 1069;
            descriptionTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            descriptionTextBoxMetadata.Id = 3757;
            descriptionTextBoxMetadata.ThisComponent = this.descriptionTextBox;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 3756;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            systemTypeComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            systemTypeComboBoxMetadata.Id = 3758;
            systemTypeComboBoxMetadata.ThisComponent = this.systemTypeComboBox;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(descriptionTextBoxMetadata);
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(systemTypeComboBoxMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.Name = "WorkOrderStatusDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Work Order Status";
            ((System.ComponentModel.ISupportInitialize)(this.workOrderStatusBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource workOrderStatusBindingSource;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox descriptionTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox systemTypeComboBox;
    }
}
