namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class EmailMonitorLotusConfigurationPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.settingsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.passwordLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.lotusSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userNameLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.serverNameLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.testLoginButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.labelConfigurationDescription = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.settingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lotusSettingsBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsGroupBox.Controls.Add(this.passwordLabeledTextBox);
            this.settingsGroupBox.Controls.Add(this.userNameLabeledTextBox);
            this.settingsGroupBox.Controls.Add(this.serverNameLabeledTextBox);
            this.settingsGroupBox.Controls.Add(this.testLoginButton);
            this.settingsGroupBox.Location = new System.Drawing.Point(9, 44);
            this.settingsGroupBox.Margin = new System.Windows.Forms.Padding(9, 0, 9, 9);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(351, 203);
            this.settingsGroupBox.TabIndex = 1;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "Lotus Server Settings";
            // 
            // passwordLabeledTextBox
            // 
            this.passwordLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordLabeledTextBox.Caption = "Password:";
            this.passwordLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lotusSettingsBindingSource, "LotusPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.passwordLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.passwordLabeledTextBox.FormKey = null;
            this.passwordLabeledTextBox.HasPaddingForErrorIcon = true;
            this.passwordLabeledTextBox.Location = new System.Drawing.Point(19, 115);
            this.passwordLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.passwordLabeledTextBox.Name = "passwordLabeledTextBox";
            this.passwordLabeledTextBox.PasswordChar = '*';
            this.passwordLabeledTextBox.Size = new System.Drawing.Size(329, 35);
            this.passwordLabeledTextBox.TabIndex = 2;
            // 
            // lotusSettingsBindingSource
            // 
            this.lotusSettingsBindingSource.DataSource = typeof(BrariVan.Business.Administration.LotusEmailConfiguration);
            // 
            // userNameLabeledTextBox
            // 
            this.userNameLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userNameLabeledTextBox.Caption = "User Name:";
            this.userNameLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lotusSettingsBindingSource, "LotusUserName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userNameLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userNameLabeledTextBox.FormKey = null;
            this.userNameLabeledTextBox.HasPaddingForErrorIcon = true;
            this.userNameLabeledTextBox.Location = new System.Drawing.Point(19, 70);
            this.userNameLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.userNameLabeledTextBox.Name = "userNameLabeledTextBox";
            this.userNameLabeledTextBox.Size = new System.Drawing.Size(329, 35);
            this.userNameLabeledTextBox.TabIndex = 1;
            // 
            // serverNameLabeledTextBox
            // 
            this.serverNameLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serverNameLabeledTextBox.Caption = "Server Name:";
            this.serverNameLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lotusSettingsBindingSource, "LotusServer", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.serverNameLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.serverNameLabeledTextBox.FormKey = null;
            this.serverNameLabeledTextBox.HasPaddingForErrorIcon = true;
            this.serverNameLabeledTextBox.Location = new System.Drawing.Point(19, 25);
            this.serverNameLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.serverNameLabeledTextBox.Name = "serverNameLabeledTextBox";
            this.serverNameLabeledTextBox.Size = new System.Drawing.Size(329, 35);
            this.serverNameLabeledTextBox.TabIndex = 0;
            // 
            // testLoginButton
            // 
            this.testLoginButton.AutoSize = true;
            this.testLoginButton.CausesValidation = false;
            this.testLoginButton.Location = new System.Drawing.Point(19, 165);
            this.testLoginButton.Name = "testLoginButton";
            this.testLoginButton.Size = new System.Drawing.Size(87, 25);
            this.testLoginButton.TabIndex = 3;
            this.testLoginButton.Text = "Test Login";
            this.testLoginButton.UseVisualStyleBackColor = true;
            this.testLoginButton.Click += new System.EventHandler(this.testLoginButton_Click);
            // 
            // labelConfigurationDescription
            // 
            this.labelConfigurationDescription.AutoSize = true;
            this.labelConfigurationDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelConfigurationDescription.IsRequired = false;
            this.labelConfigurationDescription.Location = new System.Drawing.Point(9, 9);
            this.labelConfigurationDescription.Margin = new System.Windows.Forms.Padding(9);
            this.labelConfigurationDescription.Name = "labelConfigurationDescription";
            this.labelConfigurationDescription.Size = new System.Drawing.Size(351, 26);
            this.labelConfigurationDescription.TabIndex = 0;
            this.labelConfigurationDescription.Text = "Enter the Lotus server name.  Specify the account credentials to use when receivin" +
                "g e-mail messages.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.settingsGroupBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelConfigurationDescription, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(369, 267);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // EmailMonitorLotusConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "settingsGroupBox";
            metadataLeaf1.Id = 7420;
            metadataLeaf1.ThisComponent = this.settingsGroupBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 7426;
            metadataLeaf2.ThisComponent = this.passwordLabeledTextBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 7427;
            metadataLeaf3.ThisComponent = this.userNameLabeledTextBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 7428;
            metadataLeaf4.ThisComponent = this.serverNameLabeledTextBox;
            metadataLeaf5.ComponentName = "testLoginButton";
            metadataLeaf5.Id = 7429;
            metadataLeaf5.ThisComponent = this.testLoginButton;
            metadataLeaf6.ComponentName = "labelConfigurationDescription";
            metadataLeaf6.Id = 7419;
            metadataLeaf6.ThisComponent = this.labelConfigurationDescription;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.Name = "EmailMonitorLotusConfigurationPanel";
            this.Size = new System.Drawing.Size(369, 267);
            this.ConsolidateMetadataIds();
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lotusSettingsBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanLabel labelConfigurationDescription;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox settingsGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox passwordLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox userNameLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox serverNameLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton testLoginButton;
        private System.Windows.Forms.BindingSource lotusSettingsBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
