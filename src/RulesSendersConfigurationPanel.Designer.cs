namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	partial class RulesSendersConfigurationPanel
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
			this._rulesSendersRestoreDefaultsBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this._rulesSendersBrariVanMemo = new BrariVan.Application.Framework.WinForms.BrariVanMemo();
			this.rulesSendersBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.rulesSendersBindingSource)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _rulesSendersRestoreDefaultsBrariVanButton
			// 
			this._rulesSendersRestoreDefaultsBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._rulesSendersRestoreDefaultsBrariVanButton.AutoSize = true;
			this._rulesSendersRestoreDefaultsBrariVanButton.Location = new System.Drawing.Point(178, 0);
			this._rulesSendersRestoreDefaultsBrariVanButton.Margin = new System.Windows.Forms.Padding(0);
			this._rulesSendersRestoreDefaultsBrariVanButton.Name = "_rulesSendersRestoreDefaultsBrariVanButton";
			this._rulesSendersRestoreDefaultsBrariVanButton.Size = new System.Drawing.Size(104, 23);
			this._rulesSendersRestoreDefaultsBrariVanButton.TabIndex = 5;
			this._rulesSendersRestoreDefaultsBrariVanButton.Text = "Restore Defaults";
			this._rulesSendersRestoreDefaultsBrariVanButton.UseVisualStyleBackColor = true;
			this._rulesSendersRestoreDefaultsBrariVanButton.Click += new System.EventHandler(this.RulesSendersREstoreDefaultsBrariVanButton_Click);
			// 
			// _rulesSendersBrariVanMemo
			// 
			this._rulesSendersBrariVanMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this._rulesSendersBrariVanMemo.Location = new System.Drawing.Point(0, 25);
			this._rulesSendersBrariVanMemo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this._rulesSendersBrariVanMemo.Multiline = true;
			this._rulesSendersBrariVanMemo.Name = "_rulesSendersBrariVanMemo";
			this._rulesSendersBrariVanMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._rulesSendersBrariVanMemo.Size = new System.Drawing.Size(282, 128);
			this._rulesSendersBrariVanMemo.TabIndex = 6;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this._rulesSendersRestoreDefaultsBrariVanButton, 0, 0);
			this.tableLayoutPanel.Controls.Add(this._rulesSendersBrariVanMemo, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(282, 153);
			this.tableLayoutPanel.TabIndex = 2;
			// 
			// RulesSendersConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf1.ComponentName = "_rulesSendersRestoreDefaultsBrariVanButton";
			metadataLeaf1.Id = 1475;
			metadataLeaf1.ThisComponent = this._rulesSendersRestoreDefaultsBrariVanButton;
			metadataLeaf2.ComponentName = "_rulesSendersBrariVanMemo";
			metadataLeaf2.Id = 1476;
			metadataLeaf2.ThisComponent = this._rulesSendersBrariVanMemo;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.Name = "RulesSendersConfigurationPanel";
			this.Size = new System.Drawing.Size(282, 153);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.rulesSendersBindingSource)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.BindingSource rulesSendersBindingSource;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private BrariVan.Application.Framework.WinForms.BrariVanButton _rulesSendersRestoreDefaultsBrariVanButton;
		private BrariVan.Application.Framework.WinForms.BrariVanMemo _rulesSendersBrariVanMemo;
	}
}
