using System.Windows.Forms;
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	partial class ReviewHistoryDialog
	{

    #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviewHistoryDialog));
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.respondButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.historyDetailList = new BrariVan.Application.Framework.WinForms.DetailListControl();
            this.historyLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.reviewerTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.changeReviewerButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.dialogButtonBar, "dialogButtonBar");
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.tableLayoutPanel1.SetColumnSpan(this.dialogButtonBar, 2);
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("helpButton", 5867));
            this.dialogButtonBar.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("cancelButton", 5869));
            this.dialogButtonBar.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("acceptButton", 5868));
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.OnHelpButton);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // respondButton
            // 
            resources.ApplyResources(this.respondButton, "respondButton");
            this.respondButton.Name = "respondButton";
            this.respondButton.UseVisualStyleBackColor = true;
            this.respondButton.Click += new System.EventHandler(this.respondButton_Click);
            this.respondButton.AutoSize = true;
            // 
            // historyDetailList
            // 
            this.historyDetailList.Actions = null;
            this.historyDetailList.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel1.SetColumnSpan(this.historyDetailList, 2);
            this.historyDetailList.DefaultAction = null;
            resources.ApplyResources(this.historyDetailList, "historyDetailList");
            this.historyDetailList.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("arrangeByButton", -1));
            this.historyDetailList.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("sortOrderButton", -1));
            this.historyDetailList.Name = "historyDetailList";
            this.historyDetailList.ShowSortHeader = false;
            this.historyDetailList.ConsolidateMetadataIds();
            // 
            // historyLabel
            // 
            resources.ApplyResources(this.historyLabel, "historyLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.historyLabel, 2);
            this.historyLabel.IsRequired = false;
            this.historyLabel.Name = "historyLabel";
            // 
            // reviewerTextBox
            // 
            resources.ApplyResources(this.reviewerTextBox, "reviewerTextBox");
            this.reviewerTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.reviewerTextBox.FormKey = null;
            this.reviewerTextBox.HasPaddingForErrorIcon = false;
            this.reviewerTextBox.IsHyperLink = true;
            this.reviewerTextBox.Name = "reviewerTextBox";
            this.reviewerTextBox.ReadOnly = true;
            this.reviewerTextBox.HyperLinkDoubleClick += new System.EventHandler(this.reviewerTextBox_HyperLinkDoubleClick);
            // 
            // changeReviewerButton
            // 
            resources.ApplyResources(this.changeReviewerButton, "changeReviewerButton");
            this.changeReviewerButton.Name = "changeReviewerButton";
            this.changeReviewerButton.UseVisualStyleBackColor = true;
            this.changeReviewerButton.Click += new System.EventHandler(this.changeReviewerButton_Click);
            this.changeReviewerButton.AutoSize = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.dialogButtonBar, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.respondButton, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.historyDetailList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.historyLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.reviewerTextBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.changeReviewerButton, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ReviewHistoryDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormMetadataId = 5855;
            this.HelpContextId = ((short)(8055));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataContainer("DialogButtonBar", new BrariVan.Application.Framework.WinForms.Metadata[] {
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("helpButton", 5867),
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("cancelButton", 5869),
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("acceptButton", 5868)}, this.dialogButtonBar));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("respondButton", 5870, this.respondButton));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataContainer("DetailListControl", new BrariVan.Application.Framework.WinForms.Metadata[] {
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("arrangeByButton", -1),
            new BrariVan.Application.Framework.WinForms.MetadataLeaf("sortOrderButton", -1)}, this.historyDetailList));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("historyLabel", 5866, this.historyLabel));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("BrariVanLabeledTextBox", 5856, this.reviewerTextBox));
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf("changeReviewerButton", 5857, this.changeReviewerButton));
            this.Name = "ReviewHistoryDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		}

    #endregion

        #region  Private Instance Members
        private System.ComponentModel.IContainer components;

        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.BrariVanButton respondButton;
        private BrariVan.Application.Framework.WinForms.DetailListControl historyDetailList;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel historyLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox reviewerTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton changeReviewerButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        #endregion
	}
}
