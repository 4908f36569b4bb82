namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	partial class RulesConfigurationPanel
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
			this._rulesConfigurationEmailsBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.rulesPanelBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._rulesConfigurationBrariVanTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
			((System.ComponentModel.ISupportInitialize)(this.rulesPanelBindingSource)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _rulesConfigurationEmailsBrariVanLabel
			// 
			this._rulesConfigurationEmailsBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._rulesConfigurationEmailsBrariVanLabel.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this._rulesConfigurationEmailsBrariVanLabel, 2);
			this._rulesConfigurationEmailsBrariVanLabel.IsRequired = false;
			this._rulesConfigurationEmailsBrariVanLabel.Location = new System.Drawing.Point(0, 0);
			this._rulesConfigurationEmailsBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this._rulesConfigurationEmailsBrariVanLabel.Name = "_rulesConfigurationEmailsBrariVanLabel";
			this._rulesConfigurationEmailsBrariVanLabel.Size = new System.Drawing.Size(366, 26);
			this._rulesConfigurationEmailsBrariVanLabel.TabIndex = 1;
			this._rulesConfigurationEmailsBrariVanLabel.Text = "Emails received meeting the rules defined below will not be converted into work orders:";
			// 
			// rulesPanelBindingSource
			// 
			this.rulesPanelBindingSource.DataSource = typeof(BrariVan.Business.HelpDesk.RulesConfiguration);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 169F));
			this.tableLayoutPanel.Controls.Add(this._rulesConfigurationEmailsBrariVanLabel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this._rulesConfigurationBrariVanTabControl, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(366, 230);
			this.tableLayoutPanel.TabIndex = 4;
			// 
			// _rulesConfigurationBrariVanTabControl
			// 
			this._rulesConfigurationBrariVanTabControl.AutoSaveSettings = false;
			this._rulesConfigurationBrariVanTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._rulesConfigurationBrariVanTabControl.BackColor = System.Drawing.Color.Transparent;
			this._rulesConfigurationBrariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.tableLayoutPanel.SetColumnSpan(this._rulesConfigurationBrariVanTabControl, 2);
			this._rulesConfigurationBrariVanTabControl.Location = new System.Drawing.Point(0, 36);
			this._rulesConfigurationBrariVanTabControl.Margin = new System.Windows.Forms.Padding(0);
			this._rulesConfigurationBrariVanTabControl.Name = "_rulesConfigurationBrariVanTabControl";
			this._rulesConfigurationBrariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.None;
			this._rulesConfigurationBrariVanTabControl.ShowTabHeader = false;
			this._rulesConfigurationBrariVanTabControl.Size = new System.Drawing.Size(366, 194);
			this._rulesConfigurationBrariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this._rulesConfigurationBrariVanTabControl.TabIndex = 2;
			this._rulesConfigurationBrariVanTabControl.TabSelectionMenuVisible = false;
			this._rulesConfigurationBrariVanTabControl.UserSettingsKey = "";
			this._rulesConfigurationBrariVanTabControl.UseUserSettings = false;
			// 
			// RulesConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf1.ComponentName = "_rulesConfigurationEmailsBrariVanLabel";
			metadataLeaf1.Id = 1470;
			metadataLeaf1.ThisComponent = this._rulesConfigurationEmailsBrariVanLabel;
			this.MetadataIds.Add(metadataLeaf1);
			this.Name = "RulesConfigurationPanel";
			this.Size = new System.Drawing.Size(366, 230);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.rulesPanelBindingSource)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.Configuration.IPersistComponentSettings)(this._rulesConfigurationBrariVanTabControl)).LoadComponentSettings();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel _rulesConfigurationEmailsBrariVanLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanTabControl _rulesConfigurationBrariVanTabControl;
		private System.Windows.Forms.BindingSource rulesPanelBindingSource;
	}
}
