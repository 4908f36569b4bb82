namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	using BrariVan.Application.Framework.WinForms;

	partial class RFCDetailPanel
	{
		#region Constants
		private const int ChangeActionItemMetadataId = 5961;
		private const int EmailActionItemMetadataId = 5960;
		private const int OpenActionItemMetadataId = 5958;
		private const int RespondActionItemMetadataId = 5959;
		private const int LearnMoreAboutChangeManagementMapId = 8010;
		#endregion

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
			MetadataLeaf metadataLeaf1 = new MetadataLeaf();
			MetadataLeaf metadataLeaf2 = new MetadataLeaf();
			MetadataLeaf metadataLeaf3 = new MetadataLeaf();
			MetadataLeaf metadataLeaf4 = new MetadataLeaf();
			MetadataLeaf metadataLeaf5 = new MetadataLeaf();
			MetadataLeaf metadataLeaf6 = new MetadataLeaf();
			MetadataContainer metadataContainer1 = new MetadataContainer();
			MetadataLeaf metadataLeaf7 = new MetadataLeaf();
			MetadataLeaf metadataLeaf8 = new MetadataLeaf();
			MetadataLeaf metadataLeaf9 = new MetadataLeaf();
			MetadataLeaf metadataLeaf10 = new MetadataLeaf();
			MetadataLeaf metadataLeaf11 = new MetadataLeaf();
			MetadataLeaf metadataLeaf12 = new MetadataLeaf();
			MetadataLeaf metadataLeaf13 = new MetadataLeaf();
			MetadataLeaf metadataLeaf14 = new MetadataLeaf();
			MetadataLeaf metadataLeaf15 = new MetadataLeaf();
			MetadataLeaf metadataLeaf16 = new MetadataLeaf();
			MetadataLeaf metadataLeaf17 = new MetadataLeaf();
			MetadataLeaf metadataLeaf18 = new MetadataLeaf();
			this.policyNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.rfcBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.statusTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.decisionDueDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.decisionCompletedDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.reviewerListControl = new BrariVan.Application.Framework.WinForms.DetailListControl();
			this.actionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openActionItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.respondActionItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.emailActionItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.changeActionItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.nameButton = new BrariVan.Application.Framework.WinForms.BrariVanDevExpressButton();
			this.statusButton = new BrariVan.Application.Framework.WinForms.BrariVanDevExpressButton();
			this.actionsButton = new BrariVan.Application.Framework.WinForms.BrariVanDevExpressButton();
			this._brariVanLabel1 = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.summaryTextBox = new BrariVan.Application.Framework.WinForms.Common.BrariVanNavigableTextBox();
			this.policyTypeTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.requiredNumberOfApprovalsTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.emailAllButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.emailButtonNoteText = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.titleLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.learnMoreLinkLabel = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
			this.rfcDetailTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.noRfcMessageTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.informatinSymbolPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.rfcBindingSource)).BeginInit();
			this.actionMenu.SuspendLayout();
			this.rfcDetailTableLayoutPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.noRfcMessageTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.informatinSymbolPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// policyNameTextBox
			// 
			this.policyNameTextBox.Caption = "Policy Name:";
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.policyNameTextBox, 2);
			this.policyNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.rfcBindingSource, "PolicyName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.policyNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.policyNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.policyNameTextBox.FormKey = null;
			this.policyNameTextBox.HasPaddingForErrorIcon = false;
			this.policyNameTextBox.Location = new System.Drawing.Point(10, 10);
			this.policyNameTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.policyNameTextBox.Name = "policyNameTextBox";
			this.policyNameTextBox.ReadOnly = true;
			this.policyNameTextBox.Size = new System.Drawing.Size(270, 50);
			this.policyNameTextBox.TabIndex = 0;
			// 
			// rfcBindingSource
			// 
			this.rfcBindingSource.DataSource = typeof(BrariVan.Core.BOM.ChangeManagement.RequestForChange);
			// 
			// statusTextBox
			// 
			this.statusTextBox.Caption = "Status:";
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.statusTextBox, 2);
			this.statusTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.rfcBindingSource, "LocalizedStatus", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.statusTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.statusTextBox.FormKey = null;
			this.statusTextBox.HasPaddingForErrorIcon = false;
			this.statusTextBox.Location = new System.Drawing.Point(10, 60);
			this.statusTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.statusTextBox.Name = "statusTextBox";
			this.statusTextBox.ReadOnly = true;
			this.statusTextBox.Size = new System.Drawing.Size(270, 50);
			this.statusTextBox.TabIndex = 2;
			// 
			// decisionDueDateTimePicker
			// 
			this.decisionDueDateTimePicker.Caption = "Decision Due Date:";
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.decisionDueDateTimePicker, 2);
			this.decisionDueDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.rfcBindingSource, "DueDate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.decisionDueDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.decisionDueDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.decisionDueDateTimePicker.FormKey = null;
			this.decisionDueDateTimePicker.HasPaddingForErrorIcon = false;
			this.decisionDueDateTimePicker.Location = new System.Drawing.Point(310, 10);
			this.decisionDueDateTimePicker.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.decisionDueDateTimePicker.Name = "decisionDueDateTimePicker";
			this.decisionDueDateTimePicker.ReadOnly = true;
			this.decisionDueDateTimePicker.Size = new System.Drawing.Size(205, 50);
			this.decisionDueDateTimePicker.TabIndex = 4;
			this.decisionDueDateTimePicker.Text = "1/1/0001";
			// 
			// decisionCompletedDateTimePicker
			// 
			this.decisionCompletedDateTimePicker.Caption = "Decision Completed:";
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.decisionCompletedDateTimePicker, 2);
			this.decisionCompletedDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.rfcBindingSource, "FinalDecisionDate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.decisionCompletedDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.decisionCompletedDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.decisionCompletedDateTimePicker.FormKey = null;
			this.decisionCompletedDateTimePicker.HasPaddingForErrorIcon = false;
			this.decisionCompletedDateTimePicker.Location = new System.Drawing.Point(310, 60);
			this.decisionCompletedDateTimePicker.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
			this.decisionCompletedDateTimePicker.Name = "decisionCompletedDateTimePicker";
			this.decisionCompletedDateTimePicker.ReadOnly = true;
			this.decisionCompletedDateTimePicker.Size = new System.Drawing.Size(205, 50);
			this.decisionCompletedDateTimePicker.TabIndex = 5;
			this.decisionCompletedDateTimePicker.Text = "1/1/0001";
			// 
			// reviewerListControl
			// 
			this.reviewerListControl.ActionMode = BrariVan.Application.Framework.WinForms.ActionDisplayMode.Buttons;
			this.reviewerListControl.Actions = this.actionMenu;
			this.reviewerListControl.BackColor = System.Drawing.SystemColors.Window;
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.reviewerListControl, 4);
			this.reviewerListControl.DefaultAction = null;
			this.reviewerListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reviewerListControl.Location = new System.Drawing.Point(10, 236);
			this.reviewerListControl.Margin = new System.Windows.Forms.Padding(0);
			this.reviewerListControl.MaxButtons = 4;
			metadataLeaf1.ComponentName = "arrangeByButton";
			metadataLeaf1.Id = -1;
			metadataLeaf2.ComponentName = "sortOrderButton";
			metadataLeaf2.Id = -1;
			this.reviewerListControl.MetadataIds.Add(metadataLeaf1);
			this.reviewerListControl.MetadataIds.Add(metadataLeaf2);
			this.reviewerListControl.Name = "reviewerListControl";
			this.reviewerListControl.ShowSortHeader = false;
			this.reviewerListControl.Size = new System.Drawing.Size(505, 252);
			this.reviewerListControl.TabIndex = 7;
			this.reviewerListControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.reviewerListControl_ProcessGridKey);
			this.reviewerListControl.ProcessGridDoubleClick += new System.EventHandler(this.reviewerListControl_ProcessGridDoubleClick);
			this.reviewerListControl.UpdateActionButton += new BrariVan.Application.Framework.WinForms.DetailListControl.UpdateActionButtonEventHandler(this.OnUpdateActionButton);
			this.reviewerListControl.ConsolidateMetadataIds();
			// 
			// actionMenu
			// 
			this.actionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openActionItem,
            this.respondActionItem,
            this.emailActionItem,
            this.changeActionItem});
			this.actionMenu.Name = "contextMenuStrip1";
			this.actionMenu.Size = new System.Drawing.Size(153, 114);
			// 
			// openActionItem
			// 
			this.openActionItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CM_OpenHistory;
			this.openActionItem.ImageTransparentColor = System.Drawing.Color.Teal;
			this.openActionItem.Name = "openActionItem";
			this.openActionItem.Size = new System.Drawing.Size(152, 22);
			this.openActionItem.Text = "Open";
			this.openActionItem.ToolTipText = "Open the workorder";
			this.openActionItem.Click += new System.EventHandler(this.OnOpen);
			// 
			// respondActionItem
			// 
			this.respondActionItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CM_Document1Edit;
			this.respondActionItem.ImageTransparentColor = System.Drawing.Color.Teal;
			this.respondActionItem.Name = "respondActionItem";
			this.respondActionItem.Size = new System.Drawing.Size(152, 22);
			this.respondActionItem.Text = "Respond";
			this.respondActionItem.ToolTipText = "Respond to the reviewer";
			this.respondActionItem.Click += new System.EventHandler(this.OnRespond);
			// 
			// emailActionItem
			// 
			this.emailActionItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.EmailActionItem;
			this.emailActionItem.ImageTransparentColor = System.Drawing.Color.Teal;
			this.emailActionItem.Name = "emailActionItem";
			this.emailActionItem.Size = new System.Drawing.Size(152, 22);
			this.emailActionItem.Text = "Email";
			this.emailActionItem.ToolTipText = "Email the reviewer";
			this.emailActionItem.Click += new System.EventHandler(this.OnEmail);
			// 
			// changeActionItem
			// 
			this.changeActionItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.ChangeActionItem;
			this.changeActionItem.Name = "changeActionItem";
			this.changeActionItem.Size = new System.Drawing.Size(152, 22);
			this.changeActionItem.Text = "Change";
			this.changeActionItem.ToolTipText = "Change the reviewer";
			this.changeActionItem.Click += new System.EventHandler(this.OnReassign);
			// 
			// nameButton
			// 
			this.nameButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.nameButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nameButton.Location = new System.Drawing.Point(10, 218);
			this.nameButton.Margin = new System.Windows.Forms.Padding(0);
			this.nameButton.Name = "nameButton";
			this.nameButton.Size = new System.Drawing.Size(190, 18);
			this.nameButton.TabIndex = 8;
			this.nameButton.TabStop = false;
			this.nameButton.Text = "Name";
			// 
			// statusButton
			// 
			this.statusButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.statusButton, 2);
			this.statusButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusButton.Location = new System.Drawing.Point(200, 218);
			this.statusButton.Margin = new System.Windows.Forms.Padding(0);
			this.statusButton.Name = "statusButton";
			this.statusButton.Size = new System.Drawing.Size(190, 18);
			this.statusButton.TabIndex = 9;
			this.statusButton.TabStop = false;
			this.statusButton.Text = "Status";
			// 
			// actionsButton
			// 
			this.actionsButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.actionsButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.actionsButton.Location = new System.Drawing.Point(390, 218);
			this.actionsButton.Margin = new System.Windows.Forms.Padding(0);
			this.actionsButton.Name = "actionsButton";
			this.actionsButton.Size = new System.Drawing.Size(125, 18);
			this.actionsButton.TabIndex = 10;
			this.actionsButton.TabStop = false;
			this.actionsButton.Text = "Actions";
			// 
			// _brariVanLabel1
			// 
			this._brariVanLabel1.AutoSize = true;
			this._brariVanLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._brariVanLabel1.IsRequired = false;
			this._brariVanLabel1.Location = new System.Drawing.Point(10, 205);
			this._brariVanLabel1.Margin = new System.Windows.Forms.Padding(0);
			this._brariVanLabel1.Name = "_brariVanLabel1";
			this._brariVanLabel1.Size = new System.Drawing.Size(190, 13);
			this._brariVanLabel1.TabIndex = 6;
			this._brariVanLabel1.Text = "Reviewers:";
			// 
			// summaryTextBox
			// 
			this.summaryTextBox.ButtonImage = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.GoToWorkOrder;
			this.summaryTextBox.Caption = "WorkOrder Summary:";
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.summaryTextBox, 4);
			this.summaryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.summaryTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.summaryTextBox.FormKey = null;
			this.summaryTextBox.HasPaddingForErrorIcon = false;
			this.summaryTextBox.IsNavigationEnabled = true;
			this.summaryTextBox.Location = new System.Drawing.Point(10, 155);
			this.summaryTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.summaryTextBox.Name = "summaryTextBox";
			this.summaryTextBox.ReadOnly = true;
			this.summaryTextBox.Size = new System.Drawing.Size(505, 50);
			this.summaryTextBox.TabIndex = 6;
			this.summaryTextBox.NavigationClick += new System.EventHandler(this.OnSummaryNavigationClick);
			// 
			// policyTypeTextBox
			// 
			this.policyTypeTextBox.Caption = "Policy Type:";
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.policyTypeTextBox, 2);
			this.policyTypeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.rfcBindingSource, "LocalizedApprovalWorkflow", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.policyTypeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.policyTypeTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.policyTypeTextBox.FormKey = null;
			this.policyTypeTextBox.HasPaddingForErrorIcon = false;
			this.policyTypeTextBox.Location = new System.Drawing.Point(10, 110);
			this.policyTypeTextBox.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
			this.policyTypeTextBox.Name = "policyTypeTextBox";
			this.policyTypeTextBox.ReadOnly = true;
			this.policyTypeTextBox.Size = new System.Drawing.Size(270, 35);
			this.policyTypeTextBox.TabIndex = 1;
			// 
			// requiredNumberOfApprovalsTextBox
			// 
			this.requiredNumberOfApprovalsTextBox.Caption = "The number of required Approvals:";
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.requiredNumberOfApprovalsTextBox, 2);
			this.requiredNumberOfApprovalsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.rfcBindingSource, "RequiredNumberOfApprovals", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.requiredNumberOfApprovalsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.requiredNumberOfApprovalsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.requiredNumberOfApprovalsTextBox.FormKey = null;
			this.requiredNumberOfApprovalsTextBox.HasPaddingForErrorIcon = false;
			this.requiredNumberOfApprovalsTextBox.Location = new System.Drawing.Point(310, 60);
			this.requiredNumberOfApprovalsTextBox.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
			this.requiredNumberOfApprovalsTextBox.Name = "requiredNumberOfApprovalsTextBox";
			this.requiredNumberOfApprovalsTextBox.ReadOnly = true;
			this.requiredNumberOfApprovalsTextBox.IsRequired = false;
			this.requiredNumberOfApprovalsTextBox.Size = new System.Drawing.Size(270, 35);
			this.requiredNumberOfApprovalsTextBox.TabIndex = 3;
			// 
			// emailAllButton
			// 
			this.emailAllButton.AutoSize = true;
			this.emailAllButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailAllButton.Location = new System.Drawing.Point(406, 10);
			this.emailAllButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.emailAllButton.Name = "emailAllButton";
			this.emailAllButton.Size = new System.Drawing.Size(93, 23);
			this.emailAllButton.TabIndex = 8;
			this.emailAllButton.Text = "Email Approvers";
			this.emailAllButton.UseVisualStyleBackColor = true;
			this.emailAllButton.Click += new System.EventHandler(this.OnEmailAll);
			// 
			// emailButtonNoteText
			// 
			this.emailButtonNoteText.AutoSize = true;
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.emailButtonNoteText, 4);
			this.emailButtonNoteText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailButtonNoteText.IsRequired = false;
			this.emailButtonNoteText.Location = new System.Drawing.Point(10, 537);
			this.emailButtonNoteText.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.emailButtonNoteText.Name = "emailButtonNoteText";
			this.emailButtonNoteText.Size = new System.Drawing.Size(505, 13);
			this.emailButtonNoteText.TabIndex = 11;
			this.emailButtonNoteText.Text = "_Note:  Only undecided Approvers will be e-mailed.";
			this.emailButtonNoteText.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.IsRequired = false;
			this.titleLabel.Location = new System.Drawing.Point(98, 32);
			this.titleLabel.Margin = new System.Windows.Forms.Padding(15, 32, 20, 10);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(407, 13);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = "_This Work Order is not currently managed by a Request for Change.";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.IsRequired = false;
			this.descriptionLabel.Location = new System.Drawing.Point(98, 73);
			this.descriptionLabel.Margin = new System.Windows.Forms.Padding(15, 5, 20, 10);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(407, 26);
			this.descriptionLabel.TabIndex = 2;
			this.descriptionLabel.Text = "_A Change Management Policy can be applied to this Work Order if the Work Order\'s" +
    " data is changed to match an existing Change Management Policy.\r\n";
			// 
			// learnMoreLinkLabel
			// 
			this.learnMoreLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.learnMoreLinkLabel.AutoSize = true;
			this.learnMoreLinkLabel.Location = new System.Drawing.Point(98, 114);
			this.learnMoreLinkLabel.Margin = new System.Windows.Forms.Padding(15, 5, 20, 0);
			this.learnMoreLinkLabel.Name = "learnMoreLinkLabel";
			this.learnMoreLinkLabel.Size = new System.Drawing.Size(407, 13);
			this.learnMoreLinkLabel.TabIndex = 3;
			this.learnMoreLinkLabel.TabStop = true;
			this.learnMoreLinkLabel.Text = "_Learn more about Change Management";
			this.learnMoreLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.learnMoreLinkLabel_LinkClicked);
			// 
			// rfcDetailTableLayoutPanel
			// 
			this.rfcDetailTableLayoutPanel.ColumnCount = 4;
			this.rfcDetailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.rfcDetailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.rfcDetailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.rfcDetailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.rfcDetailTableLayoutPanel.Controls.Add(this.policyNameTextBox, 0, 0);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.statusTextBox, 0, 1);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.policyTypeTextBox, 2, 0);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.requiredNumberOfApprovalsTextBox, 2, 1);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.reviewerListControl, 0, 6);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.nameButton, 0, 5);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.statusButton, 1, 5);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.actionsButton, 3, 5);
			this.rfcDetailTableLayoutPanel.Controls.Add(this._brariVanLabel1, 0, 4);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.summaryTextBox, 0, 3);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.decisionDueDateTimePicker, 0, 2);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.decisionCompletedDateTimePicker, 2, 2);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.emailButtonNoteText, 0, 8);
			this.rfcDetailTableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 0, 7);
			this.rfcDetailTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rfcDetailTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.rfcDetailTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.rfcDetailTableLayoutPanel.MinimumSize = new System.Drawing.Size(250, 350);
			this.rfcDetailTableLayoutPanel.Name = "rfcDetailTableLayoutPanel";
			this.rfcDetailTableLayoutPanel.Padding = new System.Windows.Forms.Padding(10);
			this.rfcDetailTableLayoutPanel.RowCount = 9;
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rfcDetailTableLayoutPanel.Size = new System.Drawing.Size(525, 560);
			this.rfcDetailTableLayoutPanel.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.rfcDetailTableLayoutPanel.SetColumnSpan(this.flowLayoutPanel1, 4);
			this.flowLayoutPanel1.Controls.Add(this.emailAllButton);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(13, 491);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(499, 33);
			this.flowLayoutPanel1.TabIndex = 12;
			// 
			// noRfcMessageTableLayoutPanel
			// 
			this.noRfcMessageTableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
			this.noRfcMessageTableLayoutPanel.ColumnCount = 2;
			this.noRfcMessageTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.noRfcMessageTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.noRfcMessageTableLayoutPanel.Controls.Add(this.informatinSymbolPictureBox, 0, 0);
			this.noRfcMessageTableLayoutPanel.Controls.Add(this.titleLabel, 1, 0);
			this.noRfcMessageTableLayoutPanel.Controls.Add(this.descriptionLabel, 1, 1);
			this.noRfcMessageTableLayoutPanel.Controls.Add(this.learnMoreLinkLabel, 1, 2);
			this.noRfcMessageTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.noRfcMessageTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.noRfcMessageTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.noRfcMessageTableLayoutPanel.Name = "noRfcMessageTableLayoutPanel";
			this.noRfcMessageTableLayoutPanel.RowCount = 3;
			this.noRfcMessageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.noRfcMessageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.noRfcMessageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.noRfcMessageTableLayoutPanel.Size = new System.Drawing.Size(525, 560);
			this.noRfcMessageTableLayoutPanel.TabIndex = 1;
			// 
			// informatinSymbolPictureBox
			// 
			this.informatinSymbolPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.informatinSymbolPictureBox.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Symbol_Information;
			this.informatinSymbolPictureBox.Location = new System.Drawing.Point(20, 20);
			this.informatinSymbolPictureBox.Margin = new System.Windows.Forms.Padding(20, 20, 15, 0);
			this.informatinSymbolPictureBox.Name = "informatinSymbolPictureBox";
			this.informatinSymbolPictureBox.Size = new System.Drawing.Size(48, 48);
			this.informatinSymbolPictureBox.TabIndex = 0;
			this.informatinSymbolPictureBox.TabStop = false;
			// 
			// RFCDetailPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(390, 430);
			this.Controls.Add(this.rfcDetailTableLayoutPanel);
			this.Controls.Add(this.noRfcMessageTableLayoutPanel);
			metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf3.Id = 5957;
			metadataLeaf3.ThisComponent = this.policyNameTextBox;
			metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf4.Id = 5955;
			metadataLeaf4.ThisComponent = this.statusTextBox;
			metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf5.Id = 5956;
			metadataLeaf5.ThisComponent = this.decisionDueDateTimePicker;
			metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf6.Id = 5954;
			metadataLeaf6.ThisComponent = this.decisionCompletedDateTimePicker;
			metadataContainer1.ComponentName = "DetailListControl";
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.MetadataIds.Add(metadataLeaf2);
			metadataContainer1.ThisComponent = this.reviewerListControl;
			metadataLeaf7.ComponentName = "nameButton";
			metadataLeaf7.Id = 6059;
			metadataLeaf7.ThisComponent = this.nameButton;
			metadataLeaf8.ComponentName = "statusButton";
			metadataLeaf8.Id = 6060;
			metadataLeaf8.ThisComponent = this.statusButton;
			metadataLeaf9.ComponentName = "actionsButton";
			metadataLeaf9.Id = 6061;
			metadataLeaf9.ThisComponent = this.actionsButton;
			metadataLeaf10.ComponentName = "_brariVanLabel1";
			metadataLeaf10.Id = 5950;
			metadataLeaf10.ThisComponent = this._brariVanLabel1;
			metadataLeaf11.ComponentName = "BrariVanNavigableTextBox";
			metadataLeaf11.Id = 5952;
			metadataLeaf11.ThisComponent = this.summaryTextBox;
			metadataLeaf12.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf12.Id = 5953;
			metadataLeaf12.ThisComponent = this.policyTypeTextBox;
			metadataLeaf13.ComponentName = "emailButtonNoteText";
			metadataLeaf13.Id = 6328;
			metadataLeaf13.ThisComponent = this.emailButtonNoteText;
			metadataLeaf14.ComponentName = "emailAllButton";
			metadataLeaf14.Id = 5949;
			metadataLeaf14.ThisComponent = this.emailAllButton;
			metadataLeaf15.ComponentName = "titleLabel";
			metadataLeaf15.Id = 6935;
			metadataLeaf15.ThisComponent = this.titleLabel;
			metadataLeaf16.ComponentName = "descriptionLabel";
			metadataLeaf16.Id = 6936;
			metadataLeaf16.ThisComponent = this.descriptionLabel;
			metadataLeaf17.ComponentName = "learnMoreLinkLabel";
			metadataLeaf17.Id = 6937;
			metadataLeaf17.ThisComponent = this.learnMoreLinkLabel;
			metadataLeaf18.ComponentName = "requiredNumberOfApprovalsTextBox";
			metadataLeaf18.Id = 8847;
			metadataLeaf18.ThisComponent = this.requiredNumberOfApprovalsTextBox;
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataContainer1);
			this.MetadataIds.Add(metadataLeaf7);
			this.MetadataIds.Add(metadataLeaf8);
			this.MetadataIds.Add(metadataLeaf9);
			this.MetadataIds.Add(metadataLeaf10);
			this.MetadataIds.Add(metadataLeaf11);
			this.MetadataIds.Add(metadataLeaf12);
			this.MetadataIds.Add(metadataLeaf13);
			this.MetadataIds.Add(metadataLeaf14);
			this.MetadataIds.Add(metadataLeaf15);
			this.MetadataIds.Add(metadataLeaf16);
			this.MetadataIds.Add(metadataLeaf17);
			this.MetadataIds.Add(metadataLeaf18);
			this.Name = "RFCDetailPanel";
			this.Size = new System.Drawing.Size(525, 560);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.rfcBindingSource)).EndInit();
			this.actionMenu.ResumeLayout(false);
			this.rfcDetailTableLayoutPanel.ResumeLayout(false);
			this.rfcDetailTableLayoutPanel.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.noRfcMessageTableLayoutPanel.ResumeLayout(false);
			this.noRfcMessageTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.informatinSymbolPictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion


		private System.Windows.Forms.TableLayoutPanel rfcDetailTableLayoutPanel;
		private BrariVan.Application.Framework.WinForms.Common.BrariVanNavigableTextBox summaryTextBox;
		private BrariVanButton emailAllButton;
		private BrariVanLabeledTextBox policyNameTextBox;
		private BrariVanLabeledTextBox statusTextBox;
		private BrariVanLabeledTextBox decisionDueDateTimePicker;
		private BrariVanLabeledTextBox decisionCompletedDateTimePicker;
		private DetailListControl reviewerListControl;
		private BrariVanDevExpressButton nameButton;
		private BrariVanDevExpressButton statusButton;
		private BrariVanDevExpressButton actionsButton;
		private System.Windows.Forms.ContextMenuStrip actionMenu;
		private BrariVanToolStripMenuItem openActionItem;
		private BrariVanToolStripMenuItem respondActionItem;
		private BrariVanToolStripMenuItem emailActionItem;
		private BrariVanToolStripMenuItem changeActionItem;
		private BrariVanLabeledTextBox policyTypeTextBox;
		private BrariVanLabeledTextBox requiredNumberOfApprovalsTextBox;
		private BrariVanLabel _brariVanLabel1;
		private System.Windows.Forms.BindingSource rfcBindingSource;
		private BrariVanLabel emailButtonNoteText;
		private System.Windows.Forms.TableLayoutPanel noRfcMessageTableLayoutPanel;
		private System.Windows.Forms.PictureBox informatinSymbolPictureBox;
		private BrariVanLabel titleLabel;
		private BrariVanLabel descriptionLabel;
		private BrariVanLinkLabel learnMoreLinkLabel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

		/// <summary>
		/// Used to represent the 2 RFC panels.
		/// </summary>
		private enum RfcPanelType
		{
			RfcDetailsPanel,
			NoRfcMessagePanel
		}
	}
}
