using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Threading;
using NavBarItem = DevExpress.XtraNavBar.NavBarItem;
using BrariVan.Business.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Localization;
using BrariVan.Core.Credential;
using BrariVan.Core.Security;
using BrariVan.Core.Search;
using BrariVan.Core.Configuration;
using HelpDeskBusiness = BrariVan.Business.HelpDesk.HelpDesk;
using AdministrationBusiness = BrariVan.Business.Administration.Administration;

using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Base;

// ReSharper disable RedundantNameQualifier

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Common methods between incident and work order manager
	/// </summary>
	public static class HelpDeskCommon
	{
		private const int LockedByFormatId = 4746; //"Locked by {0}"
		private const int ParentChildLockedId = 4951; //"(locked by parent/child relationship)"
		private const int MoreWorkOrdersIndicatorMetadataId = 0x2d6;//"(More Work Orders...)";
		public const int ChildAssignmentIndentWidth = 4;
		internal const int CannotModifyLockedWorkOrdersDialogCaptionMetadataId = 1720;
		internal const int CannotModifyLockedWorkOrdersDialogMessageMetadataId = 1721;

		public const int NewIncidentNotSavedId = 0;
		public const string WorkOrderNoteCategoryEditableFieldName = "LocalizedDescription";
		
		// autoresponse metadata
		private const int AutoResponseTemplatePanelTitleMetaDataID = 5139; // Auto-Response Rules
		private const int AutoResponseTemplatePanelDescriptionMetaDataID = 5141; //Policy: Automatic Response Rules|The email notification defined with the selected template is automatically generated when the rule is activated. For a request created by email, the request receipt email is automatically sent.
		private const int AutoResponseTemplatePanelHelpContextID = 1102;

		// ManualNotification metadata 
		private const int ManualNotificationsTemplatePanelTitleMetaDataID = 3213; //Email and Text Manual Notifications
		private const int ManualNotificationForUserTemplatePanelDescriptionMetadataID = 3275;//Policy: Email and Text Manual Notifications|The email or text notification defined with the selected template is automatically generated when the 'Send to Customer' action is performed.|*Note: If Email is checked, the recipient is the user's email address. If Text is marked, the recipient is the user's business, home, mobile, or other number.
		private const int ManualNotificationForTechnicianTemplatePanelDescriptionMetadataID = 3276;//Policy: Email and Text Manual Notifications|The email or text notification defined with the selected template is automatically generated when the 'Send to Technician' action is performed.|*Note: If Email is checked, the recipient is the assigned technician's email address. If Text is marked, the recipient is the assigned technician's business, home, mobile, or other number.
		private const int ManualNotificationsTemplatePanelHelpContextID = 1014;

		// Created metadata 
		private const int CreateForUserTemplatePanelTitleMetaDataID = 3205; //Request Created for Customer Notification
		private const int CreateForTechnicianTemplatePanelTitleMetaDataID = 6888; //Request Created for Technician Notification
		private const int CreateForUserTemplatePanelDescriptionMetadataID = 3259; //Policy: Request Created for Customer Notification|When a request is created, the email or text notification defined with the selected template is automatically sent to the user.
		private const int CreateForTechnicianTemplatePanelDescriptionMetadataID = 3260; //Policy: Request Created for Technician Notification|When a request is created, the email or text notification defined with the selected template is automatically sent to the technician.
		private const int CreateTemplatePanelHelpContextID = 1014;

		// ExpectedCompletionPendingDue metadata 
		private const int ExpectedCompletionPendingDueTemplatePanelTitleMetaDataID = 3206; // Expected Completion Pending Due Notification
		private const int ExpectedCompletionPendingDueForUserTemplatePanelDescriptionMetadataID = 3261; //Policy: Expected Completion Pending Due Notification|This email or text notification is sent automatically to the user when the expected completion date/time is pending the time range configured on the email notification watermark preference page.
		private const int ExpectedCompletionPendingDueForTechnicianTemplatePanelDescriptionMetadataID = 3262;  //Policy: Expected Completion Pending Due Notification|This email or text notification is sent automatically to the technician when the expected completion date/time is pending the time range configured on the email notification watermark preference page.
		private const int ExpectedCompletionPendingDueTemplatePanelHelpContextID = 1014;

		// PolicyPendingDue metadata 
		private const int PolicyPendingDueTemplatePanelTitleMetaDataID = 3207; // Response Rule Pending Due Notification
		private const int PolicyPendingDueForUserTemplatePanelDescriptionMetadataID = 3263;//Policy: Response Rule Pending Due Notification|This email or text notification is sent automatically to the user when a response rule is pending the time range configured on the email notification watermark preference page.
		private const int PolicyPendingDueForTechnicianTemplatePanelDescriptionMetadataID = 3264;  //Policy: Response Rule Pending Due Notification|This email or text notification is sent automatically to the technician when a response rule is pending the time range configured on the email notification watermark preference page.
		private const int PolicyPendingDueTemplatePanelHelpContextID = 1014;
		
		// Completed metadata 
		private const int CompletedTemplatePanelTitleMetaDataID = 3208; //Request Status Changed to Completed Notification
		private const int CompletedForUserTemplatePanelDescriptionMetadataID = 3265; //Policy: Request Status Changed to Completed Notification|This email or text notification is sent automatically to the user when an open request is closed by a technician.
		private const int CompletedForTechnicianTemplatePanelDescriptionMetadataID = 3266; //Policy: Request Status Changed to Completed Notification|This email or text notification is sent automatically to the technician when an open request is closed.
		private const int CompletedTemplatePanelHelpContextID = 1014;

		// ExpectedCompletionOverdue metadata 
		private const int ExpectedCompletionOverdueTemplatePanelTitleMetaDataID = 3209; //Expected Completion Overdue Notification
		private const int ExpectedCompletionOverdueForUserTemplatePanelDescriptionMetadataID = 3267; //Policy: Expected Completion Overdue Notification|This email or text notification is sent automatically to the customer when an incident, request or problem has gone overdue past its expected completion date/time.*Note: The notification is sent only once to the user if the expected completion date/time goes over due.
		private const int ExpectedCompletionOverdueForTechnicianTemplatePanelDescriptionMetadataID = 3268;  //Policy: Expected Completion Overdue Notification|This email or text notification is sent automatically to the technician when an incident, request or problem has gone overdue past its expected completion date/time.*Note: The notification is sent only once to the technician if the expected completion date/time goes over due.
		private const int ExpectedCompletionOverdueTemplatePanelHelpContextID = 1014;


		// PolicyOverdue metadata 
		private const int PolicyOverdueTemplatePanelTitleMetaDataID = 3210; //Response Rule Overdue Notification
		private const int PolicyOverdueForUserTemplatePanelDescriptionMetadataID = 3269; //Policy: Response Rule Overdue Notification|This email or text notification is sent automatically to the customer when an open request is overdue past the date and time a response rule has set.
		private const int PolicyOverdueForTechnicianTemplatePanelDescriptionMetadataID = 3270;  //Policy: Response Rule Overdue Notification|This email or text notification is sent automatically to the technician when an open request is overdue past the date and time a response rule has set.
		private const int PolicyOverdueTemplatePanelHelpContextID = 1014;

		// Modified metadata 
		private const int ModifiedTemplatePanelTitleMetaDataID = 3211; //Request Modified Notification
		private const int ModifiedForUserTemplatePanelDescriptionMetadataID = 3271; //Policy: Request Modified Notification|This email or text notification is sent automatically to the user when the open request is modified by a technician.
		private const int ModifiedForTechnicianTemplatePanelDescriptionMetadataID = 3272; //Policy: Request Modified Notification|This email or text notification is sent automatically to the technician when an open request is modified by a user.
		private const int ModifiedTemplatePanelHelpContextID = 1014;

		// StatusModifiedRuleName metadata 
		private const int StatusModifiedRuleNameTemplatePanelTitleMetaDataID = 3212; // Request Status or Work Order Rule Action Notification
		private const int StatusModifiedRuleNameForUserTemplatePanelDescriptionMetadataID = 3273;//Policy: Request Status or Work Order Rule Action Notification|This email or text notification is sent automatically to the user when an open request or a work order has had a status modification based on a status rule.
		private const int StatusModifiedRuleNameForTechnicianTemplatePanelDescriptionMetadataID = 3274;  //Policy: Request Status or Work Order Rule Action Notification|This email or text notification is sent automatically to the technician when an open request has had a status modification based on a status rule.
		private const int StatusModifiedRuleNameTemplatePanelHelpContextID = 1014;

		private const int MinutesFormatId = 3039;//"minutes";
		private const int HoursFormatId = 3038;//"Hours";
		private const int DaysFormatId = 3037;//"Days";

		/// <summary>
		/// Both licence flags are computed once on first read and cached for the life of the
		/// process, so a licence change is not seen until the client restarts.
		/// </summary>
		private static bool? _isLicensedForERMPolicies;
		private static bool? _isLicensedForMultipleERMPolicies;
		private static MonitorScheduleConfiguration _workOrderMonitorScheduleConfiguration;

		public static string MoreWorkOrdersIndicator
		{
			get
			{
				return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(MoreWorkOrdersIndicatorMetadataId);
			}
		}

		public static string IsLockedBy
		{
			get
			{
				return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(727);
			}
		}

		public static bool IsLicensedForERMPolicies
		{
			get
			{
				if (!_isLicensedForERMPolicies.HasValue)
				{
					if (TDE.Licensing.IsItemLicensed(LicenseItemName.MaximumERMPolicyCount))
					{
						int maximumPolicyAllowed = TDE.Licensing.GetItemQuantity(LicenseItemName.MaximumERMPolicyCount);
						// A quantity of 0 or less counts as unlicensed. With a quantity of 1 this
						// flag is true while the multiple-policy flag below is false.
						_isLicensedForERMPolicies = maximumPolicyAllowed > 0 ? true : false;
					}
					else
					{
						_isLicensedForERMPolicies = false;
					}
				}
				return _isLicensedForERMPolicies.Value;
			}
		}

		public static bool IsLicensedForMultipleERMPolicies
		{
			get
			{
				if ( !_isLicensedForMultipleERMPolicies.HasValue )
				{
					if ( TDE.Licensing.IsItemLicensed( LicenseItemName.MaximumERMPolicyCount ) )
					{
						int maximumPolicyAllowed = TDE.Licensing.GetItemQuantity( LicenseItemName.MaximumERMPolicyCount );
						// This needs more than one policy, so a quantity of 2 or more is required.
						// A quantity of 1 gives false here but true for IsLicensedForERMPolicies.
						_isLicensedForMultipleERMPolicies = maximumPolicyAllowed > 1 ? true : false;
					}
					else
					{
						_isLicensedForMultipleERMPolicies = false;
					}
				}
				return _isLicensedForMultipleERMPolicies.Value;
			}
		}

		private static bool IsWorkOrderMonitorEnabled
		{
			get
			{
				// The monitor configuration object is created once and reused. Whether IsEnabled
				// re-reads on each call depends on MonitorScheduleConfiguration.
				if ( _workOrderMonitorScheduleConfiguration == null)
				{
					_workOrderMonitorScheduleConfiguration = new MonitorScheduleConfiguration(ServicesNames.WorkOrderMonitor);
				}
				// An unset IsEnabled counts as disabled, so notification is blocked until the
				// monitor is switched on explicitly.
				return _workOrderMonitorScheduleConfiguration.IsEnabled.GetValueOrDefault();
			}
		}

		public static string GetMetaString(int metaId)
		{
			// Outside a running TDE this returns an empty string rather than touching the
			// localizer. Callers such as FormatTimeSpan then produce labels with no unit text.
			if (!TDE.IsRunning)
				return "";

			return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(metaId);
		}

		public static void ApplyLicenseItem(LicenseItemName licenseItemName, TableLayoutPanel table, Control control)
		{
			// The row that holds the control is hidden when the item is unlicensed. The control
			// must already sit in this table, or GetRow cannot place it.
			if (!TDE.Licensing.IsItemLicensed(licenseItemName))
				WinFormsUtility.HideRow(table, table.GetRow(control));
		}

		public static bool NotifyWorkOrderTechnician(WorkOrder workOrder, bool isTextMessage, bool isSelectedWOFromGrid)
		{
			// With ECM enabled the note goes through the in-client message dialog. Otherwise the
			// server-side manual email or text is sent directly, with no dialog.
			if (HelpDeskBusiness.ConfigurationManager.EcmConfiguration.IsEnabled)
				return NotifyWorkOrder(RecipientType.Technician, workOrder, isTextMessage, isSelectedWOFromGrid);
			return NotifyWorkOrderTechnicianViaEmailClient( workOrder, isTextMessage );
		}

		public static bool NotifyWorkOrderUser(WorkOrder workOrder, bool isSelectedWOFromGrid)
		{
			// The user path always sends email. The text-message choice exists only on the
			// technician path.
			if (HelpDeskBusiness.ConfigurationManager.EcmConfiguration.IsEnabled)
				return NotifyWorkOrder(RecipientType.User, workOrder, false, isSelectedWOFromGrid);
			return NotifyWorkOrderUserViaEmailClient( workOrder );
		}

		private static bool NotifyWorkOrderTechnicianViaEmailClient(WorkOrder workOrder, bool isTextMessage)
		{
			string email = string.Empty;
			string name = string.Empty;

			// With no assigned technician the email and name stay empty and the send still runs.
			TechnicianInfo tech = workOrder.AssignedTechnician;

			if (tech != null)
			{
				Technician technician = null;
				TechnicianCollection techList = null;
				// The session is opened outside the try and closed in finally, so it is released
				// even when Connect or the lookup throws. The same pattern repeats in every method
				// here.
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (session.Connect())
					{
						techList = AdministrationAddIn.Instance.AdministrationModule.Service.FindTechniciansByName(session, tech.Name);
					}
				}
				finally
				{
					session.Close();
				}

				// The technician is looked up by name only. When several share the name, the first
				// match is used.
				if (techList.Count > 0)
					technician = techList[0];

				if (technician != null)
				{
					email = technician.Email.Address;
					name = technician.Name;
				}
			}

			return NotifyWorkOrderViaEmailClient( email, name, RecipientType.Technician, workOrder, isTextMessage );
		}

		private static bool NotifyWorkOrderUserViaEmailClient(WorkOrder workOrder)
		{
			string email = string.Empty;
			string name = string.Empty;

			if ( workOrder.Requestor != null )
			{
				if ( ValueUtility.IsNotEmptyOrNullString( workOrder.Requestor.Name ) )
				{
					// The values gathered here are handed to NotifyWorkOrderViaEmailClient, which
					// sends through the service using the work order itself and does not read
					// them.
					email = workOrder.Requestor.Name;
				}

				workOrder.Requestor.TryGetEmailAddress( out name );
			}

			return NotifyWorkOrderViaEmailClient( name, email, RecipientType.User, workOrder, false );
		}

		private static bool IsSelectedWorkOrderReadOnly(WorkOrder workOrder, bool isSelectedWOFromGrid)
		{
			bool canModify;

			// When not called from the grid, the active window is cast to WorkOrderDetailWindow
			// directly, so the caller must have a work order editor active.
			if (!isSelectedWOFromGrid)
			{
				WorkOrderDetailWindow editor =
					(WorkOrderDetailWindow)TDE.ActiveWindow;
				return editor.ReadOnly;
			}
			else
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (session.Connect())
					{
						WorkOrderPermissionCollection c = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermissions(session, new IdCollection(new int[] { workOrder.Id }));
						// The result starts as false (modifiable) when no permission row comes
						// back. It turns true when the row denies modification or the user lacks
						// the ModifyWorkOrder right.
						canModify = true;
						if (c != null && c.Count > 0)
							canModify = !c[0].CanBeModified || !TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ModifyWorkOrder);
					}
				}
				finally
				{
					session.Close();
				}
			}

			return canModify;
		}

		private static bool NotifyWorkOrder(RecipientType recipientType, WorkOrder workOrder, bool isTextMessage,
		                                    bool isSelectedWOFromGrid)
		{
			// The SMTP check runs before the monitor check, so a missing SMTP host is reported
			// first and the user sees only one prompt per attempt.
			if (ValueUtility.IsEmptyOrNullString(AdministrationBusiness.ConfigurationManager.SmtpConfiguration.HostName))
			{
				PromptToConfigureSMTP();
				return false;
			}
			if (!IsWorkOrderMonitorEnabled) // is not enabled
			{
				PromptToEnableWorkOrderMonitor();
				return false;
			}

			// From the grid, an editor already open on the same work order is restored and brought
			// forward. The dialog then appears over the record it concerns.
			if (isSelectedWOFromGrid)
			{
				WorkOrderDetailWindow editor = (WorkOrderDetailWindow)TDE.Editors.Find(editor1 => editor1 is WorkOrderDetailWindow && ((WorkOrderDetailWindow)editor1).WorkOrder.Id == workOrder.Id);

				if (editor != null)
				{
					if (editor.WindowState == FormWindowState.Minimized)
						editor.WindowState = FormWindowState.Normal;

					editor.Activate();
				}
			}

			// The read-only state is read after the editor is activated and before the dialog, so
			// the save path chosen below matches the state shown when the user started.
			bool isWorkOrderReadOnly = IsSelectedWorkOrderReadOnly(workOrder, isSelectedWOFromGrid);

			// The note starts Pending. In an editable editor it stays Pending and travels with the
			// editor's unsaved changes, to be switched to Set by QueuePendingMessages when saved.
			EmailMessageWorkOrderNote newMessageNote =
			 new EmailMessageWorkOrderNote(TDE.Session.ClientLoginName, MessageNoteState.Pending) { IsTextMessage = isTextMessage, RecipientType = recipientType };

			using (EmailMessageDialog form = new EmailMessageDialog( newMessageNote, workOrder))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					if (!isSelectedWOFromGrid)
					{
						// A read-only editor can never save, so the note is marked sent now and
						// persisted straight away below, instead of waiting on the editor.
						if (isWorkOrderReadOnly)
						{
							newMessageNote.MessageNoteState = MessageNoteState.Set;
							newMessageNote.MessageSentDate = DateTime.Now;
						}

						WorkOrderDetailWindow editor =
								(WorkOrderDetailWindow)TDE.ActiveWindow;

						// The notes tab is shown before the add event is raised, so the new note
						// is visible once the event handlers add it.
						editor.ShowPanel("DescriptionAndTechnicianNotesTabName");

						WorkOrderMessageNoteAddEventArgs e = new WorkOrderMessageNoteAddEventArgs(newMessageNote, workOrder,
								 EditableObjectChangeType.Add);
						// The note reaches the editor only through this event; it is not added to
						// workOrder.EmailMessageNotes directly on this path.
						HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderMessageNoteAdded(null, e);

						if (isWorkOrderReadOnly)
						{
							// The editor's own session is reused, so the save joins whatever that
							// session already tracks.
							using (editor.DBSession.Connect())
							{
								SaveWorkOrderMessageNotes(editor.DBSession,
										workOrder, isWorkOrderReadOnly);
							}
						}
					}
					else
					{
						DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
						try
						{
							using (dbSession.Connect())
							{
								if (isWorkOrderReadOnly)
								{
									// Only the read-only case attaches the work order to the new
									// session before saving, so that it can be persisted there.
									dbSession.Attach(workOrder);
								}

								// From the grid there is no editor to hold a pending note, so it
								// is always marked sent and saved at once.
								newMessageNote.MessageNoteState = MessageNoteState.Set;
								newMessageNote.MessageSentDate = DateTime.Now;
								workOrder.EmailMessageNotes.Add(newMessageNote);

								SaveWorkOrderMessageNotes( dbSession, workOrder, isWorkOrderReadOnly );
							}
						}
						finally
						{
							dbSession.Close();
						}
					}
					// True means the user confirmed the dialog. A cancelled dialog, or an SMTP or
					// monitor prompt, returns false.
					return true;
				}
			}
			return false;
		}

		private static bool NotifyWorkOrderViaEmailClient(string email, string name, RecipientType recipientType, WorkOrder workOrder, bool isTextMessage )
		{
			DBSession dbSession = DBSession.OpenNew(BrariVan.Application.Framework.AOM.TDE.Credentials);
			try
			{
				using ( dbSession.Connect() )
				{
					RequestForChange ownerRfc;
					// Only the out value is used. A work order that is not change controlled
					// leaves ownerRfc as set by the service and it is passed on as is.
					HelpDeskAddIn.Instance.ChangeManagementModule.Service.IsChangeControlled(dbSession, workOrder.Id,out ownerRfc);
					if ( recipientType == RecipientType.Technician )
					{
						if ( isTextMessage )
						{
							HelpDeskAddIn.Instance.HelpDeskModule.Service.SendTechnicianManualTextMessage( dbSession, workOrder, ownerRfc );
						}
						else
						{
							HelpDeskAddIn.Instance.HelpDeskModule.Service.SendTechnicianManualEmail( dbSession, workOrder, ownerRfc );
						}
					}
					else
					{
						HelpDeskAddIn.Instance.HelpDeskModule.Service.SendRequestorManualEmail( dbSession, workOrder, ownerRfc );
					}
				}
			}
			finally
			{
				dbSession.Close();
			}
			// Returns true whenever no exception escapes. There is no user confirmation on this
			// path.
			return true;
		}

		private static void PromptToEnableWorkOrderMonitor()
		{
			// Only administrators are offered to open the console. Other users get an information
			// message only.
			if (TDE.Security.IsAdministrator())
			{
				//-	Send it now? Yes, No
				DialogResult dialogResult = TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8807),
				                                           AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8806),
				                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				//-	Y
				//	create command and execute
				if (dialogResult == DialogResult.Yes)
				{
					DisplayAdministrationConsole administrationConsoleCommand =
						AdministrationAddIn.Instance.AdministrationModule.Commands[
							"DisplayAdministrationConsole"] as BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole;
					if (administrationConsoleCommand != null)
					{
						// The panel name must match the name the administration console registers,
						// or the console opens without selecting it.
						administrationConsoleCommand.PanelToOpenName = "WorkOrderEventSchedulingPanel";
						administrationConsoleCommand.Execute(null);
					}
				}
			}
			else
			{
				TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8808),
				               AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8806), MessageBoxButtons.OK,
				               MessageBoxIcon.Information);
			}
		}

		public static void PromptToConfigureSMTP()
		{
			if (TDE.Security.IsAdministrator())
			{
				//-	SMTP is not configured, in order to send the email you need to configure SMTP. Do you want to do it now?  Yes, No
				DialogResult dialogResult = TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8602),
				                                           AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8601),
				                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				//-	Y
				//	create command and execute
				if (dialogResult == DialogResult.Yes)
				{
					DisplayAdministrationConsole administrationConsoleCommand =
						AdministrationAddIn.Instance.AdministrationModule.Commands[
							"DisplayAdministrationConsole"] as BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole;
					if (administrationConsoleCommand != null)
					{
						// The same name-matching rule applies to the SMTP panel.
						administrationConsoleCommand.PanelToOpenName = "SmtpConfigurationPanel";
						administrationConsoleCommand.Execute(null);
					}
				}
			}
			else
			{
				TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8603),
				               AdministrationAddIn.Instance.Localizer.GetLabelLocalized(8601), MessageBoxButtons.OK,
				               MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Saves the work order together with its message notes
		/// </summary>
		public static void SaveWorkOrderMessageNotes( DBSession dbSession, WorkOrder workOrder, bool readOnly )
		{
			try
			{
				// The last-modified values are set before persisting, so they are written in the
				// same save.
				SetWorkOrderLastModifiedValues( dbSession, workOrder );
				HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrder( dbSession, workOrder );

			}
			catch ( BrariVan.Core.Security.AuthorizationException )
			{
				// For a read-only work order, authorization failures are swallowed, so the message
				// note can still be stored even though the work order itself may not be.
				if ( !readOnly )
					throw;
			}

			try
			{
				dbSession.SaveChanges();
			}
			catch ( UpdateSecurityException )
			{
				// The same rule applies at commit. In both cases the update event below still
				// fires.
				if ( !readOnly )
					throw;
			}

			HelpDeskModuleEvents events = HelpDeskAddIn.Instance.HelpDeskModule.Events;
			IdCollection updatedWorkOrders = new IdCollection();
			updatedWorkOrders.Add( workOrder.Id );
			// The update event is raised even when a read-only save was refused, so listeners
			// refresh either way.
			events.WorkOrdersUpdated( null, updatedWorkOrders );
		}

		public static void QueuePendingMessages(WorkOrder workOrder)
		{
			// Only Pending notes are touched. Notes already Set keep their original sent date.
			foreach (EmailMessageWorkOrderNote messageNote in workOrder.EmailMessageNotes)
			{
				if (messageNote.MessageNoteState.Equals(MessageNoteState.Pending))
				{
					messageNote.MessageNoteState = MessageNoteState.Set;
					messageNote.MessageSentDate = DateTime.Now;
				}
			}
		}

		public static void SetWorkOrderLastModifiedValues( DBSession dbSession, WorkOrder workOrder )
		{
			// The client identifier is used as the technician id when looking up the technician
			// info.
			int userId = TDE.Session.ClientIdentifier;
			TechnicianInfo techInfo =
				AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo( dbSession, userId );
			workOrder.LastModifiedBy = techInfo;

			workOrder.LastModifiedDate = DateTime.Now;
		}

		public static WorkOrder CreateNewWorkOrder(WorkOrder newWorkOrder)
		{
			int technicianId = TDE.Session.ClientIdentifier;
			TechnicianInfo technician;

			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession.Connect())
				{
					technician = AdministrationAddIn.Instance.AdministrationModule.Service.
						GetTechnicianInfo( dbSession, technicianId );
				}
			}
			finally
			{
				dbSession.Close();
			}
			// The technician info is fetched in its own short session, closed before
			// BuildWorkOrder runs. BuildWorkOrder receives it detached from any open session.
			newWorkOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.BuildWorkOrder(newWorkOrder, technician);

			return newWorkOrder;
		}

		internal static bool IsIncidentWithAssignments(DBSession session, Incident incident)
		{
			// Unsaved pending assignments are checked first, so the database is only queried when
			// none are pending. A null incident gives false.
			return incident != null && (incident.PendingAssignments.Count > 0 || HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentsCount(session, incident.Id) > 0);
		}

		internal static bool IsWorkOrderLocked(WorkOrder workOrder)
		{
			// A null work order counts as locked, so callers refuse to act on it.
			if(workOrder == null)
				return true;
			// An Id of 0 means the work order has never been saved, and it is treated as locked as
			// well.
			return workOrder.WasLocked || workOrder.Id == 0;
		}

		internal static void OpenWorkOrder(int woId)
		{
			WorkOrder wo;

			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using(dbSession.Connect())
				{
					// The work order is loaded in its own session, closed before the command runs,
					// so the command receives a detached object.
					wo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(dbSession, woId, false);
				}
			}
			finally
			{
				dbSession.Close();
			}

			OpenWorkOrderCommand command = HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenWorkOrder"] as OpenWorkOrderCommand;
			if (command != null)
			{
				// A new list is assigned on each call, so no work order from an earlier run is
				// carried over.
				command.ArgumentList = new List<WorkOrder>();
				command.ArgumentList.Add(wo);
				command.Execute(TDE.ActiveWindow);
			}
		}

		public static void ShowManualNotificationsTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = ManualNotificationsTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.Technician )
			{
				args.DescriptionMetadataId = ManualNotificationForTechnicianTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = ManualNotificationForUserTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = ManualNotificationsTemplatePanelHelpContextID;
			// TemplateName selects which stored notification template opens. It must match the
			// template keys exactly, as in the methods below.
			args.TemplateName = "ManualNotification";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}

		public static void ShowAutoResponseNotificationsTemplateDialog(BrariVanForm brariVanForm)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = AutoResponseTemplatePanelTitleMetaDataID;
			args.DescriptionMetadataId = AutoResponseTemplatePanelDescriptionMetaDataID;
			args.HelpContextId = AutoResponseTemplatePanelHelpContextID;
			// Auto-response is fixed to the user recipient and has no technician variant.
			args.TemplateName = "EmailRequestReceipt";
			args.RecipientType = RecipientType.User;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}

		public static void ShowCreateWorkOrderNotificationTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			// Only the Created templates have a separate caption per recipient. The other template
			// dialogs share one caption and vary only the description.
			if ( recipientType == RecipientType.User )
			{
				args.DialogCaptionMetadataId = CreateForUserTemplatePanelTitleMetaDataID;
				args.DescriptionMetadataId = CreateForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DialogCaptionMetadataId = CreateForTechnicianTemplatePanelTitleMetaDataID;
				args.DescriptionMetadataId = CreateForTechnicianTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = CreateTemplatePanelHelpContextID;
			args.TemplateName = "Created";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}

		public static void ShowWorkOrderModifiedNotificationTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = ModifiedTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.User )
			{
				args.DescriptionMetadataId = ModifiedForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = ModifiedForTechnicianTemplatePanelDescriptionMetadataID;
			}

			args.HelpContextId = ModifiedTemplatePanelHelpContextID;
			args.TemplateName = "Modified";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}

		public static void ShowWorkOrderStatusModifiedNotificationTemplatDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = StatusModifiedRuleNameTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.User )
			{
				args.DescriptionMetadataId = StatusModifiedRuleNameForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = StatusModifiedRuleNameForTechnicianTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = StatusModifiedRuleNameTemplatePanelHelpContextID;
			args.TemplateName = "StatusModified";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}

		public static void ShowExpectedCompletionPendingDueTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = ExpectedCompletionPendingDueTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.User )
			{
				args.DescriptionMetadataId = ExpectedCompletionPendingDueForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = ExpectedCompletionPendingDueForTechnicianTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = ExpectedCompletionPendingDueTemplatePanelHelpContextID;
			args.TemplateName = "ExpectedCompletionPendingDue";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}
	
		public static void ShowExpectedCompletionOverdueTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = ExpectedCompletionOverdueTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.User )
			{
				args.DescriptionMetadataId = ExpectedCompletionOverdueForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = ExpectedCompletionOverdueForTechnicianTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = ExpectedCompletionOverdueTemplatePanelHelpContextID;
			args.TemplateName = "ExpectedCompletionOverdue";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}

		public static void ShowPolicyPendingDueTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = PolicyPendingDueTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.User )
			{
				args.DescriptionMetadataId = PolicyPendingDueForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = PolicyPendingDueForTechnicianTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = PolicyPendingDueTemplatePanelHelpContextID;
			args.TemplateName = "PolicyPendingDue";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}

		public static void ShowPolicyOverdueTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = PolicyOverdueTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.User )
			{
				args.DescriptionMetadataId = PolicyOverdueForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = PolicyOverdueForTechnicianTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = PolicyOverdueTemplatePanelHelpContextID;
			args.TemplateName = "PolicyOverdue";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}
			
		public static void ShowCompletedTemplateDialog(BrariVanForm brariVanForm, RecipientType recipientType)
		{
			OpenNotificationTemplateCommandEventArgs args = new OpenNotificationTemplateCommandEventArgs();
			args.DialogCaptionMetadataId = CompletedTemplatePanelTitleMetaDataID;
			if ( recipientType == RecipientType.User )
			{
				args.DescriptionMetadataId = CompletedForUserTemplatePanelDescriptionMetadataID;
			}
			else
			{
				args.DescriptionMetadataId = CompletedForTechnicianTemplatePanelDescriptionMetadataID;
			}
			args.HelpContextId = CompletedTemplatePanelHelpContextID;
			args.TemplateName = "Completed";
			args.RecipientType = recipientType;
			OpenNotificationTemplateCommand command = new OpenNotificationTemplateCommand();
			command.Execute(brariVanForm, args);
		}


		public static string FormatTimeSpan(int days, int hours, int minutes)
		{
			// Zero parts are dropped and each kept part ends with a space. For example 1 day, 0
			// hours and 30 minutes gives "1 <days> 30 <minutes> ", and all zeros give "".
			return (FormatTimeValue((GetMetaString(DaysFormatId)), days) +
				FormatTimeValue((GetMetaString(HoursFormatId)), hours) + FormatTimeValue((GetMetaString(MinutesFormatId)), minutes));
		}

		///<summary>
		///Formats the timespan
		///</summary>
		private static string FormatTimeValue(string format, int value)
		{
			// A zero value gives an empty string, so that unit disappears from the result.
			// Negative values are not filtered out.
			if (value == 0)
				return "";

			return value + " " + format + " ";
		}

		/// <summary>
		/// This function checks the user security on the passed Ids (via modelling) and removes those that the user does not have access to. 
		/// checkModifyRights and/or checkDeleteRights flags indicate which rights should be checked. Use at least one of them.
		/// The resulting ids in the selectedWorkOrderIds collection are the ones that the user has the rights for.
		/// The removed ids and information about the ids are then shown to the user as it is done when selectedWorkOrderIds are used for the operation.
		/// <para>PLEASE NOTE: This function is only called to check the selected security rights for a particular user and should be called when that information is already in the grid.
		/// This function should not be used in a situation where security rights we are retrieving for the first time.
		/// Using this to retrieve security rights for the first time will make the function wasteful since it does not return the retrieved results.</para>
		/// </summary>
		/// <param name="selectedWorkOrderIds">The ids that are selected for the usage. Its contents are modified to contain the ids that the user has the rights for.</param>
		/// <param name="WorkOrderGrid">The grid that is currently showing  work order for complete modifcation and deletion perimission checks. </param>
		/// <param name="dialogMessageMetaDataId">The dialog message meta data id.</param>
		/// <param name="dialogCaptionMetaDataId">The dialog caption meta data id.</param>
		/// <param name="checkModifyRights">Use CheckModifyRights</param>
		/// <param name="checkDeleteRights">Use CheckDeleteRights</param>
		public static void EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref IdCollection selectedWorkOrderIds, BrariVanGrid WorkOrderGrid, int dialogMessageMetaDataId, int dialogCaptionMetaDataId, bool checkModifyRights, bool checkDeleteRights)
		{
			IdCollection unauthorizedWorkOrderIds = new IdCollection();
			// The grid is preferred when given. Without a grid, the database is checked only when
			// the active window is an editor; otherwise nothing is checked and the selection is
			// left unchanged.
			if ( WorkOrderGrid != null)
			{
				GetUnauthorizedWorkOrdersFromWorkOrderGrid( ref unauthorizedWorkOrderIds, WorkOrderGrid, selectedWorkOrderIds, checkModifyRights, checkDeleteRights );
			}
			else if ( TDE.ActiveWindow is IEditor )
			{
				GetUnauthorizedWorkOrderFromWorkOrderIds( ref unauthorizedWorkOrderIds, selectedWorkOrderIds, checkModifyRights, checkDeleteRights );
			}
			NotifyUserOfUnauthorizedWorkOrdersAndRemoveFromSelection( selectedWorkOrderIds, dialogMessageMetaDataId,
				dialogCaptionMetaDataId, unauthorizedWorkOrderIds );
		}

		/// <summary>
		/// Shows the unauthorized work orders to the user and removes them from the selection.
		/// </summary>
		public static void NotifyUserOfUnauthorizedWorkOrdersAndRemoveFromSelection(IdCollection selectedWorkOrderIds, int dialogMessageMetaDataId, int dialogCaptionMetaDataId, IdCollection unauthorizedWorkOrderIds)
		{
			Dictionary<int, string> unauthorizedWorkOrders = GetNamesOfUnauthorizedWorkOrders( unauthorizedWorkOrderIds );
			ShowUnauthorizedWorkOrdersDialog( unauthorizedWorkOrders, dialogMessageMetaDataId, dialogCaptionMetaDataId );
			RemoveUnauthorizedWorkOrdersFromSelectedWorkOrderIds( selectedWorkOrderIds, unauthorizedWorkOrders );
		}

		/// <summary>
		/// Collects the unauthorized work orders using the permissions shown in the grid; the ids not shown in the grid are checked against the database.
		/// </summary>
		public static void GetUnauthorizedWorkOrdersFromWorkOrderGrid(ref IdCollection unauthorizedWorkOrderIds, BrariVanGrid workOrderGrid, IdCollection selectedWorkOrderIds, bool checkModifyRights, bool checkDeleteRights)
		{
			// With no selected rows in the grid, no id is checked at all, not even against the
			// database.
			if ( workOrderGrid == null || workOrderGrid.SelectedDataRowCount == 0 )
				return;

			IdCollection idsNotInGrid = new IdCollection();
			foreach ( int id in selectedWorkOrderIds )
			{
				BrariVanGridView view = workOrderGrid.ActiveView;
				// Ids are matched on the WOID column. Ids absent from the current view fall back
				// to the database check below.
				int rowHandle = view.GetRowHandleByValue( "WOID", id );
				if ( view.IsValidRowHandle( rowHandle ) )
				{
					BrariVanDataRow row = (BrariVanDataRow)view.GetDataRow( rowHandle );
					if ( checkModifyRights )
					{
						// The PermitModify and PermitDelete columns must be present and non-null
						// in the row, or the cast throws.
						bool permitModify = (bool)row["PermitModify"];
						if ( !permitModify )
							unauthorizedWorkOrderIds.Add( id );
					}
					if ( checkDeleteRights )
					{
						bool permitDelete = (bool)row["PermitDelete"];
						// A work order that fails both checks is added twice to the collection.
						if ( !permitDelete )
							unauthorizedWorkOrderIds.Add( id );
					}
				}
				else
				{
					idsNotInGrid.Add( id );
				}
			}

			// Only ids missing from the grid go to the database, which saves a round trip for rows
			// already loaded.
			GetUnauthorizedWorkOrderFromWorkOrderIds( ref unauthorizedWorkOrderIds, idsNotInGrid, checkModifyRights, checkDeleteRights );
		}

		/// <summary>
		/// Collects the unauthorized work orders using the permissions stored in the database.
		/// </summary>
		public static void GetUnauthorizedWorkOrderFromWorkOrderIds(ref IdCollection unauthorizedWorkOrderIds, IdCollection selectedWorkOrderIds, bool checkModifyRights, bool checkDeleteRights)
		{
			// Null or empty input returns before any session is opened.
			if ( selectedWorkOrderIds == null || selectedWorkOrderIds.Count == 0 )
				return;

			DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
			try
			{
				using ( dbSession.Connect() )
				{
					WorkOrderPermissionCollection permissions = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermissions( dbSession, selectedWorkOrderIds );
					foreach ( WorkOrderPermission permission in permissions )
					{
						// Only ids that come back with a permission row are judged. An id with no
						// row is never marked unauthorized.
						if ( checkModifyRights && !permission.CanBeModified )
							unauthorizedWorkOrderIds.Add( permission.Id );
						if ( checkDeleteRights && !permission.CanBeDeleted )
							unauthorizedWorkOrderIds.Add( permission.Id );
					}
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		private static Dictionary<int, string> GetNamesOfUnauthorizedWorkOrders(IdCollection unauthorizedWorkOrderIds)
		{
			Dictionary<int, string> unauthorizedWorkOrders = new Dictionary<int, string>();
			if ( unauthorizedWorkOrderIds.Count > 0 )
			{
				WorkOrderInfoCollection workOrderInfos = new WorkOrderInfoCollection();
				DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
				try
				{
					using ( dbSession.Connect() )
					{
						workOrderInfos = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderInfos( dbSession, unauthorizedWorkOrderIds );
					}
				}
				finally
				{
					dbSession.Close();
				}

				foreach ( WorkOrderInfo info in workOrderInfos )
				{
					string name = GetWorkOrderNameFromWorkOrderInfo( info );
					// Dictionary.Add throws if the service returns the same id twice, so the infos
					// must be distinct by id.
					unauthorizedWorkOrders.Add( info.Id, name );
				}
			}
			return unauthorizedWorkOrders;
		}

		private static void ShowUnauthorizedWorkOrdersDialog(Dictionary<int, string> unauthorizedWorkOrders, int messageMetadataId, int captionMetadataId)
		{
			if ( unauthorizedWorkOrders == null || unauthorizedWorkOrders.Count == 0 )
				return;

			StringBuilder workOrderNames = new StringBuilder();
			int workOrderCount = 0;
			foreach ( string workOrderName in unauthorizedWorkOrders.Values )
			{
				// The check comes before appending, so six names are listed before the indicator.
				// With ten entries the dialog shows six names plus one "more" line.
				if ( workOrderCount > 5 )
				{
					workOrderNames.Append( "  * " ).AppendLine( MoreWorkOrdersIndicator );
					break;
				}
				workOrderNames.Append( "  * " ).AppendLine( workOrderName );
				workOrderCount++;
			}

			// The list of names is passed as the format argument of the localized message.
			HelpDeskAddIn.Instance.ShowDialog( messageMetadataId, captionMetadataId, MessageBoxButtons.OK,
			                                   MessageBoxIcon.Warning, workOrderNames.ToString() );
		}

		private static void RemoveUnauthorizedWorkOrdersFromSelectedWorkOrderIds(IdCollection selectedWorkOrderIds, Dictionary<int, string> unauthorizedWorkOrders)
		{
			if ( unauthorizedWorkOrders == null || unauthorizedWorkOrders.Count == 0 )
				return;

			// Only ids that received names are removed. An unauthorized id for which no info came
			// back stays in the selection.
			foreach ( int id in unauthorizedWorkOrders.Keys )
			{
				selectedWorkOrderIds.Remove( id );
			}
		}

		/// <summary>
		/// Checks if the editor for the selected work orders are opened by the current user. If any are opened, a prompt to close the editors and continue operation appears. 
		/// If the active window is editing one of the selected work orders, the current user is not prompted.
		/// </summary>
		/// <param name="selectedWorkOrderIds">The selected work order ids.</param>
		/// <param name="dialogMessageMetadataId">The dialog message metadata id.</param>
		/// <param name="dialogCaptionMetadataId">The dialog caption metadata id.</param>
		/// <returns>Returns true if no editors were opened or if user opted to continue and manage to close the editors and false otherwise.</returns>
		public static bool AreSelectedWorkOrderEditorsClosed(IdCollection selectedWorkOrderIds, int dialogMessageMetadataId, int dialogCaptionMetadataId)
		{
			return AreSelectedWorkOrderEditorsClosed(selectedWorkOrderIds, dialogMessageMetadataId, dialogCaptionMetadataId,
				true);
		}

		/// <summary>
		/// Checks if the editor for the selected work orders are opened by the current user. If any are opened, a prompt to close the editors and continue operation appears. 
		/// If the active window is editing one of the selected work orders, the current user is not prompted.
		/// </summary>
		/// <param name="selectedWorkOrderIds">The selected work order ids.</param>
		/// <param name="dialogMessageMetadataId">The dialog message metadata id.</param>
		/// <param name="dialogCaptionMetadataId">The dialog caption metadata id.</param>
		/// <param name="checkActiveWindow">if set to <c>true</c> check active window.</param>
		/// <returns>Returns true if no editors were opened or if user opted to continue and manage to close the editors and false otherwise.</returns>
		public static bool AreSelectedWorkOrderEditorsClosed(IdCollection selectedWorkOrderIds, int dialogMessageMetadataId, int dialogCaptionMetadataId, bool checkActiveWindow)
		{
			// Null or empty selections count as nothing open, so the operation proceeds.
			if (selectedWorkOrderIds == null || selectedWorkOrderIds.Count == 0)
				return true;

			//If we are currently working with the selected work order that is the only selected work order, we are not going to prompt.
			if (checkActiveWindow && TDE.ActiveWindow is WorkOrderDetailWindow)
			{
				WorkOrder currentWo = ((WorkOrderDetailWindow)TDE.ActiveWindow).WorkOrder;


				if (currentWo != null)
				{
					// The editor the user is working in does not need a prompt. When it is the
					// only selected work order, this returns at once.
					if (selectedWorkOrderIds.Count == 1 && currentWo.Id == selectedWorkOrderIds[0])
						return true;

					//else remove the current work order from the list of the selected work orders when checking for current work orders being opened
					if (selectedWorkOrderIds.Contains(currentWo.Id))
					{
						IdCollection otherWorkOrderIds = new IdCollection();
						foreach (int id in selectedWorkOrderIds)
						{
							if (id != currentWo.Id)
								otherWorkOrderIds.Add(id);
						}
						selectedWorkOrderIds = otherWorkOrderIds;
					}
				}
			}

			bool isOkToContinue = true;

			//Get list of opened editors by the current user for the selected work orders
			Dictionary<WorkOrderDetailWindow, string> workOrdersOpenByUser = GetWorkOrdersOpenedByUser(selectedWorkOrderIds);
			//Prompt user if he wants to continue if some or all of the selected work orders have their edit window opened.
			isOkToContinue = IsOkWithUserToCloseWorkOrdersOpenedInEditors(workOrdersOpenByUser, dialogMessageMetadataId, dialogCaptionMetadataId);
			//if yes, close the editors from the list.
			if (isOkToContinue)
			{
				// Closing can be refused by an editor, for example when it asks to save. For that
				// reason the editors are collected again afterwards.
				CloseWorkOrderEditors(workOrdersOpenByUser);
				//Check if the work order editor was successfully closed and it is not opened in another editor.

				// Only stop the execution of the command if there are still work orders opened (this could only happen in a MDI scenario)
				Dictionary<WorkOrderDetailWindow, string> finalCheckWorkOrdersOpenByUser = GetWorkOrdersOpenedByUser((selectedWorkOrderIds));
				// Any editor still open on a selected work order stops the operation, even though
				// the user agreed.
				if (finalCheckWorkOrdersOpenByUser.Count > 0)
				{
					isOkToContinue = false;
				}
			}
			return isOkToContinue;
		}

		private static Dictionary<WorkOrderDetailWindow, string> GetWorkOrdersOpenedByUser( IdCollection selectedWorkOrderIds )
		{
			Dictionary<WorkOrderDetailWindow, string> workOrdersOpenByUser = new Dictionary<WorkOrderDetailWindow,string>();
			// Editors are keyed by window, so two windows on the same work order each appear and
			// are each closed.
			foreach(IEditor wEd in TDE.Editors)
			{
				if(wEd is WorkOrderDetailWindow)
				{
					var editor = wEd as WorkOrderDetailWindow;
					WorkOrder wo = editor.WorkOrder;

					// The editor's WorkOrder must be non-null here, or reading its Id throws.
					if(selectedWorkOrderIds.Contains(wo.Id))
					{
						workOrdersOpenByUser[editor] = GetWorkOrderNameFromWorkOrder(wo);
					}
				}
			}

			return workOrdersOpenByUser;
		}

		private static bool IsOkWithUserToCloseWorkOrdersOpenedInEditors(Dictionary<WorkOrderDetailWindow, string> workOrdersOpenByUser, int dialogMessageMetadataId, int dialogCaptionMetadataId)
		{
			bool isOkToContinue = true;

			//Prompt user with a yes/no dialog with all the work orders that had their editor opened
			if (workOrdersOpenByUser.Count > 0)
			{
				StringBuilder workOrderNames = new StringBuilder();

				int workOrderCount = 0;
				// show a limited number of work order names then show (More Work Orders...)
				foreach (string workOrderName in workOrdersOpenByUser.Values)
				{
					// This uses the same limit as the unauthorized dialog: six names, then the
					// indicator line.
					if (workOrderCount > 5)
					{
						workOrderNames.Append("  * ").AppendLine(MoreWorkOrdersIndicator);
						break;
					}
					workOrderNames.Append("  * ").AppendLine(workOrderName);

					workOrderCount++;
				}
				{
					DialogResult result = HelpDeskAddIn.Instance.ShowDialog(dialogMessageMetadataId, dialogCaptionMetadataId, MessageBoxButtons.YesNo,
					                                                        MessageBoxIcon.Warning, workOrderNames.ToString());
					// Any answer other than Yes, including closing the dialog, cancels.
					if (result == DialogResult.Yes)
					{
						isOkToContinue = true;
					}
					else
					{
						isOkToContinue = false;
					}
				}
			}

			return isOkToContinue;
		}

		/// <summary>
		/// Closes the work order editors.
		/// </summary>
		/// <param name="workOrdersOpenByUser">The work orders opened by user.</param>
		private static void CloseWorkOrderEditors(Dictionary<WorkOrderDetailWindow, string> workOrdersOpenByUser)
		{
			try
			{
				//in that situation, close all the open editors
				foreach (WorkOrderDetailWindow editor in workOrdersOpenByUser.Keys)
				{
					editor.Close();
				}
			}
			catch (Exception ex)
			{
				// The first editor that throws stops the loop, so the remaining editors stay open.
				// The failure is reported as a CloseWorkOrder error.
				throw new ApplicationErrorException(ex, HelpDeskModuleErrorCode.CloseWorkOrder);
			}
		}

		public static void NotifyUserOfWorkOrderLockedByOtherUsers(WorkOrder workOrder)
		{
			if(workOrder == null)
				return;

			// The localized message takes the summary as argument 0 and the lock holder as
			// argument 1.
			string message = string.Format(GetMetaString(CannotModifyLockedWorkOrdersDialogMessageMetadataId),
			                                workOrder.Summary, workOrder.LockedBy);

			TDE.ShowDialog(message, GetMetaString(CannotModifyLockedWorkOrdersDialogCaptionMetadataId));
		}

		public static void NotifyUserOfWorkOrderLockedByOtherUsers(int workOrderId)
		{
			IdCollection workOrderIds = new IdCollection();
			workOrderIds.Add(workOrderId);
			WorkOrderInfoCollection workOrderInfos;
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using(dbSession.Connect())
				{
					workOrderInfos = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderInfos(dbSession, workOrderIds);
				}
			}
			finally
			{
				dbSession.Close();
			}

			// An id the service no longer finds shows no dialog.
			if (workOrderInfos == null || workOrderInfos.Count == 0)
				return;

			string message = string.Format(GetMetaString(CannotModifyLockedWorkOrdersDialogMessageMetadataId),
														workOrderInfos[0].Summary, workOrderInfos[0].LockedBy);

			TDE.ShowDialog(message, GetMetaString(CannotModifyLockedWorkOrdersDialogCaptionMetadataId));
		}

		/// <summary>
		/// Notifies the user of work orders locked by other users.
		/// </summary>
		/// <param name="workOrderIdsLockedByOtherUsers">The work order ids locked by other users.</param>
		/// <param name="dialogCaptionMetadataId">The dialog caption metadata id.</param>
		public static void NotifyUserOfWorkOrdersLockedByOtherUsers(IdCollection workOrderIdsLockedByOtherUsers, int dialogCaptionMetadataId)
		{
			if ( workOrderIdsLockedByOtherUsers != null && workOrderIdsLockedByOtherUsers.Count > 0 )
			{
				System.Collections.IList outcomeList = BuildOutcomeList(workOrderIdsLockedByOtherUsers);
				if ( outcomeList != null && outcomeList.Count > 0 )
				{
					var dialogCaption = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(dialogCaptionMetadataId);

					ActionOutcomeDialog outcomeDialog = new ActionOutcomeDialog(dialogCaption, outcomeList, "ActionOutcomeDialog.WorkOrderOutcomeSummary",
						"z$vtasks_browse");
					// The dialog is shown modally and disposed afterwards. Dispose is not reached
					// if ShowDialog throws.
					outcomeDialog.ShowDialog();
					outcomeDialog.Dispose();
				}
			}
		}

		private static System.Collections.IList BuildOutcomeList(IdCollection workOrderIdsLockedByOtherUsers)
		{
			var outcomeSummaryList = new System.Collections.ArrayList();

			WorkOrderInfoCollection workOrderInfos;
			DBSession dbSession = DBSession.OpenNew(BrariVan.Application.Framework.AOM.TDE.Credentials);
			try
			{
				using(dbSession.Connect())
				{
					workOrderInfos = HelpDeskAddIn.Instance.HelpDeskModule.Service.
						GetWorkOrderInfos(dbSession, workOrderIdsLockedByOtherUsers);
				}
			}
			finally
			{
				dbSession.Close();
			}

			SimpleWorkOrderOutcomeSummary summary;
			foreach (WorkOrderInfo info in workOrderInfos)
			{
				// Every entry is reported as a failure with reason Locked. Only the description
				// varies.
				summary = new SimpleWorkOrderOutcomeSummary(info.Summary, Outcome.Fail, Reason.Locked,
				                                            GetLockedDescription(workOrderInfos, info.Id));
				summary.Id = info.Id;
				summary.Summary = info.Summary;
				outcomeSummaryList.Add(summary);
			}

			return outcomeSummaryList;
		}

		private static string GetLockedDescription(WorkOrderInfoCollection infos, int workOrderId)
		{
			WorkOrderInfo info = FindInfo(infos, workOrderId);
			// An empty LockedBy means no user holds the lock directly, and the lock comes from a
			// parent or child work order.
			if (string.IsNullOrEmpty(info.LockedBy))
			{
				return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(ParentChildLockedId);
			}

			return string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(LockedByFormatId), info.LockedBy);
		}

		private static WorkOrderInfo FindInfo(WorkOrderInfoCollection infos, int id)
		{
			foreach (WorkOrderInfo info in infos)
			{
				if (info.Id == id)
					return info;
			}
			// Null means not found. GetLockedDescription only passes ids taken from the same
			// collection, so it always finds a match.
			return null;
		}

		public static WorkOrderPermissionCollection GetWorkOrderPermissions(System.Collections.IList workorders )
		{
			IdCollection workOrderIds = new IdCollection();
			WorkOrderPermissionCollection c = null;
			// An empty list returns null rather than an empty collection, so callers must check
			// for null.
			if(workorders.Count > 0)
			{
				// Each item is cast to WorkOrder, so the list must hold only work orders or the
				// loop throws.
				foreach(BrariVan.Core.BOM.HelpDesk.WorkOrder wo in workorders)
				{
					workOrderIds.Add( wo.Id );
				}

				DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
				try
				{
					using(dbSession.Connect())
					{
						c = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermissions( dbSession, workOrderIds );
					}
				}
				finally
				{
					dbSession.Close();
				}
			}

			return c;
		}

		public static string GetWorkOrderNameFromWorkOrderInfo(WorkOrderInfo workOrderInfo)
		{
			string kind = (workOrderInfo is AssignmentInfo)
								? HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(1380) //Assignment
								: HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(1379); // Request

			// This gives a name such as "<Assignment> #42 Printer jam". The Assignment label is
			// used only for AssignmentInfo; every other info gets the Request label.
			string name = kind + " #" + workOrderInfo.Id + " " + workOrderInfo.Summary;
			return name;
		}

		public static string GetWorkOrderNameFromWorkOrder(WorkOrder workOrder)
		{
			string kind = (workOrder is Assignment)
			                  ? HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(1380) //Assignment
			                  : HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(1379); // Request

			// This uses the same "<kind> #<id> <summary>" shape as the info-based version, so
			// names from editors and from the database look alike in dialogs.
			string name = kind + " #" + workOrder.Id + " " + workOrder.Summary;
			return name;
		}
	}
}
