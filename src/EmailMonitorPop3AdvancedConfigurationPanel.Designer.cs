namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class EmailMonitorPop3AdvancedConfigurationPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf serverPortNumberGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf incomingMailPortNumberMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf useDefaultsButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf useSSLCheckBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf serverTimeOutGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf serverTimeoutComboBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.serverPortNumberGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.portNumbersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.incomingMailPortNumberLabeledNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.emailAdvancedSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.useDefaultsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.useSSLCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.serverTimeOutGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.serverTimeoutComboBox = new BrariVan.Application.Framework.WinForms.BrariVanComboBox();
            this.advancedEmailTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.containerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.serverPortNumberGroupBox.SuspendLayout();
            this.portNumbersTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailAdvancedSettingsBindingSource)).BeginInit();
            this.serverTimeOutGroupBox.SuspendLayout();
            this.containerTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // serverPortNumberGroupBox
            // 
            this.serverPortNumberGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.serverPortNumberGroupBox.Controls.Add(this.portNumbersTableLayoutPanel);
            this.serverPortNumberGroupBox.Location = new System.Drawing.Point(0, 0);
            this.serverPortNumberGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.serverPortNumberGroupBox.Name = "serverPortNumberGroupBox";
            this.serverPortNumberGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.serverPortNumberGroupBox.Size = new System.Drawing.Size(338, 137);
            this.serverPortNumberGroupBox.TabIndex = 4;
            this.serverPortNumberGroupBox.TabStop = false;
            this.serverPortNumberGroupBox.Text = "Server Port Numbers";
            // 
            // portNumbersTableLayoutPanel
            // 
            this.portNumbersTableLayoutPanel.ColumnCount = 2;
            this.portNumbersTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.portNumbersTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.portNumbersTableLayoutPanel.Controls.Add(this.incomingMailPortNumberLabeledNumericUpDown, 0, 0);
            this.portNumbersTableLayoutPanel.Controls.Add(this.useDefaultsButton, 0, 2);
            this.portNumbersTableLayoutPanel.Controls.Add(this.useSSLCheckBox, 0, 1);
            this.portNumbersTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portNumbersTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.portNumbersTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.portNumbersTableLayoutPanel.Name = "portNumbersTableLayoutPanel";
            this.portNumbersTableLayoutPanel.RowCount = 3;
            this.portNumbersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.portNumbersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.portNumbersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.portNumbersTableLayoutPanel.Size = new System.Drawing.Size(318, 104);
            this.portNumbersTableLayoutPanel.TabIndex = 5;
            // 
            // incomingMailPortNumberLabeledNumericUpDown
            // 
            this.incomingMailPortNumberLabeledNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.incomingMailPortNumberLabeledNumericUpDown.AutoSize = true;
            this.incomingMailPortNumberLabeledNumericUpDown.Caption = "Incoming Mail (POP3):";
            this.incomingMailPortNumberLabeledNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.emailAdvancedSettingsBindingSource, "Pop3Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.incomingMailPortNumberLabeledNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.incomingMailPortNumberLabeledNumericUpDown.FormKey = null;
            this.incomingMailPortNumberLabeledNumericUpDown.HasPaddingForErrorIcon = true;
            this.incomingMailPortNumberLabeledNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.incomingMailPortNumberLabeledNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this.incomingMailPortNumberLabeledNumericUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.incomingMailPortNumberLabeledNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.incomingMailPortNumberLabeledNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.incomingMailPortNumberLabeledNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.incomingMailPortNumberLabeledNumericUpDown.Name = "incomingMailPortNumberLabeledNumericUpDown";
            this.incomingMailPortNumberLabeledNumericUpDown.Size = new System.Drawing.Size(152, 35);
            this.incomingMailPortNumberLabeledNumericUpDown.TabIndex = 1;
            this.incomingMailPortNumberLabeledNumericUpDown.Text = "0";
            this.incomingMailPortNumberLabeledNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // emailAdvancedSettingsBindingSource
            // 
            this.emailAdvancedSettingsBindingSource.DataSource = typeof(BrariVan.Business.Administration.Pop3EmailConfiguration);
            // 
            // useDefaultsButton
            // 
            this.useDefaultsButton.AutoSize = true;
            this.useDefaultsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.useDefaultsButton.Location = new System.Drawing.Point(0, 72);
            this.useDefaultsButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.useDefaultsButton.Name = "useDefaultsButton";
            this.useDefaultsButton.Size = new System.Drawing.Size(78, 23);
            this.useDefaultsButton.TabIndex = 3;
            this.useDefaultsButton.Text = "Use Defaults";
            this.useDefaultsButton.UseVisualStyleBackColor = true;
            this.useDefaultsButton.Click += new System.EventHandler(this.useDefaultsButton_Click);
            // 
            // useSSLCheckBox
            // 
            this.useSSLCheckBox.AutoSize = true;
            this.portNumbersTableLayoutPanel.SetColumnSpan(this.useSSLCheckBox, 2);
            this.useSSLCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.emailAdvancedSettingsBindingSource, "Pop3UseSSL", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.useSSLCheckBox.Location = new System.Drawing.Point(0, 45);
            this.useSSLCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.useSSLCheckBox.Name = "useSSLCheckBox";
            this.useSSLCheckBox.Size = new System.Drawing.Size(271, 17);
            this.useSSLCheckBox.TabIndex = 2;
            this.useSSLCheckBox.Text = "This server requires an encrypted connection (SSL)";
            this.useSSLCheckBox.UseVisualStyleBackColor = true;
            this.useSSLCheckBox.Click += new System.EventHandler(this.useSSLCheckBox_Click);
            // 
            // serverTimeOutGroupBox
            // 
            this.serverTimeOutGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.serverTimeOutGroupBox.Controls.Add(this.serverTimeoutComboBox);
            this.serverTimeOutGroupBox.Location = new System.Drawing.Point(0, 152);
            this.serverTimeOutGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.serverTimeOutGroupBox.Name = "serverTimeOutGroupBox";
            this.serverTimeOutGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.serverTimeOutGroupBox.Size = new System.Drawing.Size(338, 59);
            this.serverTimeOutGroupBox.TabIndex = 7;
            this.serverTimeOutGroupBox.TabStop = false;
            this.serverTimeOutGroupBox.Text = "Server Timeouts";
            // 
            // serverTimeoutComboBox
            // 
            this.serverTimeoutComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.serverTimeoutComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.emailAdvancedSettingsBindingSource, "EmailServerTimeout", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.serverTimeoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serverTimeoutComboBox.FormattingEnabled = true;
            this.serverTimeoutComboBox.Location = new System.Drawing.Point(10, 23);
            this.serverTimeoutComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.serverTimeoutComboBox.Name = "serverTimeoutComboBox";
            this.serverTimeoutComboBox.Size = new System.Drawing.Size(128, 21);
            this.serverTimeoutComboBox.TabIndex = 4;
            // 
            // advancedEmailTableLayoutOrganizer
            // 
            this.advancedEmailTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // containerTableLayoutPanel
            // 
            this.containerTableLayoutPanel.AutoScroll = true;
            this.containerTableLayoutPanel.ColumnCount = 1;
            this.containerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.containerTableLayoutPanel.Controls.Add(this.serverPortNumberGroupBox, 0, 0);
            this.containerTableLayoutPanel.Controls.Add(this.serverTimeOutGroupBox, 0, 1);
            this.containerTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerTableLayoutPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.containerTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.containerTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.containerTableLayoutPanel.Name = "containerTableLayoutPanel";
            this.containerTableLayoutPanel.RowCount = 3;
            this.containerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.containerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.containerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.containerTableLayoutPanel.Size = new System.Drawing.Size(338, 225);
            this.containerTableLayoutPanel.TabIndex = 3;
            // 
            // EmailMonitorPop3AdvancedConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.containerTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            serverPortNumberGroupBoxMetadataLeaf.ComponentName = "serverPortNumberGroupBox";
            serverPortNumberGroupBoxMetadataLeaf.Id = 1060;
            serverPortNumberGroupBoxMetadataLeaf.ThisComponent = this.serverPortNumberGroupBox;
            incomingMailPortNumberMetadataLeaf.ComponentName = "BrariVanLabeledNumericUpDown";
            incomingMailPortNumberMetadataLeaf.Id = 1061;
            incomingMailPortNumberMetadataLeaf.ThisComponent = this.incomingMailPortNumberLabeledNumericUpDown;
            useDefaultsButtonMetadataLeaf.ComponentName = "useDefaultsButton";
            useDefaultsButtonMetadataLeaf.Id = 1063;
            useDefaultsButtonMetadataLeaf.ThisComponent = this.useDefaultsButton;
            useSSLCheckBoxMetadataLeaf.ComponentName = "useSSLCheckBox";
            useSSLCheckBoxMetadataLeaf.Id = 7310;
            useSSLCheckBoxMetadataLeaf.ThisComponent = this.useSSLCheckBox;
            serverTimeOutGroupBoxMetadataLeaf.ComponentName = "serverTimeOutGroupBox";
            serverTimeOutGroupBoxMetadataLeaf.Id = 1064;
            serverTimeOutGroupBoxMetadataLeaf.ThisComponent = this.serverTimeOutGroupBox;
            serverTimeoutComboBoxMetadataLeaf.ComponentName = "serverTimeoutComboBox";
            serverTimeoutComboBoxMetadataLeaf.Id = 1065;
            serverTimeoutComboBoxMetadataLeaf.ThisComponent = this.serverTimeoutComboBox;
            this.MetadataIds.Add(serverPortNumberGroupBoxMetadataLeaf);
            this.MetadataIds.Add(incomingMailPortNumberMetadataLeaf);
            this.MetadataIds.Add(useDefaultsButtonMetadataLeaf);
            this.MetadataIds.Add(useSSLCheckBoxMetadataLeaf);
            this.MetadataIds.Add(serverTimeOutGroupBoxMetadataLeaf);
            this.MetadataIds.Add(serverTimeoutComboBoxMetadataLeaf);
            this.Name = "EmailMonitorPop3AdvancedConfigurationPanel";
            this.Size = new System.Drawing.Size(338, 225);
            this.ConsolidateMetadataIds();
            this.serverPortNumberGroupBox.ResumeLayout(false);
            this.portNumbersTableLayoutPanel.ResumeLayout(false);
            this.portNumbersTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailAdvancedSettingsBindingSource)).EndInit();
            this.serverTimeOutGroupBox.ResumeLayout(false);
            this.containerTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer advancedEmailTableLayoutOrganizer;
        private System.Windows.Forms.TableLayoutPanel containerTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox serverPortNumberGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown incomingMailPortNumberLabeledNumericUpDown;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox serverTimeOutGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanComboBox serverTimeoutComboBox;
        private System.Windows.Forms.TableLayoutPanel portNumbersTableLayoutPanel;
        private System.Windows.Forms.BindingSource emailAdvancedSettingsBindingSource;
        private BrariVan.Application.Framework.WinForms.BrariVanButton useDefaultsButton;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox useSSLCheckBox;
    }
}
