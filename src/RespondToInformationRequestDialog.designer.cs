namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	partial class RespondToInformationRequestDialog
	{
    #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.dialogLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.responseAYTMemo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledAytMemo();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogLabel
            // 
            this.dialogLabel.AutoSize = true;
            this.dialogLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogLabel.IsRequired = false;
            this.dialogLabel.Location = new System.Drawing.Point(0, 0);
            this.dialogLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.dialogLabel.Name = "dialogLabel";
            this.dialogLabel.Size = new System.Drawing.Size(472, 26);
            this.dialogLabel.TabIndex = 0;
            this.dialogLabel.Text = "Enter your response to the Reviewer\'s information request. The Reviewer\'s Decisio" +
    "n Item will be updated with your response.";
            // 
            // responseAYTMemo
            // 
            this.responseAYTMemo.AcceptsReturn = true;
            this.responseAYTMemo.Caption = "Response:*";
            this.responseAYTMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.responseAYTMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.responseAYTMemo.FormKey = null;
            this.responseAYTMemo.HasPaddingForErrorIcon = true;
            this.responseAYTMemo.Location = new System.Drawing.Point(0, 36);
            this.responseAYTMemo.Margin = new System.Windows.Forms.Padding(0);
            this.responseAYTMemo.Name = "responseAYTMemo";
            this.responseAYTMemo.Size = new System.Drawing.Size(472, 239);
            this.responseAYTMemo.TabIndex = 1;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 285);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            this.dialogButtonBar.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("helpButton", 5852));
            this.dialogButtonBar.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("cancelButton", 5854));
            this.dialogButtonBar.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("acceptButton", 5853));
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(472, 43);
            this.dialogButtonBar.TabIndex = 2;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.OnHelpButton);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.dialogLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.responseAYTMemo, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(472, 275);
            this.tableLayoutPanel.TabIndex = 3;
            // 
            // RespondToInformationRequestDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(492, 338);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 5849;
            this.HelpContextId = ((short)(8060));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("dialogLabel", 5850, this.dialogLabel));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("BrariVanLabeledAytMemo", 5851, this.responseAYTMemo));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataContainer("DialogButtonBar", new BrariVan.Application.Framework.WinForms.Metadata[] {
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("helpButton", 5852),
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("cancelButton", 5854),
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("acceptButton", 5853)}, this.dialogButtonBar));
            this.MinimumSize = new System.Drawing.Size(500, 200);
            this.Name = "RespondToInformationRequestDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Response Detail";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

    #endregion


        #region  Private Instance Members
        private System.ComponentModel.IContainer components;

        private BrariVan.Application.Framework.WinForms.BrariVanLabeledAytMemo responseAYTMemo;

        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel dialogLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    #endregion
	}
}
