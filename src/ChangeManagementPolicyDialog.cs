/*
 * Edits one ChangeManagementPolicy, passed in as the editable object, in a dialog whose controls
 * are data-bound to it. The constructor casts the object, builds the controls, and, when TDE is
 * running, hands the policy's reviewers to the user picker and watches that list to keep the
 * required-approvals count in step. The binding hooks attach the policy and the workflow list, and
 * register a duplicate-name validator. IsFormValid runs a chain of checks; each failing check
 * leaves a message that ValidationErrorMessage or ShowValidationErrorDialog shows later. Persist
 * saves inside a database transaction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Licensing;
using Keyoti.RapidSpell;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {

	public partial class ChangeManagementPolicyDialog : BrariVanDialog {

        /// <summary>
        /// Filled by reference from PolicyValidationHelper.IsPolicyCriteriaValid. When it is
        /// non-empty, ShowValidationErrorDialog shows the matching-criteria error instead of the
        /// base dialog.
        /// </summary>
        private string _policyMatchingErrorMessage;
		private ChangeManagementPolicy _policy;
		public ChangeManagementPolicy Policy { get { return _policy; } set { _policy = value; } }
	    /// <summary>
	    /// Set by the reviewer and matching-criteria checks. An empty value makes
	    /// ValidationErrorMessage fall back to the base message.
	    /// </summary>
	    private string _validationErrorMessage;

        private const int MustHaveAtLeastOneReviewerErrorMessageId = 6235;
		private const int MustHaveAtLeastOneMatchingCriteriaMessageId = 6234;
		private const int ChangeManagementPolicyHelpContextId = 8080;
        private const int WebNotInstalledMessageId = 6292;
        private const int WebNotInstalledTitleId = 6293;
        private const int PolicyNameValidatorMessageId = 6110;

		public ChangeManagementPolicyDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType) {

            // The warning is informational only; the dialog is still built and shown afterwards.
            if (TDE.IsRunning && !BrariVan.Business.Administration.Administration.ConfigurationManager.SelfServiceConfiguration.IsWebInstalled) {
                HelpDeskAddIn.Instance.ShowDialog(WebNotInstalledMessageId, WebNotInstalledTitleId, MessageBoxButtons.OK, MessageBoxIcon.Warning, new object[] { });

            }
			// Assigned before InitializeComponent and the TDE-only setup below, which read Policy.
			// The cast throws if the editable object is not a ChangeManagementPolicy.
			Policy = (ChangeManagementPolicy)EditableObject;
			InitializeComponent();
			HelpContextId = ChangeManagementPolicyHelpContextId;
		    InitializePolicyMatchingCriteria();
			userPicker.ParentBrariVanForm = this;

			if (TDE.IsRunning) {
				// This subscription is removed again in OnClosed.
				userPicker.Reviewers = Policy.Reviewers;
				userPicker.Reviewers.ListChanged += ReviewersOnListChanged;
			}

		    policyTypeLabeledComboBox.LookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            ApplyLicense();
		}

		/// <summary>
		/// Keeps the required approvals equal to the reviewer count when it was already at the
		/// maximum. Example: with 2 reviewers and 2 required, adding a third gives 3 - 1 == 2, so
		/// the requirement becomes 3. With only 1 required, it stays 1. Deleting from 3 reviewers
		/// with 3 required gives 2 + 1 == 3, so it drops to 2. UpdateControlsState runs first, so
		/// the range already reflects the new count when Value is written.
		/// </summary>
		private void ReviewersOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs) {
			UpdateControlsState();
			if (listChangedEventArgs.ListChangedType == ListChangedType.ItemAdded && userPicker.Reviewers.Count -1 == Policy.RequiredNumberOfApprovals) {
				requiredNumberOfApprovalsNumericUpDown.Value = Policy.RequiredNumberOfApprovals = userPicker.Reviewers.Count;
			}
			if (listChangedEventArgs.ListChangedType == ListChangedType.ItemDeleted && userPicker.Reviewers.Count + 1 == Policy.RequiredNumberOfApprovals) {
				requiredNumberOfApprovalsNumericUpDown.Value = Policy.RequiredNumberOfApprovals = userPicker.Reviewers.Count;
			}
			if (userPicker.Reviewers.Count == 0) {
				requiredNumberOfApprovalsNumericUpDown.Value = 0;
			}
		}

		/// <summary>
		/// With no reviewers the control is disabled and its range is 0 to 0. Otherwise the range
		/// is 1 to the reviewer count, e.g. 1 to 4 for four reviewers.
		/// </summary>
		private void UpdateControlsState()
		{
			requiredNumberOfApprovalsNumericUpDown.Enabled = userPicker.Reviewers.Count != 0;
			requiredNumberOfApprovalsNumericUpDown.Minimum = requiredNumberOfApprovalsNumericUpDown.Enabled ? 1 : 0;
			requiredNumberOfApprovalsNumericUpDown.Maximum = userPicker.Reviewers.Count;
		}

		/// <summary>
		/// Does nothing after OnClosed, which sets Policy to null.
		/// </summary>
		public void InvokePolicyNotification(EditableObjectChangeType editableObjectChangeType) {
			if (Policy != null) {
				var e = new ChangeManagementPolicyChangeEventArgs(Policy, editableObjectChangeType);
				HelpDeskAddIn.Instance.ChangeManagementModule.Events.ChangeManagementPolicyChanged(this, e);
			}
		}

		/// <summary>
		/// The workflow list is supplied before the policy is bound, so the bound ApprovalWorkflow
		/// value can be matched against the list's Enum member.
		/// </summary>
		protected override void BindFormToData() {
			policyTypeLabeledComboBox.DataSource = AdministrationAddIn.Instance.DataCache.ApprovalWorkflowInfos;
			changeManagementPolicyBindingSource.DataSource = Policy;
		}

		/// <summary>
		/// UpdateControlsState applies the reviewer-based range to the approvals control for the
		/// list as loaded.
		/// </summary>
		protected override void PostBindFormToData() {
			base.PostBindFormToData();
			ValidatorManager.RegisterCustomValidator(this, policyNameLabeledTextBox, PolicyNameValidatorMessageId, policyNameValidator_Validating);
			UpdateControlsState();
		}

		/// <summary>
		/// A null name skips the duplicate lookup and passes this validator.
		/// </summary>
		private void policyNameValidator_Validating(object sender, ValidatingCancelEventArgs e) {
            if (_policy.Name != null && PolicyValidationHelper.IsDuplicatePolicyName(_policy, DBSession))
            e.ValidationStatus = ControlValidationStatus.DuplicateError;
		}

		protected override void OnClosed(EventArgs e) {
			base.OnClosed(e);
 			Policy = null;
			userPicker.Reviewers.ListChanged -= ReviewersOnListChanged;
		}

		/// <summary>
		/// On any exception the transaction is rolled back, the session is closed, and the
		/// exception is rethrown to the caller.
		/// </summary>
		public override void Persist() {
			DBSession.BeginTransaction();
			try {
				HelpDeskAddIn.Instance.ChangeManagementModule.Service.PersistChangeManagementPolicy(DBSession, Policy);
				DBSession.CommitTransaction();
			}
			catch (Exception) {
				DBSession.RollbackTransaction();
				DBSession.Close();
				throw;
			}
		}

        protected override IAYTTextBox[] AsYouTypeControlsToSpellCheck { get { return new[] { instructionsAYTMemo.TextBox }; } }
        protected override TextBoxBase[] ControlsToSpellCheck { get { return new[] { instructionsAYTMemo.TextBox }; } }

		/// <summary>
		/// Unlike InvokePolicyNotification, this does not check Policy for null.
		/// </summary>
		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType) {
			HelpDeskAddIn.Instance.ChangeManagementModule.Events.ChangeManagementPolicyChanged(this, new ChangeManagementPolicyChangeEventArgs(Policy, editableObjectChangeType));
		}

	    protected override string ValidationErrorMessage {
	        get { return string.IsNullOrEmpty(_validationErrorMessage) ? base.ValidationErrorMessage : _validationErrorMessage; }
	    }

        /// <summary>
        /// Both messages are cleared first, so earlier attempts leave nothing behind. The
        /// &amp;&amp; chain short-circuits: the checks run in order (base, criteria, reviewers,
        /// matching criteria), and the first failure's message is the one that remains.
        /// </summary>
        protected override bool IsFormValid() {
            _validationErrorMessage = string.Empty;
            _policyMatchingErrorMessage = string.Empty;
            return base.IsFormValid() && PolicyValidationHelper.IsPolicyCriteriaValid(_policy, ref _policyMatchingErrorMessage,DBSession) && AreRevieweresValid() && HaveAtLeastOneMatchingCriteria();
        }

        public override void ShowValidationErrorDialog() {
            if (string.IsNullOrEmpty(_policyMatchingErrorMessage)) {
                base.ShowValidationErrorDialog();
            } else {
                PolicyValidationHelper.ShowInvalidMatchingCriteriaErrorMessage(_policyMatchingErrorMessage);
            }
        }

		/// <summary>
		/// Both notification controls show if either notify licence item is held. Outside TDE they
		/// keep their designer visibility.
		/// </summary>
		private void ApplyLicense() {
            if (TDE.IsRunning) {
				bool notifyVisibility = TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyTechnician) ||
										TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyReviewers);
				notificationsTextLabel.Visible = notifyVisibility;
				configureNotificationsButton.Visible = notifyVisibility;
			}
		}

	    /// <summary>
	    /// Maps each matching criterion to its change-management licence item, which the panel
	    /// receives as LicenseInfo.
	    /// </summary>
	    private void InitializePolicyMatchingCriteria() {
	        if (TDE.IsRunning) {
	            policyMatchingCriteriaPanel.ParentBrariVanForm = this;
	            PolicyMatchingCriteriaLicensingInfo licensingInfo = new PolicyMatchingCriteriaLicensingInfo();
	            licensingInfo.CategoryLicenseName = LicenseItemName.ChangeManagementPolicyCategory;
	            licensingInfo.DepartmentLicenseName = LicenseItemName.ChangeManagementPolicyDepartment;
	            licensingInfo.LocationLicenseName = LicenseItemName.ChangeManagementPolicyLocation;
	            licensingInfo.PriorityLicenseName = LicenseItemName.ChangeManagementPolicyPriority;
	            licensingInfo.RequestorLicenseName = LicenseItemName.ChangeManagementPolicyRequestor;
	            licensingInfo.SubTypeLicenseName = LicenseItemName.ChangeManagementPolicySubType;
	            licensingInfo.TypeLicenseName = LicenseItemName.ChangeManagementPolicyType;
	            policyMatchingCriteriaPanel.LicenseInfo = licensingInfo;
	        }
	    }

		private bool AreRevieweresValid() {
			if (Policy.Reviewers.Count <= 0) {
				_validationErrorMessage = HelpDeskCommon.GetMetaString(MustHaveAtLeastOneReviewerErrorMessageId);
                return false;
            }
			return true;
		}

		/// <summary>
		/// Any one of the seven criteria being set is enough. Example: only Priority set passes.
		/// </summary>
		private bool HaveAtLeastOneMatchingCriteria() {
			if (Policy.User != null || Policy.Department != null || Policy.Location != null || Policy.Type != null || Policy.SubType != null || Policy.Category != null || Policy.Priority != null)
				return true;

			_validationErrorMessage = HelpDeskCommon.GetMetaString(MustHaveAtLeastOneMatchingCriteriaMessageId);
		    return false;
		}

		/// <summary>
		/// Opened modally on the same Policy and DBSession; the dialog's result is not used here.
		/// </summary>
		private void OnConfigureNotifications(object sender, EventArgs e) {
			var dialog = new ConfigureChangeManagementNotificationsDialog(Policy, DBSession);
			dialog.ShowDialog();
		}

		private void OnAcceptButton(object sender, EventArgs e) {
			SaveAndClose();
		}

		private void OnCancelButton(object sender, EventArgs e) {
			Close();
		}

		private void OnHelpButton(object sender, EventArgs e) {
		    Help();
		}
	}
}
