/*
 * Edits one work-order lifecycle policy in a dialog: its timing fields are bound to the policy
 * through a binding source, and an SLA combo box is bound to this form's BoundToSLA. The combo
 * list holds SLA info objects while BoundToSLA holds SLA objects, so the binding's Format and
 * Parse handlers convert between the two by Id. On save, Persist runs one transaction: it detaches
 * the policy from its old SLA, persists it, then attaches it to the selected SLA. The constructor
 * must set Policy before anything else, because binding, validation and the alarm-text properties
 * all read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Search;
using BrariVan.Core.Security;
using BrariVan.Core.ServiceManagement;
using BrariVan.Core.Services.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class LifecyclePolicyDetailWindow : BrariVanDialog
	{
		/// <summary>
		/// Localizer string ids. The two format ids take one argument, the formatted alarm time.
		/// The not-set id is used by both alarm-text properties when all three offset parts are
		/// zero.
		/// </summary>
		private const int ExpectedCompletionDueDateAlarmFormatStringId = 6075;
		private const int DueDateAlarmNotSetStringId = 6152;
		private const int DueDateAlarmFormatStringId = 6074;
		// the single record bound to our BrariVanDataBinding controls
		private ServiceLevelAgreement _boundToSLA;
		/// <summary>
		/// The policy being edited, cast from EditableObject; it is null if the editable object is
		/// any other type. It is cleared when the dialog closes.
		/// </summary>
		private WorkOrderLifecyclePolicy _policy;
		/// <summary>
		/// The SLA info list shown in the combo box, filled by BindSLAs.
		/// </summary>
		private ServiceLevelAgreementInfoCollection _slas;
		/// <summary>
		/// Set during IsFormValid by the matching-criteria check; a non-empty value makes
		/// ShowValidationErrorDialog show the criteria error instead of the base dialog.
		/// </summary>
		private string _policyMatchingErrorMessage;
		private IContainer components;
		private BrariVanLabel dialogTextLabel;
		private BrariVanLabeledTextBox nameTextBox;
		private BrariVanLabeledComboBox slaComboBox;
		private BrariVanGroupBox whichGroupBox;
		private BrariVanGroupBox whatGroupBox;
		private DialogButtonBar dialogButtonBar1;
        /// <summary>
        /// Typed to the policy class at design time so the designer bindings resolve;
        /// BindFormToData points it at the live Policy.
        /// </summary>
        private BindingSource bindingSource;
		public TableLayoutPanel tableLayoutPanel3;
		public BrariVanCheckBox policyEnabledCheckBox;
		private PolicyMatchingCriteriaPanel policyMatchingCriteriaPanel;
		private TableLayoutPanel actionTableLayoutPanel;
		private BrariVanLabel dueDateLabel;
		private BrariVanLabel configureNotificationsLabel;
		private BrariVanCheckBox overrideOperatingHoursCheckBox;
		private BrariVanButton configureNotificationsButton;
		private BrariVanLabeledNumericUpDown expectedCompletionDaysNumericUpDown;
		private BrariVanLabeledNumericUpDown expectedCompletionHoursNumericUpDown;
		private BrariVanLabeledNumericUpDown expectedCompletionMinutesNumericUpDown;
		private BrariVanLabeledNumericUpDown dueDaysNumericUpDown;
		private BrariVanLabeledNumericUpDown dueHoursNumericUpDown;
		private BrariVanLabeledNumericUpDown dueMinutesNumericUpDown;
		private BrariVanLabel dueDateAlarmLabel;
		private BrariVanLabeledNumericUpDown dueDaysAlarmNumericUpDown;
		private BrariVanLabeledNumericUpDown dueHoursAlarmNumericUpDown;
		private BrariVanLabeledNumericUpDown dueMinutesAlarmNumericUpDown;
		private BrariVanLabel dueDateAlarmExplanationLabel;
		private BrariVanLabel slaDueDateAlarmLabel;
		private BrariVanLabeledNumericUpDown slaDueDaysAlarmNumericUpDown;
		private BrariVanLabeledNumericUpDown slaDueHoursAlarmNumericUpDown;
		private BrariVanLabeledNumericUpDown slaDueMinutesAlarmNumericUpDown;
		private BrariVanLabel slaDueDateAlarmExplanationLabel;
		private BrariVanLabel configureEscalationsLabel;
		private BrariVanButton configureEscalationsButton;
		private BrariVanLabel expectedCompletionLabel;
		/// <summary>
		/// Gets/Sets the lifecycle policy to which the passed in sla will be bound.
		/// <remarks>If the value is null, the sla can be bound to any policy.  This does not affect information previously bound</remarks>
		/// </summary>
		public WorkOrderLifecyclePolicy Policy
		{
			get { return _policy; }
			set { _policy = value; }
		}

		/// <summary>
		/// Gets/Sets the sla to which the Policy will be bound.
		/// <remarks>If the value is null, the policy can be bound to any SLA.  This does not affect information previously bound</remarks>
		/// </summary>
		public ServiceLevelAgreement BoundToSLA
		{
			get { return _boundToSLA; }
			set { _boundToSLA = value; }
		}

		/// <summary>
		/// Text describing the policy pending-due alarm, passed to the notification and escalation
		/// dialogs. For example, offsets 0/0/0 give the not-set text, while 1/2/0 give the format
		/// string filled with FormatTimeSpan(1, 2, 0). Throws if Policy is null.
		/// </summary>
		private string DueDateAlarmTimeFormatString
		{
			get
			{
				if ((Policy.PolicyPendingDueAlarmOffsetDays == 0) &&
					(Policy.PolicyPendingDueAlarmOffsetHours == 0) &&
					(Policy.PolicyPendingDueAlarmOffsetMinutes == 0))
				{
					return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DueDateAlarmNotSetStringId);
				}
				else
				{
					var timeFormatted = HelpDeskCommon.FormatTimeSpan(Policy.PolicyPendingDueAlarmOffsetDays,
					                                                  Policy.PolicyPendingDueAlarmOffsetHours,
					                                                  Policy.PolicyPendingDueAlarmOffsetMinutes);
					return string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DueDateAlarmFormatStringId),
					                                    timeFormatted);
				}
			}
		}

		/// <summary>
		/// Same as DueDateAlarmTimeFormatString but for the expected-completion alarm offsets; it
		/// shares the not-set string and uses its own format id.
		/// </summary>
		private string ExpectedAlarmTimeFormatString
		{
			get
			{
				if ((Policy.ExpectedCompletionPendingDueAlarmOffsetDays == 0) &&
				    (Policy.ExpectedCompletionPendingDueAlarmOffsetHours == 0) &&
				    (Policy.ExpectedCompletionPendingDueAlarmOffsetMinutes == 0))
				{
					return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DueDateAlarmNotSetStringId);
				}
				else
				{
					var timeFormatted = HelpDeskCommon.FormatTimeSpan(Policy.ExpectedCompletionPendingDueAlarmOffsetDays,
					                                                  Policy.ExpectedCompletionPendingDueAlarmOffsetHours,
					                                                  Policy.ExpectedCompletionPendingDueAlarmOffsetMinutes);
					return string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(ExpectedCompletionDueDateAlarmFormatStringId),
					                                    timeFormatted);
				}
			}
		}

		/// <summary>
		/// Tests the combined TimeSpan rather than the three parts. For example, 0 days, 0 hours
		/// and 30 minutes give 30 total minutes, so this is true.
		/// </summary>
		private bool DueDateAlarmSet
		{
			get { return Policy.PolicyPendingDueAlarmOffset.TotalMinutes != 0; }
		}

		private bool ExpectedCompletionAlarmSet
		{
			get { return Policy.ExpectedCompletionPendingDueAlarmOffset.TotalMinutes != 0; }
		}
		/// <summary>
		/// </summary>
		/// <param name="editableObject">Editable object governing this detail window</param>
		/// <param name="editableObjectChangeType">A change to perform to <paramref name="editableObject"/> after eventual persistence</param>
		public LifecyclePolicyDetailWindow(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
			: base(editableObject, editableObjectChangeType)
		{
			// Must precede InitializeComponent and binding; the as-cast leaves Policy null for a
			// non-policy object.
			Policy = EditableObject as WorkOrderLifecyclePolicy;
			InitializeComponent();
			HelpContextId = 1070;

			// Runs after InitializeComponent, because the criteria panel only exists once the
			// designer code has created it.
			InitializePolicyMatchingCriteria();

			ApplyLicense();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// Drops references once closed; members that read Policy afterwards will throw, except
			// InvokePolicyNotification, which checks for null.
			BoundToSLA = null;
			_policy = null;
			_slas = null;
		}

		public override void Persist()
		{
			// The detach, persist and attach steps share one transaction, so a failure in any of
			// them rolls back all three.
			DBSession.BeginTransaction();
			try
			{
				//It's possible that the policy was removed from an SLA, if it was then one needs to break the SLA-Policy association
				if (_policy.ServiceLevelAgreement != null)
				{
					// Breaks the current association first, so a policy whose SLA was cleared in
					// the combo no longer belongs to it; if the same SLA is still selected, the
					// Add below restores the link.
					_policy.ServiceLevelAgreement.WorkOrderLifecyclePolicies.Remove(_policy);
				}

				HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderLifecyclePolicy(DBSession, _policy);

				//Associate the Policy with the selected SLA if one was selected
				if (BoundToSLA != null)
				{
					BoundToSLA.WorkOrderLifecyclePolicies.Add(_policy);
				}

				DBSession.CommitTransaction();
			}
			catch (Exception)
			{
				// Rolls back, closes the session and rethrows, so the caller sees the failure and
				// no partial association is committed.
				DBSession.RollbackTransaction();
				DBSession.Close();
				throw;
			}
		}

		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			// Publishes the change through the help-desk module events, with the policy and the
			// change type.
			HelpDeskAddIn.Instance.HelpDeskModule.Events.LifecyclePolicyChanged(this, new LifecyclePolicyChangeEventArgs(Policy, editableObjectChangeType));
		}

		protected override bool IsFormValid()
		{
			// Cleared on every attempt so a message from an earlier failed check cannot select the
			// wrong dialog. Because && short-circuits, a base validation failure skips the
			// criteria check and leaves the message null, which shows the base dialog.
			_policyMatchingErrorMessage = null;
			return base.IsFormValid() &&
			       PolicyValidationHelper.IsPolicyCriteriaValid(_policy, ref _policyMatchingErrorMessage, DBSession);
		}

		public override void ShowValidationErrorDialog()
		{
			if (string.IsNullOrEmpty(_policyMatchingErrorMessage))
			{
				base.ShowValidationErrorDialog();
			}
			else
			{
				PolicyValidationHelper.ShowInvalidMatchingCriteriaErrorMessage(_policyMatchingErrorMessage);
			}
		}

		protected override void BindFormToData()
		{
			base.BindFormToData();

			// Binds SelectedItem to this form's BoundToSLA with formatting enabled, so the Format
			// and Parse handlers attached next convert values in both directions.
			slaComboBox.DataBindings.Add(new Binding("SelectedItem", this, "BoundToSLA", true));
			slaComboBox.DataBindings["SelectedItem"].Parse += new ConvertEventHandler(slaComboBoxParse);
			slaComboBox.DataBindings["SelectedItem"].Format += new ConvertEventHandler(slaComboBoxFormat);
			// The bindings are added before BindSLAs, so BindSLAs assigning BoundToSLA and
			// SelectedItem goes through the handlers.
			BindSLAs();

            bindingSource.DataSource = Policy;

			BindEvents();
		}

		protected override void PostBindFormToData()
		{
			base.PostBindFormToData();
			// The name-uniqueness validator is registered only after binding, because it reads
			// _policy.Name.
			ValidatorManager.RegisterCustomValidator(this, nameTextBox, 6110, nameTextBoxValidator_Validating);
		}

		private void BindEvents()
		{
			SetComboBoxAddOnTheFlyProperties();
			SetComboBoxHyperLinkDoubleClickCommands();
		}

		/// Currently, the mapping of an SLA to the SLA combobox is the SLA id - this means the SLA combobox is providing
		/// an SLAInfo object, while its the db pulling the information as an SLA object, we need to map them
		/// Here we parse the value from the db and fetch the object into the combobox... 
		private void slaComboBoxFormat(object sender, ConvertEventArgs e)
		{
			// Converts an SLA object into its info object, fetched by Id on a short-lived session.
			// A non-null value of any other type becomes null, and null passes through unchanged.
			if (e.Value != null)
			{
				if (e.Value is ServiceLevelAgreement)
				{
					var id = ((ServiceLevelAgreement)e.Value).Id;
					using (var session = DBSession.Connect())
					{
						e.Value = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetServiceLevelAgreementInfo(session, id);
					}
				}
				else
				{
					e.Value = null;
				}
			}
		}

		// During binding ... convert to actual value from combobox
		private void slaComboBoxParse(object sender, ConvertEventArgs e)
		{
			// Converts a selected info object back into the SLA object from the administration
			// data cache, matching by Id and taking the first match. If no cached SLA has that Id,
			// or the value is not an info object, the result is null.
			if (e.Value != null)
			{
				if (e.Value is ServiceLevelAgreementInfo)
				{
					var info = (ServiceLevelAgreementInfo)e.Value;
					var found = false;
					foreach (var combo in AdministrationAddIn.Instance.DataCache.ServiceLevelAgreements)
					{
						if (combo.Id == info.Id)
						{
							e.Value = combo;
							found = true;
							break;
						}
					}
					if (!found)
					{
						e.Value = null;
					}

				}
				else
				{
					e.Value = null;
				}
			}
		}

		private void BindSLAs()
		{
			// Loads every SLA info on a separate session; see GetSLAs.
			_slas = GetSLAs();
			slaComboBox.DataSource = _slas;

			// Check whether the SLA combo should be read only
			if (BoundToSLA != null)
			{
				// An SLA preset by the caller locks the combo box. Otherwise the policy's own SLA,
				// possibly null, becomes the selection.
				slaComboBox.ReadOnly = true;
			}
			else
			{
				BoundToSLA = _policy.ServiceLevelAgreement;
			}

			// Make sure that any existing SLA is part of the list of possible SLAs
			// we don't do this in combo grid because it will cause problems somewhere else 
			// (because its pulled as an info obj and no longer matches)
			if (BoundToSLA != null)
			{
				ServiceLevelAgreementInfo sla;
				// The info object is fetched by the SLA's Id on a connection that is disposed
				// right after the lookup.
				using (var session = DBSession.Connect())
				{
					sla = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetServiceLevelAgreementInfo(session, BoundToSLA.Id);
				}
				EnsureValueIsInList(_slas, sla);
			}

			// Sorts by DisplayMember, which is IdentifierName in the designer code, ascending, and
			// only when the list supports sorting.
			if (_slas.SupportsSorting)
				_slas.ApplySort(slaComboBox.DisplayMember, ListSortDirection.Ascending);

			slaComboBox.SelectedItem = BoundToSLA;
		}

		private void SetComboBoxAddOnTheFlyProperties()
		{
			slaComboBox.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyServiceLevelAgreement;
			// The commands are looked up by key in the module command table; the casts throw
			// InvalidCastException if a key maps to another command type.
			slaComboBox.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewServiceLevelAgreement"];
		}

		private void SetComboBoxHyperLinkDoubleClickCommands()
		{
			slaComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenServiceLevelAgreement"];
		}

		private void ApplyLicense()
		{
			// Licensing is applied only while TDE is running; otherwise every control keeps its
			// designer visibility.
			if (TDE.IsRunning)
			{
				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla,
					                        actionTableLayoutPanel,
				                            dueDateLabel);
				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla,
					                        actionTableLayoutPanel,
				                            dueDaysNumericUpDown);
				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla,
					                        actionTableLayoutPanel,
				                            slaDueDateAlarmLabel);
				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla,
					                        actionTableLayoutPanel,
				                            slaDueDaysAlarmNumericUpDown);
				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla,
					                        actionTableLayoutPanel,
				                            slaDueDateAlarmExplanationLabel);

				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.EventPolicyPendingOverdue, 
					                        actionTableLayoutPanel, 
					                        dueDateAlarmLabel);
				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.EventPolicyPendingOverdue, 
					                        actionTableLayoutPanel, 
					                        dueDaysAlarmNumericUpDown);
				HelpDeskCommon.ApplyLicenseItem(LicenseItemName.EventPolicyPendingOverdue, 
					                        actionTableLayoutPanel, 
					                        dueDateAlarmExplanationLabel);

				// The notifications button and its label are hidden only when none of the three
				// notify items is licensed; any one licensed item keeps both visible.
				if ((!TDE.Licensing.IsItemLicensed(LicenseItemName.EventPolicyNotifyTechnician)) &&
				    (!TDE.Licensing.IsItemLicensed(LicenseItemName.EventPolicyNotifyBackupTech)) &&
				    (!TDE.Licensing.IsItemLicensed(LicenseItemName.EventPolicyNotifyRequestor)))
				{
                    configureNotificationsButton.Visible = false;
                    configureNotificationsLabel.Visible = false;
				}
			}
		}

		private void InitializePolicyMatchingCriteria()
		{
			// Gives the criteria panel this form as its parent, and maps each matching criterion
			// to the license item that governs it.
			policyMatchingCriteriaPanel.ParentBrariVanForm = this;

			var licensingInfo = new PolicyMatchingCriteriaLicensingInfo();
			licensingInfo.CategoryLicenseName = LicenseItemName.EventPolicyCategory;
			licensingInfo.DepartmentLicenseName = LicenseItemName.EventPolicyDepartment;
			licensingInfo.LocationLicenseName = LicenseItemName.EventPolicyLocation;
			licensingInfo.PriorityLicenseName = LicenseItemName.EventPolicyPriority;
			licensingInfo.RequestorLicenseName = LicenseItemName.EventPolicyRequestor;
			licensingInfo.SubTypeLicenseName = LicenseItemName.EventPolicySubType;
			licensingInfo.TypeLicenseName = LicenseItemName.EventPolicyType;
			policyMatchingCriteriaPanel.LicenseInfo = licensingInfo;
		}

		private bool IsPolicyNameValid()
		{
			bool isDuplicate = false;
			// The using disposes what Connect returns, while the duplicate query runs on DBSession
			// itself. The method returns true when no other policy has this name.
			using (DBSession.Connect())
			{
				isDuplicate = HelpDeskAddIn.Instance.HelpDeskModule.Service.IsDuplicatePolicyName(DBSession, _policy);
			}
			return !isDuplicate;
		}

		private void OnAccept(object sender, EventArgs e)
		{
			SaveAndClose();
		}

		private void OnCancel(object sender, EventArgs e)
		{
			Close();
		}

		private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
		{
			Help();
		}

		private void policyEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Marks the form dirty on any toggle, including one caused by data binding.
			IsDirty = true;
		}

		private void nameTextBoxValidator_Validating(object sender, ValidatingCancelEventArgs e)
		{
			// The duplicate check is skipped when Name is null; a duplicate name sets
			// CustomValidationFailed.
			if (_policy.Name != null && !IsPolicyNameValid())
			{
				e.ValidationStatus = ControlValidationStatus.CustomValidationFailed;
			}
		}

		private void OnConfigureNotifications(object sender, EventArgs e)
		{
			// The child dialog edits the policy's Notifications collection on this dialog's
			// session. The alarm texts and flags are computed at click time, so they reflect the
			// offsets currently in the policy.
			var dialog = new ConfigureWorkOrderLifecyclePolicyNotificationsDialog(_policy.Notifications, DBSession);

			dialog.DueDateAlarmTimeFormatString = DueDateAlarmTimeFormatString;
			dialog.ExpectedCompletionAlarmTimeFormatString = ExpectedAlarmTimeFormatString;
			dialog.DueDateAlarmSet = DueDateAlarmSet;
			dialog.ExpectedCompletionAlarmSet = ExpectedCompletionAlarmSet;
			dialog.ShowDialog();
		}

		private void OnConfigureEscalations(object sender, EventArgs e)
		{
			// Same pattern as OnConfigureNotifications, but on the Escalations collection.
			var dialog = new LifecyclePolicyEscalationsDialog(_policy.Escalations, DBSession);
			dialog.DueDateAlarmTimeFormatString = DueDateAlarmTimeFormatString;
			dialog.ExpectedAlarmTimeFormatString = ExpectedAlarmTimeFormatString;
			dialog.DueDateAlarmSet = DueDateAlarmSet;
			dialog.ExpectedCompletionAlarmSet = ExpectedCompletionAlarmSet;
			dialog.ShowDialog();
		}

		private ServiceLevelAgreementInfoCollection GetSLAs()
		{
			ServiceLevelAgreementInfoCollection result;

			// Uses a new session built from TDE credentials, separate from DBSession. The using
			// reassigns connection to Connect's result, so finally closes that result, or the
			// original session if Connect throws.
			var connection = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (connection = connection.Connect())
				{
					result = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAllServiceLevelAgreementInfos(connection);
				}
			}
			finally
			{
				connection.Close();
			}

			return result;
		}

		/// <summary>
		/// Used to invoke lifecycle policy change notifications from outside of this dialog.
		/// At present, this is used to invoke yet to be sent notifications when saving from the Configure Notifications Dialog.
		/// </summary>
		/// <param name="editableObjectChangeType"></param>
		public void InvokePolicyNotification(EditableObjectChangeType editableObjectChangeType)
		{
            // Raises the same event as NotifyEditableObjectChanged, but does nothing when Policy
            // is null, for example after the dialog has closed.
            if (Policy != null)
            {
                var lifeCyclePolicyChangeEventArgs = new LifecyclePolicyChangeEventArgs(Policy, editableObjectChangeType);
                HelpDeskAddIn.Instance.HelpDeskModule.Events.LifecyclePolicyChanged(this, lifeCyclePolicyChangeEventArgs);
            }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Most timing spinners range 0 to 100 and bind Value to same-named policy
		/// properties, with one exception: the days spinner under the due-date alarm label binds to
		/// the ExpectedCompletionPendingDueAlarmOffset properties, while the SLA alarm spinners
		/// bind to the PolicyPendingDueAlarmOffset properties. The due-days binding updates on
		/// validation, maps null to "0" and formats as N0. The name binding updates on every
		/// property change.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf19 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf20 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf21 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf22 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf23 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf24 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf25 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf26 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf27 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf28 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf29 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf30 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf31 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf32 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf33 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf34 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf35 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf36 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf37 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf38 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf39 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf40 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf41 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf42 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf43 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf44 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.whatGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.actionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.dueDateLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.configureNotificationsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.configureNotificationsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.dueDaysNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dueHoursNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.dueMinutesNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.expectedCompletionDaysNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.expectedCompletionHoursNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.expectedCompletionMinutesNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.overrideOperatingHoursCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this.dueDateAlarmLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.dueDaysAlarmNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.dueHoursAlarmNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.dueMinutesAlarmNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.dueDateAlarmExplanationLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.slaDueDateAlarmLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.slaDueDaysAlarmNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.slaDueHoursAlarmNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.slaDueMinutesAlarmNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.slaDueDateAlarmExplanationLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.configureEscalationsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.configureEscalationsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.expectedCompletionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.whichGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.policyMatchingCriteriaPanel = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.PolicyMatchingCriteriaPanel();
			this.policyEnabledCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this.slaComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
			this.dialogTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.nameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.whatGroupBox.SuspendLayout();
			this.actionTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.whichGroupBox.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// dialogButtonBar1
			// 
			this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar1.AutoSize = true;
			this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.tableLayoutPanel3.SetColumnSpan(this.dialogButtonBar1, 2);
			this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar1.FormDefaultButtons = true;
			this.dialogButtonBar1.Location = new System.Drawing.Point(0, 660);
			this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf1.ComponentName = "helpButton";
			metadataLeaf1.Id = 2680;
			metadataLeaf2.ComponentName = "cancelButton";
			metadataLeaf2.Id = 2682;
			metadataLeaf3.ComponentName = "acceptButton";
			metadataLeaf3.Id = 2681;
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf1);
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf2);
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf3);
			this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar1.Name = "dialogButtonBar1";
			this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.dialogButtonBar1.Size = new System.Drawing.Size(691, 40);
			this.dialogButtonBar1.TabIndex = 6;
			this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.OnCancel);
			this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.OnAccept);
			this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
			this.dialogButtonBar1.ConsolidateMetadataIds();
			// 
			// whatGroupBox
			// 
			this.whatGroupBox.Controls.Add(this.actionTableLayoutPanel);
			this.whatGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whatGroupBox.Location = new System.Drawing.Point(353, 67);
			this.whatGroupBox.Margin = new System.Windows.Forms.Padding(8, 10, 10, 0);
			this.whatGroupBox.Name = "whatGroupBox";
			this.whatGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.whatGroupBox.Size = new System.Drawing.Size(328, 567);
			this.whatGroupBox.TabIndex = 3;
			this.whatGroupBox.TabStop = false;
			this.whatGroupBox.Text = "What";
			// 
			// actionTableLayoutPanel
			// 
			this.actionTableLayoutPanel.AutoScroll = true;
			this.actionTableLayoutPanel.AutoScrollMinSize = new System.Drawing.Size(0, 475);
			this.actionTableLayoutPanel.AutoSize = true;
			this.actionTableLayoutPanel.ColumnCount = 4;
			this.actionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.actionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44482F));
			this.actionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44482F));
			this.actionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.11037F));
			this.actionTableLayoutPanel.Controls.Add(this.dueDateLabel, 0, 1);
			this.actionTableLayoutPanel.Controls.Add(this.configureNotificationsLabel, 0, 11);
			this.actionTableLayoutPanel.Controls.Add(this.configureNotificationsButton, 1, 12);
			this.actionTableLayoutPanel.Controls.Add(this.dueDaysNumericUpDown, 1, 2);
			this.actionTableLayoutPanel.Controls.Add(this.dueHoursNumericUpDown, 2, 2);
			this.actionTableLayoutPanel.Controls.Add(this.dueMinutesNumericUpDown, 3, 2);
			this.actionTableLayoutPanel.Controls.Add(this.expectedCompletionDaysNumericUpDown, 1, 4);
			this.actionTableLayoutPanel.Controls.Add(this.expectedCompletionHoursNumericUpDown, 2, 4);
			this.actionTableLayoutPanel.Controls.Add(this.expectedCompletionMinutesNumericUpDown, 3, 4);
			this.actionTableLayoutPanel.Controls.Add(this.overrideOperatingHoursCheckBox, 0, 0);
			this.actionTableLayoutPanel.Controls.Add(this.dueDateAlarmLabel, 0, 8);
			this.actionTableLayoutPanel.Controls.Add(this.dueDaysAlarmNumericUpDown, 1, 9);
			this.actionTableLayoutPanel.Controls.Add(this.dueHoursAlarmNumericUpDown, 2, 9);
			this.actionTableLayoutPanel.Controls.Add(this.dueMinutesAlarmNumericUpDown, 3, 9);
			this.actionTableLayoutPanel.Controls.Add(this.dueDateAlarmExplanationLabel, 1, 10);
			this.actionTableLayoutPanel.Controls.Add(this.slaDueDateAlarmLabel, 0, 5);
			this.actionTableLayoutPanel.Controls.Add(this.slaDueDaysAlarmNumericUpDown, 1, 6);
			this.actionTableLayoutPanel.Controls.Add(this.slaDueHoursAlarmNumericUpDown, 2, 6);
			this.actionTableLayoutPanel.Controls.Add(this.slaDueMinutesAlarmNumericUpDown, 3, 6);
			this.actionTableLayoutPanel.Controls.Add(this.slaDueDateAlarmExplanationLabel, 1, 7);
			this.actionTableLayoutPanel.Controls.Add(this.configureEscalationsLabel, 0, 13);
			this.actionTableLayoutPanel.Controls.Add(this.configureEscalationsButton, 1, 14);
			this.actionTableLayoutPanel.Controls.Add(this.expectedCompletionLabel, 0, 3);
			this.actionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.actionTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
			this.actionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.actionTableLayoutPanel.Name = "actionTableLayoutPanel";
			this.actionTableLayoutPanel.RowCount = 15;
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.actionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.actionTableLayoutPanel.Size = new System.Drawing.Size(308, 534);
			this.actionTableLayoutPanel.TabIndex = 0;
			// 
			// dueDateLabel
			// 
			this.dueDateLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.dueDateLabel, 4);
			this.dueDateLabel.IsRequired = false;
			this.dueDateLabel.Location = new System.Drawing.Point(0, 27);
			this.dueDateLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.dueDateLabel.Name = "dueDateLabel";
			this.dueDateLabel.Size = new System.Drawing.Size(176, 13);
			this.dueDateLabel.TabIndex = 0;
			this.dueDateLabel.Text = "Set Due Date to (time from creation)";
			// 
			// configureNotificationsLabel
			// 
			this.configureNotificationsLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.configureNotificationsLabel, 4);
			this.configureNotificationsLabel.IsRequired = false;
			this.configureNotificationsLabel.Location = new System.Drawing.Point(0, 315);
			this.configureNotificationsLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.configureNotificationsLabel.Name = "configureNotificationsLabel";
			this.configureNotificationsLabel.Size = new System.Drawing.Size(298, 39);
			this.configureNotificationsLabel.TabIndex = 0;
			this.configureNotificationsLabel.Text = "_Notifications can be sent to the Requestor, Technician or to the Escalate to \"Te" +
    "chnician\" at varios points through the lifecycle of a Work Order.";
			// 
			// configureNotificationsButton
			// 
			this.configureNotificationsButton.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.configureNotificationsButton, 3);
			this.configureNotificationsButton.Location = new System.Drawing.Point(10, 356);
			this.configureNotificationsButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.configureNotificationsButton.Name = "configureNotificationsButton";
			this.configureNotificationsButton.Size = new System.Drawing.Size(138, 23);
			this.configureNotificationsButton.TabIndex = 13;
			this.configureNotificationsButton.Text = "_Configure Notifications...";
			this.configureNotificationsButton.UseVisualStyleBackColor = true;
			this.configureNotificationsButton.Click += new System.EventHandler(this.OnConfigureNotifications);
			// 
			// dueDaysNumericUpDown
			// 
			this.dueDaysNumericUpDown.Caption = "Days:";
			this.dueDaysNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "RequiredTimeToResolutionDays", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N0"));
			this.dueDaysNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dueDaysNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dueDaysNumericUpDown.FormKey = null;
			this.dueDaysNumericUpDown.HasPaddingForErrorIcon = true;
			this.dueDaysNumericUpDown.Increment = new decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.dueDaysNumericUpDown.Location = new System.Drawing.Point(15, 40);
			this.dueDaysNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.dueDaysNumericUpDown.Maximum = new decimal(new int[] {
																		  100,
																		  0,
																		  0,
																		  0});
			this.dueDaysNumericUpDown.Minimum = new decimal(new int[] {
																		  0,
																		  0,
																		  0,
																		  0});
			this.dueDaysNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.dueDaysNumericUpDown.Name = "dueDaysNumericUpDown";
			this.dueDaysNumericUpDown.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.dueDaysNumericUpDown.Size = new System.Drawing.Size(94, 37);
			this.dueDaysNumericUpDown.TabIndex = 1;
			this.dueDaysNumericUpDown.Text = "0";
			this.dueDaysNumericUpDown.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.WorkOrderLifecyclePolicy);
			// 
			// dueHoursNumericUpDown
			// 
			this.dueHoursNumericUpDown.Caption = "Hours:";
			this.dueHoursNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "RequiredTimeToResolutionHours", true));
			this.dueHoursNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dueHoursNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dueHoursNumericUpDown.FormKey = null;
			this.dueHoursNumericUpDown.HasPaddingForErrorIcon = true;
			this.dueHoursNumericUpDown.Increment = new decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.dueHoursNumericUpDown.Location = new System.Drawing.Point(114, 40);
			this.dueHoursNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.dueHoursNumericUpDown.Maximum = new decimal(new int[] {
																		   100,
																		   0,
																		   0,
																		   0});
			this.dueHoursNumericUpDown.Minimum = new decimal(new int[] {
																		   0,
																		   0,
																		   0,
																		   0});
			this.dueHoursNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.dueHoursNumericUpDown.Name = "dueHoursNumericUpDown";
			this.dueHoursNumericUpDown.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.dueHoursNumericUpDown.Size = new System.Drawing.Size(94, 37);
			this.dueHoursNumericUpDown.TabIndex = 2;
			this.dueHoursNumericUpDown.Text = "0";
			this.dueHoursNumericUpDown.Value = new decimal(new int[] {
																		 0,
																		 0,
																		 0,
																		 0});
			// 
			// dueMinutesNumericUpDown
			// 
			this.dueMinutesNumericUpDown.Caption = "Minutes:";
			this.dueMinutesNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "RequiredTimeToResolutionMinutes", true));
			this.dueMinutesNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dueMinutesNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dueMinutesNumericUpDown.FormKey = null;
			this.dueMinutesNumericUpDown.HasPaddingForErrorIcon = true;
			this.dueMinutesNumericUpDown.Increment = new decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
			this.dueMinutesNumericUpDown.Location = new System.Drawing.Point(213, 40);
			this.dueMinutesNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.dueMinutesNumericUpDown.Maximum = new decimal(new int[] {
																			 100,
																			 0,
																			 0,
																			 0});
			this.dueMinutesNumericUpDown.Minimum = new decimal(new int[] {
																			 0,
																			 0,
																			 0,
																			 0});
			this.dueMinutesNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.dueMinutesNumericUpDown.Name = "dueMinutesNumericUpDown";
			this.dueMinutesNumericUpDown.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.dueMinutesNumericUpDown.Size = new System.Drawing.Size(95, 37);
			this.dueMinutesNumericUpDown.TabIndex = 3;
			this.dueMinutesNumericUpDown.Text = "0";
			this.dueMinutesNumericUpDown.Value = new decimal(new int[] {
																		   0,
																		   0,
																		   0,
																		   0});
			// 
			// expectedCompletionDaysNumericUpDown
			// 
			this.expectedCompletionDaysNumericUpDown.Caption = "Days:";
			this.expectedCompletionDaysNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ExpectedTimeToResolutionDays", true));
			this.expectedCompletionDaysNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.expectedCompletionDaysNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.expectedCompletionDaysNumericUpDown.FormKey = null;
			this.expectedCompletionDaysNumericUpDown.HasPaddingForErrorIcon = true;
			this.expectedCompletionDaysNumericUpDown.Increment = new decimal(new int[] {
																						   1,
																						   0,
																						   0,
																						   0});
			this.expectedCompletionDaysNumericUpDown.Location = new System.Drawing.Point(15, 100);
			this.expectedCompletionDaysNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.expectedCompletionDaysNumericUpDown.Maximum = new decimal(new int[] {
																						 100,
																						 0,
																						 0,
																						 0});
			this.expectedCompletionDaysNumericUpDown.Minimum = new decimal(new int[] {
																						 0,
																						 0,
																						 0,
																						 0});
			this.expectedCompletionDaysNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.expectedCompletionDaysNumericUpDown.Name = "expectedCompletionDaysNumericUpDown";
			this.expectedCompletionDaysNumericUpDown.Size = new System.Drawing.Size(94, 37);
			this.expectedCompletionDaysNumericUpDown.TabIndex = 4;
			this.expectedCompletionDaysNumericUpDown.Text = "0";
			this.expectedCompletionDaysNumericUpDown.Value = new decimal(new int[] {
																					   0,
																					   0,
																					   0,
																					   0});
			// 
			// expectedCompletionHoursNumericUpDown
			// 
			this.expectedCompletionHoursNumericUpDown.Caption = "Hours:";
			this.expectedCompletionHoursNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ExpectedTimeToResolutionHours", true));
			this.expectedCompletionHoursNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.expectedCompletionHoursNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.expectedCompletionHoursNumericUpDown.FormKey = null;
			this.expectedCompletionHoursNumericUpDown.HasPaddingForErrorIcon = true;
			this.expectedCompletionHoursNumericUpDown.Increment = new decimal(new int[] {
																							1,
																							0,
																							0,
																							0});
			this.expectedCompletionHoursNumericUpDown.Location = new System.Drawing.Point(114, 100);
			this.expectedCompletionHoursNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.expectedCompletionHoursNumericUpDown.Maximum = new decimal(new int[] {
																						  100,
																						  0,
																						  0,
																						  0});
			this.expectedCompletionHoursNumericUpDown.Minimum = new decimal(new int[] {
																						  0,
																						  0,
																						  0,
																						  0});
			this.expectedCompletionHoursNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.expectedCompletionHoursNumericUpDown.Name = "expectedCompletionHoursNumericUpDown";
			this.expectedCompletionHoursNumericUpDown.Size = new System.Drawing.Size(94, 37);
			this.expectedCompletionHoursNumericUpDown.TabIndex = 5;
			this.expectedCompletionHoursNumericUpDown.Text = "0";
			this.expectedCompletionHoursNumericUpDown.Value = new decimal(new int[] {
																						0,
																						0,
																						0,
																						0});
			// 
			// expectedCompletionMinutesNumericUpDown
			// 
			this.expectedCompletionMinutesNumericUpDown.Caption = "";
			this.expectedCompletionMinutesNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ExpectedTimeToResolutionMinutes", true));
			this.expectedCompletionMinutesNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.expectedCompletionMinutesNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.expectedCompletionMinutesNumericUpDown.FormKey = null;
			this.expectedCompletionMinutesNumericUpDown.HasPaddingForErrorIcon = true;
			this.expectedCompletionMinutesNumericUpDown.Increment = new decimal(new int[] {
																							  1,
																							  0,
																							  0,
																							  0});
			this.expectedCompletionMinutesNumericUpDown.Location = new System.Drawing.Point(213, 100);
			this.expectedCompletionMinutesNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.expectedCompletionMinutesNumericUpDown.Maximum = new decimal(new int[] {
																						   100,
																						   0,
																						   0,
																						   0});
			this.expectedCompletionMinutesNumericUpDown.Minimum = new decimal(new int[] {
																						   0,
																						   0,
																						   0,
																						   0});
			this.expectedCompletionMinutesNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.expectedCompletionMinutesNumericUpDown.Name = "expectedCompletionMinutesNumericUpDown";
			this.expectedCompletionMinutesNumericUpDown.Size = new System.Drawing.Size(95, 37);
			this.expectedCompletionMinutesNumericUpDown.TabIndex = 6;
			this.expectedCompletionMinutesNumericUpDown.Text = "0";
			this.expectedCompletionMinutesNumericUpDown.Value = new decimal(new int[] {
																						  0,
																						  0,
																						  0,
																						  0});
			// 
			// overrideOperatingHoursCheckBox
			// 
			this.overrideOperatingHoursCheckBox.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.overrideOperatingHoursCheckBox, 4);
			this.overrideOperatingHoursCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ShouldOverrideOperatingSchedule", true));
			this.overrideOperatingHoursCheckBox.Location = new System.Drawing.Point(0, 0);
			this.overrideOperatingHoursCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.overrideOperatingHoursCheckBox.Name = "overrideOperatingHoursCheckBox";
			this.overrideOperatingHoursCheckBox.Size = new System.Drawing.Size(227, 17);
			this.overrideOperatingHoursCheckBox.TabIndex = 0;
			this.overrideOperatingHoursCheckBox.Text = "Override Opeartion Hours on all date/times";
			this.overrideOperatingHoursCheckBox.UseVisualStyleBackColor = true;
			// 
			// dueDateAlarmLabel
			// 
			this.dueDateAlarmLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.dueDateAlarmLabel, 4);
			this.dueDateAlarmLabel.IsRequired = false;
			this.dueDateAlarmLabel.Location = new System.Drawing.Point(0, 231);
			this.dueDateAlarmLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.dueDateAlarmLabel.Name = "dueDateAlarmLabel";
			this.dueDateAlarmLabel.Size = new System.Drawing.Size(223, 13);
			this.dueDateAlarmLabel.TabIndex = 0;
			this.dueDateAlarmLabel.Text = "Set Due Date Alarm to (time before Due Date)";
			// 
			// dueDaysAlarmNumericUpDown
			// 
			this.dueDaysAlarmNumericUpDown.Caption = "Days:";
			this.dueDaysAlarmNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ExpectedCompletionPendingDueAlarmOffsetDays", true));
			this.dueDaysAlarmNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dueDaysAlarmNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dueDaysAlarmNumericUpDown.FormKey = null;
			this.dueDaysAlarmNumericUpDown.HasPaddingForErrorIcon = true;
			this.dueDaysAlarmNumericUpDown.Increment = new decimal(new int[] {
																				 1,
																				 0,
																				 0,
																				 0});
			this.dueDaysAlarmNumericUpDown.Location = new System.Drawing.Point(15, 244);
			this.dueDaysAlarmNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.dueDaysAlarmNumericUpDown.Maximum = new decimal(new int[] {
																			   100,
																			   0,
																			   0,
																			   0});
			this.dueDaysAlarmNumericUpDown.Minimum = new decimal(new int[] {
																			   0,
																			   0,
																			   0,
																			   0});
			this.dueDaysAlarmNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.dueDaysAlarmNumericUpDown.Name = "dueDaysAlarmNumericUpDown";
			this.dueDaysAlarmNumericUpDown.Size = new System.Drawing.Size(94, 35);
			this.dueDaysAlarmNumericUpDown.TabIndex = 10;
			this.dueDaysAlarmNumericUpDown.Text = "0";
			this.dueDaysAlarmNumericUpDown.Value = new decimal(new int[] {
																			 0,
																			 0,
																			 0,
																			 0});
			// 
			// dueHoursAlarmNumericUpDown
			// 
			this.dueHoursAlarmNumericUpDown.Caption = "Hours:";
			this.dueHoursAlarmNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ExpectedCompletionPendingDueAlarmOffsetHours", true));
			this.dueHoursAlarmNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dueHoursAlarmNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dueHoursAlarmNumericUpDown.FormKey = null;
			this.dueHoursAlarmNumericUpDown.HasPaddingForErrorIcon = true;
			this.dueHoursAlarmNumericUpDown.Increment = new decimal(new int[] {
																				  1,
																				  0,
																				  0,
																				  0});
			this.dueHoursAlarmNumericUpDown.Location = new System.Drawing.Point(114, 244);
			this.dueHoursAlarmNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.dueHoursAlarmNumericUpDown.Maximum = new decimal(new int[] {
																				100,
																				0,
																				0,
																				0});
			this.dueHoursAlarmNumericUpDown.Minimum = new decimal(new int[] {
																				0,
																				0,
																				0,
																				0});
			this.dueHoursAlarmNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.dueHoursAlarmNumericUpDown.Name = "dueHoursAlarmNumericUpDown";
			this.dueHoursAlarmNumericUpDown.Size = new System.Drawing.Size(94, 35);
			this.dueHoursAlarmNumericUpDown.TabIndex = 11;
			this.dueHoursAlarmNumericUpDown.Text = "0";
			this.dueHoursAlarmNumericUpDown.Value = new decimal(new int[] {
																			  0,
																			  0,
																			  0,
																			  0});
			// 
			// dueMinutesAlarmNumericUpDown
			// 
			this.dueMinutesAlarmNumericUpDown.Caption = "Minutes:";
			this.dueMinutesAlarmNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ExpectedCompletionPendingDueAlarmOffsetMinutes", true));
			this.dueMinutesAlarmNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dueMinutesAlarmNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dueMinutesAlarmNumericUpDown.FormKey = null;
			this.dueMinutesAlarmNumericUpDown.HasPaddingForErrorIcon = true;
			this.dueMinutesAlarmNumericUpDown.Increment = new decimal(new int[] {
																					1,
																					0,
																					0,
																					0});
			this.dueMinutesAlarmNumericUpDown.Location = new System.Drawing.Point(213, 244);
			this.dueMinutesAlarmNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.dueMinutesAlarmNumericUpDown.Maximum = new decimal(new int[] {
																				  100,
																				  0,
																				  0,
																				  0});
			this.dueMinutesAlarmNumericUpDown.Minimum = new decimal(new int[] {
																				  0,
																				  0,
																				  0,
																				  0});
			this.dueMinutesAlarmNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.dueMinutesAlarmNumericUpDown.Name = "dueMinutesAlarmNumericUpDown";
			this.dueMinutesAlarmNumericUpDown.Size = new System.Drawing.Size(95, 35);
			this.dueMinutesAlarmNumericUpDown.TabIndex = 12;
			this.dueMinutesAlarmNumericUpDown.Text = "0";
			this.dueMinutesAlarmNumericUpDown.Value = new decimal(new int[] {
																				0,
																				0,
																				0,
																				0});
			// 
			// dueDateAlarmExplanationLabel
			// 
			this.dueDateAlarmExplanationLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.dueDateAlarmExplanationLabel, 3);
			this.dueDateAlarmExplanationLabel.IsRequired = false;
			this.dueDateAlarmExplanationLabel.Location = new System.Drawing.Point(10, 279);
			this.dueDateAlarmExplanationLabel.Margin = new System.Windows.Forms.Padding(0);
			this.dueDateAlarmExplanationLabel.Name = "dueDateAlarmExplanationLabel";
			this.dueDateAlarmExplanationLabel.Size = new System.Drawing.Size(283, 26);
			this.dueDateAlarmExplanationLabel.TabIndex = 0;
			this.dueDateAlarmExplanationLabel.Text = "_The Pending Due Data Alarm is used fo notifications and escalations.";
			// 
			// slaDueDateAlarmLabel
			// 
			this.slaDueDateAlarmLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.slaDueDateAlarmLabel, 4);
			this.slaDueDateAlarmLabel.IsRequired = false;
			this.slaDueDateAlarmLabel.Location = new System.Drawing.Point(0, 147);
			this.slaDueDateAlarmLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.slaDueDateAlarmLabel.Name = "slaDueDateAlarmLabel";
			this.slaDueDateAlarmLabel.Size = new System.Drawing.Size(142, 13);
			this.slaDueDateAlarmLabel.TabIndex = 0;
			this.slaDueDateAlarmLabel.Text = "Set the SLA Due Data Alarm";
			// 
			// slaDueDaysAlarmNumericUpDown
			// 
			this.slaDueDaysAlarmNumericUpDown.Caption = "Days:";
			this.slaDueDaysAlarmNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "PolicyPendingDueAlarmOffsetDays", true));
			this.slaDueDaysAlarmNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slaDueDaysAlarmNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.slaDueDaysAlarmNumericUpDown.FormKey = null;
			this.slaDueDaysAlarmNumericUpDown.HasPaddingForErrorIcon = true;
			this.slaDueDaysAlarmNumericUpDown.Increment = new decimal(new int[] {
																					1,
																					0,
																					0,
																					0});
			this.slaDueDaysAlarmNumericUpDown.Location = new System.Drawing.Point(15, 160);
			this.slaDueDaysAlarmNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.slaDueDaysAlarmNumericUpDown.Maximum = new decimal(new int[] {
																				  100,
																				  0,
																				  0,
																				  0});
			this.slaDueDaysAlarmNumericUpDown.Minimum = new decimal(new int[] {
																				  0,
																				  0,
																				  0,
																				  0});
			this.slaDueDaysAlarmNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.slaDueDaysAlarmNumericUpDown.Name = "slaDueDaysAlarmNumericUpDown";
			this.slaDueDaysAlarmNumericUpDown.Size = new System.Drawing.Size(94, 35);
			this.slaDueDaysAlarmNumericUpDown.TabIndex = 7;
			this.slaDueDaysAlarmNumericUpDown.Text = "0";
			this.slaDueDaysAlarmNumericUpDown.Value = new decimal(new int[] {
																				0,
																				0,
																				0,
																				0});
			// 
			// slaDueHoursAlarmNumericUpDown
			// 
			this.slaDueHoursAlarmNumericUpDown.Caption = "Hours:";
			this.slaDueHoursAlarmNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "PolicyPendingDueAlarmOffsetHours", true));
			this.slaDueHoursAlarmNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slaDueHoursAlarmNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.slaDueHoursAlarmNumericUpDown.FormKey = null;
			this.slaDueHoursAlarmNumericUpDown.HasPaddingForErrorIcon = true;
			this.slaDueHoursAlarmNumericUpDown.Increment = new decimal(new int[] {
																					 1,
																					 0,
																					 0,
																					 0});
			this.slaDueHoursAlarmNumericUpDown.Location = new System.Drawing.Point(114, 160);
			this.slaDueHoursAlarmNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.slaDueHoursAlarmNumericUpDown.Maximum = new decimal(new int[] {
																				   100,
																				   0,
																				   0,
																				   0});
			this.slaDueHoursAlarmNumericUpDown.Minimum = new decimal(new int[] {
																				   0,
																				   0,
																				   0,
																				   0});
			this.slaDueHoursAlarmNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.slaDueHoursAlarmNumericUpDown.Name = "slaDueHoursAlarmNumericUpDown";
			this.slaDueHoursAlarmNumericUpDown.Size = new System.Drawing.Size(94, 35);
			this.slaDueHoursAlarmNumericUpDown.TabIndex = 8;
			this.slaDueHoursAlarmNumericUpDown.Text = "0";
			this.slaDueHoursAlarmNumericUpDown.Value = new decimal(new int[] {
																				 0,
																				 0,
																				 0,
																				 0});
			// 
			// slaDueMinutesAlarmNumericUpDown
			// 
			this.slaDueMinutesAlarmNumericUpDown.Caption = "Minutes:";
			this.slaDueMinutesAlarmNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "PolicyPendingDueAlarmOffsetMinutes", true));
			this.slaDueMinutesAlarmNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slaDueMinutesAlarmNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.slaDueMinutesAlarmNumericUpDown.FormKey = null;
			this.slaDueMinutesAlarmNumericUpDown.HasPaddingForErrorIcon = true;
			this.slaDueMinutesAlarmNumericUpDown.Increment = new decimal(new int[] {
																					   1,
																					   0,
																					   0,
																					   0});
			this.slaDueMinutesAlarmNumericUpDown.Location = new System.Drawing.Point(213, 160);
			this.slaDueMinutesAlarmNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.slaDueMinutesAlarmNumericUpDown.Maximum = new decimal(new int[] {
																					 100,
																					 0,
																					 0,
																					 0});
			this.slaDueMinutesAlarmNumericUpDown.Minimum = new decimal(new int[] {
																					 0,
																					 0,
																					 0,
																					 0});
			this.slaDueMinutesAlarmNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.slaDueMinutesAlarmNumericUpDown.Name = "slaDueMinutesAlarmNumericUpDown";
			this.slaDueMinutesAlarmNumericUpDown.Size = new System.Drawing.Size(95, 35);
			this.slaDueMinutesAlarmNumericUpDown.TabIndex = 9;
			this.slaDueMinutesAlarmNumericUpDown.Text = "0";
			this.slaDueMinutesAlarmNumericUpDown.Value = new decimal(new int[] {
																				   0,
																				   0,
																				   0,
																				   0});
			// 
			// slaDueDateAlarmExplanationLabel
			// 
			this.slaDueDateAlarmExplanationLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.slaDueDateAlarmExplanationLabel, 3);
			this.slaDueDateAlarmExplanationLabel.IsRequired = false;
			this.slaDueDateAlarmExplanationLabel.Location = new System.Drawing.Point(10, 195);
			this.slaDueDateAlarmExplanationLabel.Margin = new System.Windows.Forms.Padding(0);
			this.slaDueDateAlarmExplanationLabel.Name = "slaDueDateAlarmExplanationLabel";
			this.slaDueDateAlarmExplanationLabel.Size = new System.Drawing.Size(286, 26);
			this.slaDueDateAlarmExplanationLabel.TabIndex = 0;
			this.slaDueDateAlarmExplanationLabel.Text = "_The Pending Due Data Alarm is used for notifications and escalations";
			// 
			// configureEscalationsLabel
			// 
			this.configureEscalationsLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.configureEscalationsLabel, 4);
			this.configureEscalationsLabel.IsRequired = false;
			this.configureEscalationsLabel.Location = new System.Drawing.Point(0, 389);
			this.configureEscalationsLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.configureEscalationsLabel.Name = "configureEscalationsLabel";
			this.configureEscalationsLabel.Size = new System.Drawing.Size(305, 26);
			this.configureEscalationsLabel.TabIndex = 0;
			this.configureEscalationsLabel.Text = "_Escalations can be used to escalate a Work Order to another technician at variou" +
    "s points in the lifecycle of the Work Order.";
			// 
			// configureEscalationsButton
			// 
			this.configureEscalationsButton.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.configureEscalationsButton, 3);
			this.configureEscalationsButton.Location = new System.Drawing.Point(10, 417);
			this.configureEscalationsButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.configureEscalationsButton.Name = "configureEscalationsButton";
			this.configureEscalationsButton.Size = new System.Drawing.Size(134, 23);
			this.configureEscalationsButton.TabIndex = 14;
			this.configureEscalationsButton.Text = "_Configure Escalations...";
			this.configureEscalationsButton.UseVisualStyleBackColor = true;
			this.configureEscalationsButton.Click += new System.EventHandler(this.OnConfigureEscalations);
			// 
			// expectedCompletionLabel
			// 
			this.expectedCompletionLabel.AutoSize = true;
			this.actionTableLayoutPanel.SetColumnSpan(this.expectedCompletionLabel, 4);
			this.expectedCompletionLabel.IsRequired = false;
			this.expectedCompletionLabel.Location = new System.Drawing.Point(0, 87);
			this.expectedCompletionLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.expectedCompletionLabel.Name = "expectedCompletionLabel";
			this.expectedCompletionLabel.Size = new System.Drawing.Size(274, 13);
			this.expectedCompletionLabel.TabIndex = 0;
			this.expectedCompletionLabel.Text = "Set the Expected Completion Date to (time from creation)";
			// 
			// whichGroupBox
			// 
			this.whichGroupBox.Controls.Add(this.policyMatchingCriteriaPanel);
			this.whichGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whichGroupBox.Location = new System.Drawing.Point(0, 67);
			this.whichGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 7, 0);
			this.whichGroupBox.Name = "whichGroupBox";
			this.whichGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.whichGroupBox.Size = new System.Drawing.Size(338, 567);
			this.whichGroupBox.TabIndex = 2;
			this.whichGroupBox.TabStop = false;
			this.whichGroupBox.Text = "Which";
			// 
			// policyMatchingCriteriaPanel
			// 
			this.policyMatchingCriteriaPanel.AutoScroll = true;
			this.policyMatchingCriteriaPanel.AutoScrollMinSize = new System.Drawing.Size(0, 375);
			this.policyMatchingCriteriaPanel.DepartmentInfoCollection = null;
			this.policyMatchingCriteriaPanel.DepartmentNumberInfoCollection = null;
			this.policyMatchingCriteriaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.policyMatchingCriteriaPanel.LicenseInfo = null;
			this.policyMatchingCriteriaPanel.Location = new System.Drawing.Point(10, 23);
			this.policyMatchingCriteriaPanel.LocationInfoCollection = null;
			this.policyMatchingCriteriaPanel.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf4.ComponentName = "typeComboBox";
			metadataLeaf4.Id = 2635;
			metadataLeaf5.ComponentName = "categoryComboBox";
			metadataLeaf5.Id = 2637;
			metadataLeaf6.ComponentName = "subTypeComboBox";
			metadataLeaf6.Id = 2636;
			metadataLeaf7.ComponentName = "departmentComboBox";
			metadataLeaf7.Id = 2633;
			metadataLeaf8.ComponentName = "priorityComboBox";
			metadataLeaf8.Id = 2650;
			metadataLeaf9.ComponentName = "requestorSearchControl";
			metadataLeaf9.Id = 2630;
			metadataLeaf10.ComponentName = "createTemplateLabel";
			metadataLeaf10.Id = 2651;
			metadataLeaf11.ComponentName = "createTemplateButton";
			metadataLeaf11.Id = 2652;
			metadataLeaf12.ComponentName = "locationComboBox";
			metadataLeaf12.Id = 6023;
			metadataLeaf13.ComponentName = "locationCheckBox";
			metadataLeaf13.Id = -1;
			metadataLeaf14.ComponentName = "subtypeCheckBox";
			metadataLeaf14.Id = -1;
			metadataLeaf15.ComponentName = "categoryCheckBox";
			metadataLeaf15.Id = -1;
			metadataLeaf16.ComponentName = "requestorCheckBox";
			metadataLeaf16.Id = -1;
			metadataLeaf17.ComponentName = "clickLabel";
			metadataLeaf17.Id = 2651;
			metadataLeaf17.ThisComponent = null;
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf4);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf5);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf6);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf7);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf8);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf9);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf10);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf11);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf12);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf13);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf14);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf15);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf16);
			this.policyMatchingCriteriaPanel.MetadataIds.Add(metadataLeaf17);
			this.policyMatchingCriteriaPanel.Name = "policyMatchingCriteriaPanel";
			this.policyMatchingCriteriaPanel.Size = new System.Drawing.Size(318, 534);
			this.policyMatchingCriteriaPanel.TabIndex = 0;
			this.policyMatchingCriteriaPanel.ConsolidateMetadataIds();
			// 
			// policyEnabledCheckBox
			// 
			this.policyEnabledCheckBox.AutoSize = true;
			this.policyEnabledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "IsEnabled", true));
			this.policyEnabledCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.policyEnabledCheckBox.Location = new System.Drawing.Point(0, 643);
			this.policyEnabledCheckBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 0);
			this.policyEnabledCheckBox.Name = "policyEnabledCheckBox";
			this.policyEnabledCheckBox.Size = new System.Drawing.Size(345, 17);
			this.policyEnabledCheckBox.TabIndex = 5;
			this.policyEnabledCheckBox.Text = "Policy Enabled";
			this.policyEnabledCheckBox.UseVisualStyleBackColor = true;
			this.policyEnabledCheckBox.CheckedChanged += new System.EventHandler(this.policyEnabledCheckBox_CheckedChanged);
			// 
			// slaComboBox
			// 
			this.slaComboBox.Caption = "Service Level Agreement:";
			this.slaComboBox.DataSource = null;
			this.slaComboBox.DisplayMember = "IdentifierName";
			this.slaComboBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.slaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.slaComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.slaComboBox.FormKey = null;
			this.slaComboBox.HasPaddingForErrorIcon = true;
			this.slaComboBox.IsHyperLink = true;
			this.slaComboBox.Location = new System.Drawing.Point(360, 21);
			this.slaComboBox.Margin = new System.Windows.Forms.Padding(15, 8, 0, 0);
			this.slaComboBox.Name = "slaComboBox";
			this.slaComboBox.Size = new System.Drawing.Size(325, 36);
			this.slaComboBox.TabIndex = 1;
			// 
			// dialogTextLabel
			// 
			this.dialogTextLabel.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.dialogTextLabel, 2);
			this.dialogTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dialogTextLabel.IsRequired = false;
			this.dialogTextLabel.Location = new System.Drawing.Point(0, 0);
			this.dialogTextLabel.Margin = new System.Windows.Forms.Padding(0);
			this.dialogTextLabel.Name = "dialogTextLabel";
			this.dialogTextLabel.Size = new System.Drawing.Size(691, 13);
			this.dialogTextLabel.TabIndex = 0;
			this.dialogTextLabel.Text = "A Lifecycle Policy is ...";
			// 
			// nameTextBox
			// 
			this.nameTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.nameTextBox.Caption = "Name:";
			this.nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
			this.nameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.nameTextBox.FormKey = null;
			this.nameTextBox.HasPaddingForErrorIcon = true;
			this.nameTextBox.Location = new System.Drawing.Point(0, 21);
			this.nameTextBox.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(336, 35);
			this.nameTextBox.TabIndex = 0;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.dialogButtonBar1, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.whatGroupBox, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.whichGroupBox, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.policyEnabledCheckBox, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.slaComboBox, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.dialogTextLabel, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.nameTextBox, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 5;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(691, 700);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// LifecyclePolicyDetailWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(711, 720);
			this.Controls.Add(this.tableLayoutPanel3);
			this.FormMetadataId = 2645;
			metadataContainer1.ComponentName = "DialogButtonBar";
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.MetadataIds.Add(metadataLeaf2);
			metadataContainer1.MetadataIds.Add(metadataLeaf3);
			metadataContainer1.ThisComponent = this.dialogButtonBar1;
			metadataLeaf19.ComponentName = "whatGroupBox";
			metadataLeaf19.Id = 2638;
			metadataLeaf19.ThisComponent = this.whatGroupBox;
			metadataLeaf20.ComponentName = "dueDateLabel";
			metadataLeaf20.Id = 2653;
			metadataLeaf20.ThisComponent = this.dueDateLabel;
			metadataLeaf21.ComponentName = "configureNotificationsLabel";
			metadataLeaf21.Id = 6024;
			metadataLeaf21.ThisComponent = this.configureNotificationsLabel;
			metadataLeaf22.ComponentName = "configureNotificationsButton";
			metadataLeaf22.Id = 6025;
			metadataLeaf22.ThisComponent = this.configureNotificationsButton;
			metadataLeaf23.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf23.Id = 2654;
			metadataLeaf23.ThisComponent = this.dueDaysNumericUpDown;
			metadataLeaf24.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf24.Id = 2655;
			metadataLeaf24.ThisComponent = this.dueHoursNumericUpDown;
			metadataLeaf25.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf25.Id = 2656;
			metadataLeaf25.ThisComponent = this.dueMinutesNumericUpDown;
			metadataLeaf26.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf26.Id = 2658;
			metadataLeaf26.ThisComponent = this.expectedCompletionDaysNumericUpDown;
			metadataLeaf27.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf27.Id = 2659;
			metadataLeaf27.ThisComponent = this.expectedCompletionHoursNumericUpDown;
			metadataLeaf28.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf28.Id = 2660;
			metadataLeaf28.ThisComponent = this.expectedCompletionMinutesNumericUpDown;
			metadataLeaf29.ComponentName = "overrideOperatingHoursCheckBox";
			metadataLeaf29.Id = 2661;
			metadataLeaf29.ThisComponent = this.overrideOperatingHoursCheckBox;
			metadataLeaf30.ComponentName = "dueDateAlarmLabel";
			metadataLeaf30.Id = 6091;
			metadataLeaf30.ThisComponent = this.dueDateAlarmLabel;
			metadataLeaf31.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf31.Id = 6092;
			metadataLeaf31.ThisComponent = this.dueDaysAlarmNumericUpDown;
			metadataLeaf32.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf32.Id = 6093;
			metadataLeaf32.ThisComponent = this.dueHoursAlarmNumericUpDown;
			metadataLeaf33.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf33.Id = 6094;
			metadataLeaf33.ThisComponent = this.dueMinutesAlarmNumericUpDown;
			metadataLeaf34.ComponentName = "dueDateAlarmExplanationLabel";
			metadataLeaf34.Id = 6095;
			metadataLeaf34.ThisComponent = this.dueDateAlarmExplanationLabel;
			metadataLeaf35.ComponentName = "slaDueDateAlarmLabel";
			metadataLeaf35.Id = 6096;
			metadataLeaf35.ThisComponent = this.slaDueDateAlarmLabel;
			metadataLeaf36.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf36.Id = 6097;
			metadataLeaf36.ThisComponent = this.slaDueDaysAlarmNumericUpDown;
			metadataLeaf37.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf37.Id = 6098;
			metadataLeaf37.ThisComponent = this.slaDueHoursAlarmNumericUpDown;
			metadataLeaf38.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf38.Id = 6099;
			metadataLeaf38.ThisComponent = this.slaDueMinutesAlarmNumericUpDown;
			metadataLeaf39.ComponentName = "slaDueDateAlarmExplanationLabel";
			metadataLeaf39.Id = 6100;
			metadataLeaf39.ThisComponent = this.slaDueDateAlarmExplanationLabel;
			metadataLeaf40.ComponentName = "configureEscalationsLabel";
			metadataLeaf40.Id = 6089;
			metadataLeaf40.ThisComponent = this.configureEscalationsLabel;
			metadataLeaf41.ComponentName = "configureEscalationsButton";
			metadataLeaf41.Id = 6090;
			metadataLeaf41.ThisComponent = this.configureEscalationsButton;
			metadataLeaf42.ComponentName = "expectedCompletionLabel";
			metadataLeaf42.Id = 2657;
			metadataLeaf42.ThisComponent = this.expectedCompletionLabel;
			metadataLeaf43.ComponentName = "whichGroupBox";
			metadataLeaf43.Id = 2628;
			metadataLeaf43.ThisComponent = this.whichGroupBox;
			metadataContainer2.ComponentName = "PolicyMatchingCriteriaPanel";
			metadataContainer2.MetadataIds.Add(metadataLeaf4);
			metadataContainer2.MetadataIds.Add(metadataLeaf5);
			metadataContainer2.MetadataIds.Add(metadataLeaf6);
			metadataContainer2.MetadataIds.Add(metadataLeaf7);
			metadataContainer2.MetadataIds.Add(metadataLeaf8);
			metadataContainer2.MetadataIds.Add(metadataLeaf9);
			metadataContainer2.MetadataIds.Add(metadataLeaf10);
			metadataContainer2.MetadataIds.Add(metadataLeaf11);
			metadataContainer2.MetadataIds.Add(metadataLeaf12);
			metadataContainer2.MetadataIds.Add(metadataLeaf13);
			metadataContainer2.MetadataIds.Add(metadataLeaf14);
			metadataContainer2.MetadataIds.Add(metadataLeaf15);
			metadataContainer2.MetadataIds.Add(metadataLeaf16);
			metadataContainer2.MetadataIds.Add(metadataLeaf17);
			metadataContainer2.ThisComponent = this.policyMatchingCriteriaPanel;
			metadataLeaf44.ComponentName = "policyEnabledCheckBox";
			metadataLeaf44.Id = 2641;
			metadataLeaf44.ThisComponent = this.policyEnabledCheckBox;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf45 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf45.ComponentName = "BrariVanLabeledComboBox";
			metadataLeaf45.Id = 2648;
			metadataLeaf45.ThisComponent = this.slaComboBox;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf46 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf46.ComponentName = "dialogTextLabel";
			metadataLeaf46.Id = 2646;
			metadataLeaf46.ThisComponent = this.dialogTextLabel;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf47 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf47.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf47.Id = 2647;
			metadataLeaf47.ThisComponent = this.nameTextBox;
			this.MetadataIds.Add(metadataContainer1);
			this.MetadataIds.Add(metadataLeaf19);
			this.MetadataIds.Add(metadataLeaf20);
			this.MetadataIds.Add(metadataLeaf21);
			this.MetadataIds.Add(metadataLeaf22);
			this.MetadataIds.Add(metadataLeaf23);
			this.MetadataIds.Add(metadataLeaf24);
			this.MetadataIds.Add(metadataLeaf25);
			this.MetadataIds.Add(metadataLeaf26);
			this.MetadataIds.Add(metadataLeaf27);
			this.MetadataIds.Add(metadataLeaf28);
			this.MetadataIds.Add(metadataLeaf29);
			this.MetadataIds.Add(metadataLeaf30);
			this.MetadataIds.Add(metadataLeaf31);
			this.MetadataIds.Add(metadataLeaf32);
			this.MetadataIds.Add(metadataLeaf33);
			this.MetadataIds.Add(metadataLeaf34);
			this.MetadataIds.Add(metadataLeaf35);
			this.MetadataIds.Add(metadataLeaf36);
			this.MetadataIds.Add(metadataLeaf37);
			this.MetadataIds.Add(metadataLeaf38);
			this.MetadataIds.Add(metadataLeaf39);
			this.MetadataIds.Add(metadataLeaf40);
			this.MetadataIds.Add(metadataLeaf41);
			this.MetadataIds.Add(metadataLeaf42);
			this.MetadataIds.Add(metadataLeaf43);
			this.MetadataIds.Add(metadataContainer2);
			this.MetadataIds.Add(metadataLeaf44);
			this.MetadataIds.Add(metadataLeaf45);
			this.MetadataIds.Add(metadataLeaf46);
			this.MetadataIds.Add(metadataLeaf47);
			this.MinimumSize = new System.Drawing.Size(680, 600);
			this.Name = "LifecyclePolicyDetailWindow";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Text = "LifecyclePolicyDetailWindow";
			this.whatGroupBox.ResumeLayout(false);
			this.whatGroupBox.PerformLayout();
			this.actionTableLayoutPanel.ResumeLayout(false);
			this.actionTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.whichGroupBox.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
