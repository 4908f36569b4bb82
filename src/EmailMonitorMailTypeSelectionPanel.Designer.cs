namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class EmailMonitorMailTypeSelectionPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel mailSettingsDescriptionLabel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.BindingSource emailMonitorMailTypeConfigurationBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanButton settingsButton;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox mailTypeComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanPanel currentSettingsPanel;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf settingsButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf mailTypeComboBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer currentSettingsPanelMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.mailSettingsDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.settingsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.mailTypeComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.emailMonitorMailTypeConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currentSettingsPanel = new BrariVan.Application.Framework.WinForms.BrariVanPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.emailMonitorMailTypeConfigurationBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mailSettingsDescriptionLabel
            // 
            this.mailSettingsDescriptionLabel.AutoSize = true;
            this.mailSettingsDescriptionLabel.CausesValidation = false;
            this.tableLayoutPanel1.SetColumnSpan(this.mailSettingsDescriptionLabel, 2);
            this.mailSettingsDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailSettingsDescriptionLabel.IsRequired = false;
            this.mailSettingsDescriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.mailSettingsDescriptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mailSettingsDescriptionLabel.Name = "mailSettingsDescriptionLabel";
            this.mailSettingsDescriptionLabel.Size = new System.Drawing.Size(445, 13);
            this.mailSettingsDescriptionLabel.TabIndex = 0;
            this.mailSettingsDescriptionLabel.Text = "Select and configure how the Mail Monitor will receive mail.";
            // 
            // settingsButton
            // 
            this.settingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settingsButton.AutoSize = true;
            this.settingsButton.CausesValidation = false;
            this.settingsButton.Location = new System.Drawing.Point(178, 37);
            this.settingsButton.Margin = new System.Windows.Forms.Padding(0);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Size = new System.Drawing.Size(75, 23);
            this.settingsButton.TabIndex = 6;
            this.settingsButton.Text = "Settings...";
            this.settingsButton.UseVisualStyleBackColor = true;
            this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            // 
            // mailTypeComboBox
            // 
            this.mailTypeComboBox.Caption = "E-mail Type:";
            this.mailTypeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.emailMonitorMailTypeConfigurationBindingSource, "EmailMonitorMailType", true));
            this.mailTypeComboBox.DataSource = null;
            this.mailTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mailTypeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.mailTypeComboBox.FormKey = null;
            this.mailTypeComboBox.HasPaddingForErrorIcon = true;
            this.mailTypeComboBox.Location = new System.Drawing.Point(0, 22);
            this.mailTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 2);
            this.mailTypeComboBox.Name = "mailTypeComboBox";
            this.mailTypeComboBox.Size = new System.Drawing.Size(178, 36);
            this.mailTypeComboBox.TabIndex = 7;
            // 
            // emailMonitorMailTypeConfigurationBindingSource
            // 
            this.emailMonitorMailTypeConfigurationBindingSource.DataSource = typeof(BrariVan.Business.HelpDesk.EmailMonitorMailTypeConfiguration);
            // 
            // currentSettingsPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.currentSettingsPanel, 2);
            this.currentSettingsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.currentSettingsPanel.Location = new System.Drawing.Point(3, 69);
            this.currentSettingsPanel.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.currentSettingsPanel.Name = "currentSettingsPanel";
            this.currentSettingsPanel.Size = new System.Drawing.Size(439, 210);
            this.currentSettingsPanel.TabIndex = 8;
            this.currentSettingsPanel.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Controls.Add(this.mailSettingsDescriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingsButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mailTypeComboBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.currentSettingsPanel, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(445, 320);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // EmailMonitorMailTypeSelectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            descriptionLabelMetadata.ComponentName = "mailSettingsDescriptionLabel";
            descriptionLabelMetadata.Id = 3591;
            descriptionLabelMetadata.ThisComponent = this.mailSettingsDescriptionLabel;
            settingsButtonMetadata.ComponentName = "settingsButton";
            settingsButtonMetadata.Id = 6778;
            settingsButtonMetadata.ThisComponent = this.settingsButton;
            mailTypeComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            mailTypeComboBoxMetadata.Id = 6809;
            mailTypeComboBoxMetadata.ThisComponent = this.mailTypeComboBox;
            currentSettingsPanelMetadata.ComponentName = "BrariVanPanel";
            currentSettingsPanelMetadata.ThisComponent = this.currentSettingsPanel;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(settingsButtonMetadata);
            this.MetadataIds.Add(mailTypeComboBoxMetadata);
            this.MetadataIds.Add(currentSettingsPanelMetadata);
            this.Name = "EmailMonitorMailTypeSelectionPanel";
            this.Size = new System.Drawing.Size(445, 320);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.emailMonitorMailTypeConfigurationBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
