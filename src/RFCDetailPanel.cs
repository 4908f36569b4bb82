using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Business.ChangeManagement;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.HelpDesk;
using BrariVan.Utility.Common.Logging;


namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public partial class RFCDetailPanel : BrariVanPanel
	{
		#region Constants
		/// <summary>
		/// Property to indicate if the panel is part of WO Detail Window.
		/// </summary>
		[Browsable(true),
		 Description("Specifies if the panel is part of WO Detail window. If so, WO summary will be hidden"),
		 DefaultValue(true)]
		public bool IsWOPanel
		{
			get
			{
				return _isWOPanel;
			}
			set
			{
				// Acts only on a real change. Because _isWOPanel starts false, setting false
				// leaves the summary row shown, and setting true hides every control in the
				// summary row.
				if (_isWOPanel != value)
				{
					ShowHideRow(rfcDetailTableLayoutPanel.GetRow(summaryTextBox), !value);
					_isWOPanel = value;
				}
			}
		}

		const Int32 NewUnsavedEntityId = 0;
		#endregion

		#region Fields
		private RequestForChange _rfc;
		private bool _canModifyWorkOrder;
		private bool _isWOPanel = false;
		#endregion

		#region Constructors
		public RFCDetailPanel()
		{
			InitializeComponent();
		}

		public RFCDetailPanel(RequestForChange rfc)
		{
			InitializeComponent();
			RFC = rfc;
		}

		public RFCDetailPanel(BrariVanForm brariVanForm) : base(brariVanForm)
		{
			InitializeComponent();
			// This must be set before the RFC lookup below, because ParentEditableObject returns
			// the form's object only when IsWOPanel is true; otherwise it returns RFC, which is
			// still null here.
			IsWOPanel = true;
			// Clears the design-time text so no placeholder date shows before an RFC is bound.
			decisionDueDateTimePicker.Text = null;
			decisionCompletedDateTimePicker.Text = null;
			RequestForChange rfc;
			if (ParentEditableObject is WorkOrder 
				&& ChangeManagementModule.IsChangeControlled((WorkOrder)(this.ParentEditableObject), out rfc))
			{
				RFC = rfc;
			}
		}
		#endregion

		#region Properties
		public RequestForChange RFC
		{
			get
			{
				return _rfc;
			}
				
			set
			{
				_rfc = value;
			}
		}

		public IEditableObject ParentEditableObject
		{
			get
			{

				// Inside a work order detail window this is the form's work order; as a standalone
				// panel it is the RFC itself.
				return IsWOPanel ? base.ParentEditableObject : RFC;
			}
		}

		/// <summary>
		/// Is this a new change-controlled WO Panel Window?
		/// </summary>
		public bool IsNewChangeControlledWorkOrder
		{
			get
			{
				// True only when the host is a work order detail window that has a change
				// management policy but no RFC yet, so the details panel stays up instead of the
				// "no RFC" message.
				bool isNewChangeControlled = false;
				WorkOrderDetailWindow workOrderDetailWindow = this.ParentBrariVanForm as WorkOrderDetailWindow;
				if (workOrderDetailWindow != null
					&& RFC == null
					&& workOrderDetailWindow.CMPolicy != null)
				{
					isNewChangeControlled = true;
				}

				return isNewChangeControlled;
			}
		}


		/// <summary>
		/// Used to get/set the visible panel.
		/// </summary>
		/// <returns>The selected panel.</returns>
		private RfcPanelType VisiblePanel
		{
			get
			{
				return rfcDetailTableLayoutPanel.Visible ? RfcPanelType.RfcDetailsPanel : RfcPanelType.NoRfcMessagePanel;
			}
			set
			{
				if (value.Equals(RfcPanelType.RfcDetailsPanel))
				{
					rfcDetailTableLayoutPanel.Show();
					noRfcMessageTableLayoutPanel.Hide();
				}
				else
				{
					rfcDetailTableLayoutPanel.Hide();
					noRfcMessageTableLayoutPanel.Show();
				}
			}
		}
		#endregion

		#region Methods
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Undoes the three subscriptions made in PreBindPanelToData. The add-in instance is
			// shared, so leaving them would keep calling a destroyed panel.
			HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChange -= OnRFCChange;
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange -= OnWorkOrderChange;
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdate -= OnMultipleWOUpdate;
			base.OnHandleDestroyed(e);
		}

		protected override void PreBindPanelToData()
		{
			// Menu metadata is applied before the base pre-bind and before the detail control is
			// built. The events are hooked last so no handler runs against an unbuilt list.
			this.SetMenuMetadata();
			base.PreBindPanelToData();
			this.InitializeDetailControl();
			this.InitializeVisiblePanel();
			HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChange += OnRFCChange;
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange += OnWorkOrderChange;
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdate += OnMultipleWOUpdate;
		}

		protected override void EndApplyMetadata()
		{
			base.EndApplyMetadata();
			if (this.summaryTextBox.IsNavigationEnabled)
			{
				ParentBrariVanForm.SetToolTip(summaryTextBox.Button, ParentBrariVanForm.Localizer.GetLocalizedString(5951, LocalizerDataType.ToolTip));
			}
		}

		private void InitializeDetailControl()
		{
			this.reviewerListControl.ClearFields();
			this.reviewerListControl.SummaryFields.AddField("DecisionReviewerFullName");
			this.reviewerListControl.SummaryFields.AddField("LocalizedStatus");
			this.reviewerListControl.DescriptionFields.AddField("NotesAsString");
			this.reviewerListControl.ShowInfoFieldHeaders = false;
			this.reviewerListControl.ShowDescriptionFieldHeaders = false;
			this.reviewerListControl.ShowDescriptionInDetail = true;
			this.reviewerListControl.ShowSortHeader = false;
			this.reviewerListControl.ShowInfoSpacer = true;
			this.reviewerListControl.InfoFieldHeaderBackColor = ProfessionalColors.ToolStripPanelGradientEnd;
			this.reviewerListControl.SummaryBackColor = ProfessionalColors.ToolStripPanelGradientBegin;
			// The fields and colours above only take effect once the view is built.
			this.reviewerListControl.BuildView();
		}

		private void InitializeVisiblePanel()
		{
			this.VisiblePanel = RfcPanelType.RfcDetailsPanel;
		}

		/// <summary>
		/// Check the permission if WO is modifiable
		/// </summary>
		/// <returns>True - if WO is modifiable</returns>
		private bool IsWorkOrderModifiable()
		{
			// With no RFC, or when the service returns no permission rows, the work order counts
			// as not modifiable.
			bool canModifyWorkOrder = false;
			if (RFC != null)
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					IdCollection ids = new IdCollection();
                    ids.Add(RFC.WorkOrderId);
					// Connect replaces the session variable, so the finally block closes the
					// connected session.
					using (session = session.Connect())
					{
						WorkOrderPermissionCollection permissions = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermissions(session, ids);
						if (permissions != null && permissions.Count > 0)
						{
							// Only one id was requested, so the first entry belongs to this work
							// order.
							canModifyWorkOrder = permissions[0].CanBeModified;
						}
					}
				}
				finally
				{
					session.Close();
				}
			}
			return canModifyWorkOrder;
		}

		protected override void BindPanelToData()
		{
			base.BindPanelToData();
			UpdatePanel();
			// Navigation to the work order follows the user's view permission and is refreshed on
			// every bind.
			summaryTextBox.IsNavigationEnabled = TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ViewWorkOrder);
		}

		private void BindRFC()
		{
			if (RFC == null)
			{
				// if the panel is part of WO Detail and the WO control type is not set, then show the messagepanel
				if (IsWOPanel && !this.IsNewChangeControlledWorkOrder)
				{
					// The details panel is left as it was for a new change-controlled work order
					// whose RFC does not exist yet.
					this.VisiblePanel = RfcPanelType.NoRfcMessagePanel;
				}
			}
			else
			{
				rfcBindingSource.DataSource = RFC;

				DecisionWrapperCollection reviewerWrapper = new DecisionWrapperCollection(RFC.Decisions);
				this.reviewerListControl.SetDataSource(reviewerWrapper);

				// Set the VisiblePanel to RFC panel only if the panel is part of WO Detail
				if (IsWOPanel)
				{
					this.VisiblePanel = RfcPanelType.RfcDetailsPanel;
				}
				else// if the panel is to be displayed within WO Summary control, 
				{
					// The summary is fetched only when the panel is not part of a work order
					// window, because that row is hidden there.
					summaryTextBox.Text = GetWOSummary(RFC.WorkOrderId);
				}
			}

			// Only show 'Email All Active Reviewers' button when an approval workflow is in effect.
			this._canModifyWorkOrder = IsWorkOrderModifiable()
				&& TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ModifyWorkOrder);
			// With no RFC, or no approval workflow, the button and its note are hidden. Otherwise
			// they are shown, but enabled only if the work order can be modified.
			if (RFC == null
				|| RFC.ApprovalWorkflow == ApprovalWorkflowType.NoApprovalRequired)
			{
				emailAllButton.Hide();
				emailButtonNoteText.Hide();
			}
			else
			{
				emailAllButton.Show();
				emailButtonNoteText.Show();
				emailAllButton.Enabled = this._canModifyWorkOrder;
			}
		}

		/// <summary>
		/// Get WO Summary for this RFC
		/// </summary>
		/// <param name="woId"></param>
		/// <returns></returns>
		private string GetWOSummary(int woId)
		{
			// Returns null when the work order is not found. The session is closed whether or not
			// the lookup succeeds.
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					WorkOrderInfo workOrderInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderInfo(session, woId);
					if (workOrderInfo != null)
					{
						return workOrderInfo.Summary;
					}
				}
			}
			finally
			{
				session.Close();
			}
			return null;
		}

		private void SetMenuMetadata()
		{
			ParentBrariVanForm.ApplyMetadata(openActionItem, OpenActionItemMetadataId);
			ParentBrariVanForm.ApplyMetadata(respondActionItem, RespondActionItemMetadataId);
			ParentBrariVanForm.ApplyMetadata(emailActionItem, EmailActionItemMetadataId);
			ParentBrariVanForm.ApplyMetadata(changeActionItem, ChangeActionItemMetadataId);
		}

		private void ShowHideRow(int rowNumber, bool isVisible)
		{
			// Hides or shows every control placed in the given table row, including any that span
			// several columns.
			foreach (Control control in this.rfcDetailTableLayoutPanel.Controls)
			{
				if (this.rfcDetailTableLayoutPanel.GetRow(control) == rowNumber)
				{
					control.Visible = isVisible;
				}
			}
		}

		private void PerformChangeManagementDetailCommand(ApplicationCommand command)
		{
			// Get the Decision for the selected row.
			DecisionWrapper reviewerWrapper = this.reviewerListControl.SelectedItem as DecisionWrapper;
			Decision selectedReviewerDecision = reviewerWrapper.Decision;
			PerformChangeManagementDetailCommand(command, selectedReviewerDecision);
		}

		private void PerformChangeManagementDetailCommand(ApplicationCommand command, object argument)
		{
			// Does nothing when either value is null. The argument list is replaced on each call,
			// so no argument from an earlier call is kept.
			if (argument != null && command != null)
			{
				command.ArgumentList = new List<object>();
				command.ArgumentList.Add(argument);
				command.Execute(TDE.ActiveWindow);
			}
		}

		private void OpenReviewHistoryDialog()
		{
			if (!(this.reviewerListControl.SelectedItem is DecisionWrapper))
			{
				return;
			}
			// The dialog gets the modify right computed at the last bind.
			ReviewHistoryDialog reviewHistoryDialog = new ReviewHistoryDialog(this._canModifyWorkOrder);
			try
			{
				// Reloads the selected decision so the dialog does not show stale data. A decision
				// that can no longer be found is logged and reported instead of opening the
				// dialog.
				reviewHistoryDialog.Decision = GetUpToDateSelectedDecision();
				reviewHistoryDialog.ShowDialog();
			}
			catch (DecisionNotFoundException ex)
			{
				Log.Error(ex);
				TDE.ShowErrorDialog(ex, ex.ErrorCode);
			}
		}

		/// <summary>
		/// Update RFC Data
		/// </summary>
		private void UpdatePanel()
		{
			RequestForChange rfc;
			// if the rfc panel is part of wo detail and rfc is null or rfc.Id =0, then check for rfc
			if (this.IsWOPanel
				&& (RFC == null || RFC.Id == 0))
			{
				if (ChangeManagementModule.IsChangeControlled((WorkOrder)(this.ParentEditableObject), out rfc))
				{
					this.RFC = rfc;
				}
			}
			else if (this.RFC != null)
			{
				this.RFC = ChangeManagementModule.GetRequestForChange(this.RFC.Id);
			}

			// Records which reviewer rows are expanded so rebinding does not collapse them.
			bool[] expandedRowStates = new bool[reviewerListControl.View.RowCount];
			for (int i = 0; i < reviewerListControl.View.RowCount; i++)
			{
				expandedRowStates[i] = ((GridView)this.reviewerListControl.View).GetMasterRowExpanded(i);
			}
			BindRFC();
			// States are restored by row index, so this happens only when the row count is
			// unchanged. For example, 3 rows before and 3 after restore as they were, but 3 before
			// and 4 after restore nothing, because the indices may now point to other reviewers.
			if (reviewerListControl.View.RowCount == expandedRowStates.Length)
			{
				for (int i = 0; i < expandedRowStates.Length; i++)
				{
					if (expandedRowStates[i])
					{
						((GridView)this.reviewerListControl.View).ExpandMasterRow(i);
					}
				}
			}
		}

		private Decision GetUpToDateSelectedDecision()
		{
			DecisionWrapper reviewerWrapper = this.reviewerListControl.SelectedItem as DecisionWrapper;
			Decision selectedReviewerDecision = reviewerWrapper.Decision;
			return ChangeManagementCommon.GetUpToDateDecision(selectedReviewerDecision);
		}
		#endregion

		#region Event Handlers

		private void learnMoreLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ParentBrariVanForm.Help(LearnMoreAboutChangeManagementMapId);
		}
		private void reviewerListControl_ProcessGridKey(object sender, KeyEventArgs e)
		{
			// Open 'RFC Review History Dialog' when user presses 'Enter key'
			if (e.KeyCode == Keys.Return && e.Modifiers == 0)
			{
				OpenReviewHistoryDialog();
				e.Handled = true;
			}
		}

		private void reviewerListControl_ProcessGridDoubleClick(object sender, EventArgs e)
		{
			OpenReviewHistoryDialog();
		}

		/// <summary>
		/// Update the panel when RFC is changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRFCChange(object sender, RequestForChangeEventArgs e)
		{
			// Update panel content if it represents the updated RFC

			if (this.RFC != null && e.RFC.Id == this.RFC.Id)
			{
				UpdatePanel();
			}
		}

		/// <summary>
		/// Update the panel if the multiple WOs are updated and the displayed WO id in the updated list
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMultipleWOUpdate(object sender, MultiWorkOrderEventArgs e)
		{
			// if the panel doesn't display any RFC, then return as nothing to update
			if (this.RFC == null || this.RFC.Id == 0) return;

			int rfcId = this.RFC.Id;

			// Find the rfc for all the updated WOs and compare if the displayed RFC ID exists in this WO-RFC List
			IList rfcIdAndWoIdList = ChangeManagementModule.FindRequestForChangesByWorkOrderIdList(e.WorkOrderIds);

			foreach (object[] rfcWOIdLInk in rfcIdAndWoIdList)
			{
				// Element 0 of each link row is the RFC id. The first match refreshes the panel
				// once and stops.
				int temp = (int)rfcWOIdLInk[0];
				// if the WO-RFC link has the RFC report to be updated, then update the panel
				if (temp == rfcId)
				{
					this.UpdatePanel();
					return;
				}
			}
		}

		/// <summary>
		/// Update the panel when WO details are changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnWorkOrderChange(object sender, WorkOrderChangeEventArgs e)
		{
			// If the panel is part of WO Detail, then check if this panel within the same WO details form
			if(this.IsWOPanel
				&& e.WorkOrder == this.ParentEditableObject)
			{
				UpdatePanel();
			}
			else // To update the summary control
			{
				if (this.RFC != null
					&& e.WorkOrder != null
					&& e.WorkOrderId == this.RFC.WorkOrderId)
				{
					this.summaryTextBox.Text = e.WorkOrder.Summary;
				}
			}
		}

		/// <summary>
		/// Handles the update of the buttons for the items in the detail section.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The arguments for the event.</param>
		private void OnUpdateActionButton(object sender, UpdateActionButtonEventArgs e)
		{
			BrariVanToolStripMenuItem menuItem = e.ActionButton.Tag as BrariVanToolStripMenuItem;
			DetailListControl listControl = sender as DetailListControl;
			DecisionWrapper reviewerWrapper = e.DetailsRow as DecisionWrapper;
			Decision selectedReviewerDecision = reviewerWrapper.Decision;

			if (selectedReviewerDecision != null 
				&& menuItem != null 
				&& listControl != null
				&& listControl.Actions != null
				&& listControl.Actions.Items != null)
			{
				// These indices follow the order of actionMenu items: 0 open, 1 respond, 2 email,
				// 3 change. Reordering the menu changes which rule applies to which button. Each
				// rule is combined with &=, so a button the list control has already disabled
				// stays disabled.
				switch (listControl.Actions.Items.IndexOf(menuItem))
				{
					case 0:
						break;
					case 1:
						// Respond is possible only when the reviewer has asked for information.
						e.ActionButton.Enabled &= (selectedReviewerDecision.Status == DecisionStatusType.RequestedInformation);
						break;
					case 2:
						e.ActionButton.Enabled &= (selectedReviewerDecision.Status != DecisionStatusType.Undecided);
						break;
					case 3:
						// Reassigning needs an undecided reviewer on an undecided RFC that is not
						// a draft, plus the reassign permission.
						e.ActionButton.Enabled &=
							(!selectedReviewerDecision.IsDecided
							&& !this.RFC.IsDecided
							&& this.RFC.Status != RequestForChangeStatusType.Draft
							&& TDE.Security.IsAuthorizedForExecution(ChangeManagementSecurableOperations.ReassignDecisionReviewer));
						break;
					default:
						Debug.Fail("Encountered an unexpected MenuItem in VS Detail Control");
						break;
				}
				// Every action, including Open, also requires that the work order be modifiable.
				e.ActionButton.Enabled &= this._canModifyWorkOrder;
			}
		}

		/// <summary>
		/// Opens the navigation link for the associated work order.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The arguments for the event.</param>
		private void OnSummaryNavigationClick(object sender, EventArgs e)
		{
			if (RFC != null)
			{
				HelpDeskCommon.OpenWorkOrder(RFC.WorkOrderId);
			}
		}

		/// <summary>
		/// Handles the 'open' command request for selected reviewer.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The arguments for the event.</param>
		private void OnOpen(object sender, EventArgs e)
		{
			OpenReviewHistoryDialog();
		}

		/// <summary>
		/// Handles the 'RespondToInformationRequestCommand' request for selected reviewer.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The arguments for the event.</param>
		private void OnRespond(object sender, EventArgs e)
		{
			PerformChangeManagementDetailCommand(HelpDeskAddIn.Instance.ChangeManagementModule.Commands["RespondToInformationRequestCommand"]);
		}

		/// <summary>
		/// Handles the 'EmailDecisionReviewerCommand' request for selected reviewer.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The arguments for the event.</param>
		private void OnEmail(object sender, EventArgs e)
		{
			PerformChangeManagementDetailCommand(HelpDeskAddIn.Instance.ChangeManagementModule.Commands["EmailDecisionReviewerCommand"]);
		}

		/// <summary>
		/// Handles the 'ReassignDecisionReviewerCommand' request for selected reviewer.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The arguments for the event.</param>
		private void OnReassign(object sender, EventArgs e)
		{
			PerformChangeManagementDetailCommand(HelpDeskAddIn.Instance.ChangeManagementModule.Commands["ReassignDecisionReviewerCommand"]);
		}

		/// <summary>
		/// Handles the 'EmailAllActiveDecisionReviewersCommand' request for the displayed RFC.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The arguments for the event.</param>
		private void OnEmailAll(object sender, EventArgs e)
		{
			// Unlike the per-reviewer commands, this one receives the RFC itself, so it does not
			// depend on a selected row.
			PerformChangeManagementDetailCommand(HelpDeskAddIn.Instance.ChangeManagementModule.Commands["EmailAllActiveDecisionReviewersCommand"], this.RFC);
		}
		#endregion
	}
}
