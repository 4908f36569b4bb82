/*
 * Shows one request for change in a dialog where a detail panel fills the form above a button bar.
 * Setting RequestForChange hands the object on to that panel, which InitializeComponent creates in
 * the constructor. The constructor hides the accept button, and the form's default accept button
 * is cleared after metadata is applied, so the user can only cancel or ask for help.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	using System;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Core.BOM.ChangeManagement;

	/// <summary>
	/// RFC detail dialog.
	/// </summary>
	public class RFCDetailDialog : BrariVanDialog
	{
		/// <summary>
		/// RFC.
		/// </summary>
		private RequestForChange _rfc;

		private System.ComponentModel.IContainer components = null;
		private DialogButtonBar dialogButtonBar;
		private RFCDetailPanel rfcDetailPanel;

		/// <summary>
		/// RFC.
		/// </summary>
		public RequestForChange RequestForChange
		{
			get
			{
				return _rfc;
			}
			set
			{
				_rfc = value;
				// The value is passed to the panel as given, null included, and it replaces
				// whatever the panel showed before.
				rfcDetailPanel.RFC = _rfc;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public RFCDetailDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This must follow InitializeComponent, because that call creates the panel.
			rfcDetailPanel.ParentBrariVanForm = (BrariVanForm)this;

			dialogButtonBar.AcceptButton.Visible = false;
		}

		/// <summary>
		/// Apply metadata.
		/// </summary>
		protected override void PostApplyMetadata()
		{
			// Base class implementation.
			base.PostApplyMetadata();

			// Cleared after the base call, so pressing Enter activates no default button.
			AcceptButton = null;
		}

		/// <summary>
		/// Help button clicked.
		/// </summary>
		/// <param name="sender">The object which raised the event.</param>
		/// <param name="e">Event data.</param>
		private void OnHelpButton(object sender, EventArgs e)
		{
			Help();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not during finalization.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			BrariVan.Application.Framework.WinForms.MetadataLeaf policyNameTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf statusTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf decisionDueDateTimePickerMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf decisionCompletedDateTimePickerMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer reviewerListControlMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLeaf arrangeByButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf sortOrderButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf nameButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf statusButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf actionsButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanLabel1Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf summaryTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf policyTypeTextBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf emailAllButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf emailButtonNoteTextMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf titleLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf learnMoreLinkLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanDevExpressButton1Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanDevExpressButton2Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf brariVanDevExpressButton3Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer rfcDetailPanelMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.rfcDetailPanel = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.RFCDetailPanel();
			this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.SuspendLayout();
			//
			// rfcDetailPanel
			//
			this.rfcDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rfcDetailPanel.IsWOPanel = false;
			this.rfcDetailPanel.Location = new System.Drawing.Point(0, 0);
			this.rfcDetailPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			policyNameTextBoxMetadata.ComponentName = "policyNameTextBox";
			policyNameTextBoxMetadata.Id = 5957;
			statusTextBoxMetadata.ComponentName = "statusTextBox";
			statusTextBoxMetadata.Id = 5955;
			decisionDueDateTimePickerMetadata.ComponentName = "decisionDueDateTimePicker";
			decisionDueDateTimePickerMetadata.Id = 5956;
			decisionCompletedDateTimePickerMetadata.ComponentName = "decisionCompletedDateTimePicker";
			decisionCompletedDateTimePickerMetadata.Id = 5954;
			reviewerListControlMetadata.ComponentName = "reviewerListControl";
			arrangeByButtonMetadata.ComponentName = "arrangeByButton";
			arrangeByButtonMetadata.Id = -1;
			sortOrderButtonMetadata.ComponentName = "sortOrderButton";
			sortOrderButtonMetadata.Id = -1;
			reviewerListControlMetadata.MetadataIds.Add(arrangeByButtonMetadata);
			reviewerListControlMetadata.MetadataIds.Add(sortOrderButtonMetadata);
			nameButtonMetadata.ComponentName = "nameButton";
			nameButtonMetadata.Id = 6059;
			statusButtonMetadata.ComponentName = "statusButton";
			statusButtonMetadata.Id = 6060;
			actionsButtonMetadata.ComponentName = "actionsButton";
			actionsButtonMetadata.Id = 6061;
			brariVanLabel1Metadata.ComponentName = "brariVanLabel1";
			brariVanLabel1Metadata.Id = 5950;
			summaryTextBoxMetadata.ComponentName = "summaryTextBox";
			summaryTextBoxMetadata.Id = 5952;
			policyTypeTextBoxMetadata.ComponentName = "policyTypeTextBox";
			policyTypeTextBoxMetadata.Id = 5953;
			emailAllButtonMetadata.ComponentName = "emailAllButton";
			emailAllButtonMetadata.Id = 5949;
			emailButtonNoteTextMetadata.ComponentName = "emailButtonNoteText";
			emailButtonNoteTextMetadata.Id = 6328;
			titleLabelMetadata.ComponentName = "titleLabel";
			titleLabelMetadata.Id = 6935;
			descriptionLabelMetadata.ComponentName = "descriptionLabel";
			descriptionLabelMetadata.Id = 6936;
			learnMoreLinkLabelMetadata.ComponentName = "learnMoreLinkLabel";
			learnMoreLinkLabelMetadata.Id = 6937;
			brariVanDevExpressButton1Metadata.ComponentName = "brariVanDevExpressButton1";
			brariVanDevExpressButton1Metadata.Id = -1;
			brariVanDevExpressButton1Metadata.ThisComponent = null;
			brariVanDevExpressButton2Metadata.ComponentName = "brariVanDevExpressButton2";
			brariVanDevExpressButton2Metadata.Id = -1;
			brariVanDevExpressButton2Metadata.ThisComponent = null;
			brariVanDevExpressButton3Metadata.ComponentName = "brariVanDevExpressButton3";
			brariVanDevExpressButton3Metadata.Id = -1;
			brariVanDevExpressButton3Metadata.ThisComponent = null;
			this.rfcDetailPanel.MetadataIds.Add(policyNameTextBoxMetadata);
			this.rfcDetailPanel.MetadataIds.Add(statusTextBoxMetadata);
			this.rfcDetailPanel.MetadataIds.Add(decisionDueDateTimePickerMetadata);
			this.rfcDetailPanel.MetadataIds.Add(decisionCompletedDateTimePickerMetadata);
			this.rfcDetailPanel.MetadataIds.Add(reviewerListControlMetadata);
			this.rfcDetailPanel.MetadataIds.Add(nameButtonMetadata);
			this.rfcDetailPanel.MetadataIds.Add(statusButtonMetadata);
			this.rfcDetailPanel.MetadataIds.Add(actionsButtonMetadata);
			this.rfcDetailPanel.MetadataIds.Add(brariVanLabel1Metadata);
			this.rfcDetailPanel.MetadataIds.Add(summaryTextBoxMetadata);
			this.rfcDetailPanel.MetadataIds.Add(policyTypeTextBoxMetadata);
			this.rfcDetailPanel.MetadataIds.Add(emailAllButtonMetadata);
			this.rfcDetailPanel.MetadataIds.Add(emailButtonNoteTextMetadata);
			this.rfcDetailPanel.MetadataIds.Add(titleLabelMetadata);
			this.rfcDetailPanel.MetadataIds.Add(descriptionLabelMetadata);
			this.rfcDetailPanel.MetadataIds.Add(learnMoreLinkLabelMetadata);
			this.rfcDetailPanel.MetadataIds.Add(brariVanDevExpressButton1Metadata);
			this.rfcDetailPanel.MetadataIds.Add(brariVanDevExpressButton2Metadata);
			this.rfcDetailPanel.MetadataIds.Add(brariVanDevExpressButton3Metadata);
			this.rfcDetailPanel.Name = "rfcDetailPanel";
			this.rfcDetailPanel.RFC = null;
			this.rfcDetailPanel.Size = new System.Drawing.Size(592, 588);
			this.rfcDetailPanel.TabIndex = 0;
			this.rfcDetailPanel.ConsolidateMetadataIds();
			//
			// dialogButtonBar
			//
			this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(0, 588);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 5948;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 5946;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 5947;
			this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
			this.dialogButtonBar.Size = new System.Drawing.Size(592, 53);
			this.dialogButtonBar.TabIndex = 1;
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.OnHelpButton);
			this.dialogButtonBar.ConsolidateMetadataIds();
			//
			// RFCDetailDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(592, 641);
			this.Controls.Add(this.rfcDetailPanel);
			this.Controls.Add(this.dialogButtonBar);
			this.FormMetadataId = 5945;
			this.HelpContextId = 8051;
			this.MaximumSize = new System.Drawing.Size(900, 800);
			rfcDetailPanelMetadata.ComponentName = "RFCDetailPanel";
			rfcDetailPanelMetadata.MetadataIds.Add(policyNameTextBoxMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(statusTextBoxMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(decisionDueDateTimePickerMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(decisionCompletedDateTimePickerMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(reviewerListControlMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(nameButtonMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(statusButtonMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(actionsButtonMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(brariVanLabel1Metadata);
			rfcDetailPanelMetadata.MetadataIds.Add(summaryTextBoxMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(policyTypeTextBoxMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(emailAllButtonMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(emailButtonNoteTextMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(titleLabelMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(descriptionLabelMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(learnMoreLinkLabelMetadata);
			rfcDetailPanelMetadata.MetadataIds.Add(brariVanDevExpressButton1Metadata);
			rfcDetailPanelMetadata.MetadataIds.Add(brariVanDevExpressButton2Metadata);
			rfcDetailPanelMetadata.MetadataIds.Add(brariVanDevExpressButton3Metadata);
			rfcDetailPanelMetadata.ThisComponent = this.rfcDetailPanel;
			dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(rfcDetailPanelMetadata);
			this.MetadataIds.Add(dialogButtonBarMetadata);
			this.MinimumSize = new System.Drawing.Size(400, 550);
			this.Name = "RFCDetailDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
