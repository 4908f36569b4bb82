namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class EmailMonitorLotusCurrentSettingsPanel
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.lotusSettingsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.serverLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.userNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.userNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.lotusSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lotusSettingsGroupBox
            // 
            this.lotusSettingsGroupBox.CausesValidation = false;
            this.lotusSettingsGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.lotusSettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lotusSettingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.lotusSettingsGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.lotusSettingsGroupBox.Name = "lotusSettingsGroupBox";
            this.lotusSettingsGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.lotusSettingsGroupBox.Size = new System.Drawing.Size(430, 85);
            this.lotusSettingsGroupBox.TabIndex = 1;
            this.lotusSettingsGroupBox.TabStop = false;
            this.lotusSettingsGroupBox.Text = "Current Configuration";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.serverLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.serverValueLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.userNameValueLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.userNameLabel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(410, 52);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // serverLabel
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.CausesValidation = false;
            this.serverLabel.IsRequired = false;
            this.serverLabel.Location = new System.Drawing.Point(6, 3);
            this.serverLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(70, 13);
            this.serverLabel.TabIndex = 0;
            this.serverLabel.Text = "Lotus Server:";
            // 
            // serverValueLabel
            // 
            this.serverValueLabel.AutoSize = true;
            this.serverValueLabel.CausesValidation = false;
            this.serverValueLabel.IsRequired = false;
            this.serverValueLabel.Location = new System.Drawing.Point(88, 3);
            this.serverValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverValueLabel.Name = "serverValueLabel";
            this.serverValueLabel.Size = new System.Drawing.Size(36, 13);
            this.serverValueLabel.TabIndex = 1;
            this.serverValueLabel.Text = "server";
            // 
            // userNameValueLabel
            // 
            this.userNameValueLabel.AutoSize = true;
            this.userNameValueLabel.CausesValidation = false;
            this.userNameValueLabel.IsRequired = false;
            this.userNameValueLabel.Location = new System.Drawing.Point(88, 25);
            this.userNameValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.userNameValueLabel.Name = "userNameValueLabel";
            this.userNameValueLabel.Size = new System.Drawing.Size(27, 13);
            this.userNameValueLabel.TabIndex = 3;
            this.userNameValueLabel.Text = "user";
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.CausesValidation = false;
            this.userNameLabel.IsRequired = false;
            this.userNameLabel.Location = new System.Drawing.Point(6, 25);
            this.userNameLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(63, 13);
            this.userNameLabel.TabIndex = 2;
            this.userNameLabel.Text = "User Name:";
            // 
            // EmailMonitorLotusCurrentSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lotusSettingsGroupBox);
            metadataLeaf1.ComponentName = "lotusSettingsGroupBox";
            metadataLeaf1.Id = 7412;
            metadataLeaf1.ThisComponent = this.lotusSettingsGroupBox;
            metadataLeaf2.ComponentName = "serverLabel";
            metadataLeaf2.Id = 7413;
            metadataLeaf2.ThisComponent = this.serverLabel;
            metadataLeaf3.ComponentName = "serverValueLabel";
            metadataLeaf3.Id = -1;
            metadataLeaf3.ThisComponent = this.serverValueLabel;
            metadataLeaf4.ComponentName = "userNameValueLabel";
            metadataLeaf4.Id = -1;
            metadataLeaf4.ThisComponent = this.userNameValueLabel;
            metadataLeaf5.ComponentName = "userNameLabel";
            metadataLeaf5.Id = 7414;
            metadataLeaf5.ThisComponent = this.userNameLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.Name = "EmailMonitorLotusCurrentSettingsPanel";
            this.Size = new System.Drawing.Size(430, 85);
            this.ConsolidateMetadataIds();
            this.lotusSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox lotusSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel serverLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel serverValueLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel userNameValueLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel userNameLabel;
    }
}
