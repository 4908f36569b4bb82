namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class ConfigureWorkOrderLifecyclePolicyNotificationsDialog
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
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.configureWorkOrderLifecycleNotificationsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._brariVanTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // configureWorkOrderLifecycleNotificationsLabel
            // 
            this.configureWorkOrderLifecycleNotificationsLabel.AutoSize = true;
            this.configureWorkOrderLifecycleNotificationsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configureWorkOrderLifecycleNotificationsLabel.IsRequired = false;
            this.configureWorkOrderLifecycleNotificationsLabel.Location = new System.Drawing.Point(3, 0);
            this.configureWorkOrderLifecycleNotificationsLabel.Name = "configureWorkOrderLifecycleNotificationsLabel";
            this.configureWorkOrderLifecycleNotificationsLabel.Size = new System.Drawing.Size(486, 26);
            this.configureWorkOrderLifecycleNotificationsLabel.TabIndex = 2;
            this.configureWorkOrderLifecycleNotificationsLabel.Text = "Notifications can be sent to the Reviewer(s),  Technician(s) Assigned or Escalate" +
                " to Technician(s) throughout various points during the Work Order Lyfecycle.";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 647);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 6000;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 5998;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 5999;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(10, 20, 10, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(492, 43);
            this.dialogButtonBar.TabIndex = 4;
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.OnCancel);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.OnAccept);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.OnHelp);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.configureWorkOrderLifecycleNotificationsLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._brariVanTabControl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(492, 637);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _brariVanTabControl
            // 
            this._brariVanTabControl.AutoSaveSettings = false;
            this._brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
            this._brariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._brariVanTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._brariVanTabControl.Location = new System.Drawing.Point(0, 46);
            this._brariVanTabControl.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this._brariVanTabControl.Name = "_brariVanTabControl";
            this._brariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            this._brariVanTabControl.ShowTabHeader = false;
            this._brariVanTabControl.Size = new System.Drawing.Size(492, 591);
            this._brariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._brariVanTabControl.TabIndex = 1;
            this._brariVanTabControl.TabSelectionMenuVisible = false;
            this._brariVanTabControl.UseUserSettings = false;
            this._brariVanTabControl.UserSettingsKey = "";
            // 
            // ConfigureWorkOrderLifecyclePolicyNotificationsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 5996;
            metadataLeaf4.ComponentName = "configureWorkOrderLifecycleNotificationsLabel";
            metadataLeaf4.Id = 5997;
            metadataLeaf4.ThisComponent = this.configureWorkOrderLifecycleNotificationsLabel;
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataContainer1);
            this.MinimumSize = new System.Drawing.Size(520, 600);
            this.Name = "ConfigureWorkOrderLifecyclePolicyNotificationsDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "ConfigureWorkOrderLifecyclePolicyNotificationsDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._brariVanTabControl.LoadComponentSettings();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel configureWorkOrderLifecycleNotificationsLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanTabControl _brariVanTabControl;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
    }
}
