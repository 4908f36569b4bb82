/*
 * Copies one saved help-desk work order (an incident or an assignment) a number of times the user
 * chooses, optionally with its assignments and attachments. PerformCopy drives the sequence. It
 * first refuses to copy if the work order is open and unsaved in an editor, then asks the user for
 * copy options. If the Change Management module is loaded, it asks the user to confirm any
 * matching policy. It then copies inside a database transaction and raises the WorkOrderCopied
 * event. A single new copy is opened afterwards. When the service reports a failure,
 * DisplayResultToUser turns the result type into a message box, and the transaction is rolled
 * back.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;

using TdeErrorCode = BrariVan.Application.Framework.AOM.CommandErrorCode;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("CopyWorkOrder")]
	public sealed class CopyWorkOrderCommand : WorkOrderCommand
	{
	    // Metadata ids for assignment save dialog text and title
	    private const int SaveBeforeCopyingIncidentDialogCaptionMetadataId = 1406;
	    /// <summary>
	    /// Shown by CheckWorkOrderOpenInAnEditorWindowAndDirty when the work order open in a dirty
	    /// editor is an assignment.
	    /// </summary>
	    private const int SaveBeforeCopyingIncidentDialogMessageMetadataId = 1407;
	    private const int SaveBeforeCopyingAssignmentDialogCaptionMetadataId = 1408;
	    private const int SaveBeforeCopyingAssignmentDialogMessageMetadataId = 1409;
	    // Metadata ids for cannot copy dialog title and text
	    private const int CannotCopyLockedIncidentDialogCaptionMetadataId = 1377;
	    private const int CannotCopyLockedIncidentDialogMessageMetadataId = 1378;
	    private const int CannotCopyLockedAssignmentDialogCaptionMetadataId = 1375;
	    private const int CannotCopyLockedAssignmentDialogMessageMetadataId = 1376;
	    private const int CannotCopyAssignmentWithLockedParentDialogCaptionMetadataId = 1373;
	    private const int CannotCopyAssignmentWithLockedParentDialogMessageMetadataId = 1374;
	    private const int CannotCopyAssignmentWithOpenParentDialogCaptionMetadataId = 1404;
	    private const int CannotCopyAssignmentWithOpenParentDialogMessageMetadataId = 1405;
	    /// <summary>
	    /// Shown when the copy service returns UserDoesntHavePermissionToCopyAssignments.
	    /// </summary>
	    private const int NoPermissionsToCopyAssignmentDialogCaptionMetadataId = 4841;
	    private const int NoPermissionsToCopyAssignmentDialogMessageMetadataId = 4842;

        /// <summary>
        /// Used by DisplayResultToUser for lock failures. These messages take the lock holder as a
        /// format argument, and the parent-incident message also takes the parent's displayable
        /// name before it.
        /// </summary>
        private const int IncidentLockedByOtherUserMetadataId = 1378;
	    private const int IncidentLockedByOtherUserTitleMetadataId = 1377;
        private const int AssignmentLockedByOtherUserMetadataId = 1376;
        private const int AssignmentLockedByOtherUserTitleMetadataId = 1375;
        private const int ParentIncidentLockedByOtherUserMetadataId = 1374;
        private const int ParentIncidentLockedByOtherUserTitleMetadataId = 1373;

	    // Metadata ids for apply incident policy dialog title and text
	    private const int ApplyIncidentPolicyTitleId = 5843;
	    /// <summary>
	    /// Its text is formatted with the matching policy's name in PromptToApplyIncidentPolicy.
	    /// </summary>
	    private const int ApplyIncidentPolicyTextId = 5844;

	    // Metadata ids for apply assignment policy dialog title and text
	    private const int ApplyAssignmentPolicyTextId = 6146;
	    private const int ApplyAssignmentPolicyTitleId = 6145;

	    // Metadata ids for parent incident is closed message and title
	    private const int ParentIncidentIsClosedMetadataId = 6352;
	    private const int ParentIncidentIsClosedTitleMetadataId = 6351;

        /// <summary>
        /// When this is non-null, PerformCopy copies this object as it is instead of retrieving the
        /// work order again from the database.
        /// </summary>
        WorkOrder _sourceWorkOrder;

		protected override ErrorCode ErrorCode
		{
            get { return HelpDeskModuleErrorCode.CopyWorkOrder; }
        }

        /// <summary>
        /// Can be assigned from outside. ExecuteCore overwrites it only when exactly one selected
        /// work order object is available.
        /// </summary>
        public WorkOrder SourceWorkOrder
        {
            get { return _sourceWorkOrder; }
            set { _sourceWorkOrder = value; }
        }
        
        public CopyWorkOrderCommand(ApplicationModule module)
			: base(module)
		{
		}

        /// <summary>
        /// The conditions short-circuit, so SelectedWorkOrderIds[0] is only read once the count is
        /// known to be exactly one.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnabled = false;

                // Enable ONLY if exactly ONE saved workorder is selected and the user
                // can modify it...
                if (SelectedWorkOrdersCount == 1 &&
                    CanModifySelectedWorkOrder &&
                    SelectedWorkOrderIds[0] != 0)
                {
                    isEnabled = true;
                }

                return isEnabled;
            }
        }

        protected override void AuthorizeCommand()
		{
			// Copying needs the add-work-order right, because every copy is a new work order.
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.AddWorkOrder);          
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            // We need to retrieve the selected workorder here
            if (null != SelectedWorkOrders && SelectedWorkOrders.Count == 1)
            {
                // If this branch is skipped, any earlier SourceWorkOrder value stays, and
                // PerformCopy falls back to SelectedWorkOrderIds[0] while it is null.
                SourceWorkOrder = SelectedWorkOrders[0];
            }

            PerformCopy();
        }

        void PerformCopy()
        {
            // Starts empty and stays empty if Change Management is absent or reports no match; it
            // is passed to TryCopyWorkOrder in every case.
            ChangeManagementPoliciesByWorkOrder matchingPolicies = new ChangeManagementPoliciesByWorkOrder();

            // The outer finally closes this session on every exit, including the early returns for
            // a dirty editor, a cancelled dialog, a declined policy or a failed copy.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // The id is taken before any dialog so that it can be used for the dirty-editor
                // check and for the event arguments later.
                int workOrderId = SourceWorkOrder != null ? SourceWorkOrder.Id : SelectedWorkOrderIds[0];

                // IF the current work order is open in an editor window AND that editor window 
                // has unsaved changes, then show a message to indicate to the users
                // they need to save that work order before copying it...
                if (CheckWorkOrderOpenInAnEditorWindowAndDirty(workOrderId))
                {
                    // The user has already been told to save, so the copy stops without opening
                    // the options dialog.
                    return;
                }

                int numberOfCopies;
                bool copyAssignments;
                bool copyAttachments;
                
                // Get the user's desired copy options from the user...
                using (CopyWorkOrderDialog copyDialog = new CopyWorkOrderDialog(workOrderId, session))
                {
                    // Any result other than Cancel is treated as acceptance, and the options are
                    // read from the dialog before it is disposed.
                    DialogResult userResponse = copyDialog.ShowDialog();

                    if (userResponse == DialogResult.Cancel)
                    {
                        return;
                    }

                    numberOfCopies = copyDialog.NumberOfCopies;
                    copyAssignments = copyDialog.CopyAssignments;
                    copyAttachments = copyDialog.CopyAttachments;
                }

                // If the SourceWorkOrder is not null, we are going to use it for the copy and NOT retrieve it from the DB
                WorkOrder copySource = SourceWorkOrder ?? HelpDeskAddIn.Instance.HelpDeskModule.RetrieveWorkOrder(SelectedWorkOrderIds[0], false);

                // If the Change Management module is available, check for matching policies...
                if (HelpDeskAddIn.Instance.ChangeManagementModule != null)
                {
                    // Connect returns the session that is used from here on, and the finally below
                    // disposes that returned session.
                    session = session.Connect();

                    try
                    {
                        // Query change manager to see if this one specifically has a matching policy...
                        if (HelpDeskAddIn.Instance.ChangeManagementModule.Service.HasMatchingPolicies(session, copySource, copyAssignments, ref matchingPolicies))
                        {
                            // So.. check to see if the copy source has a matching policy associated with it...
                            if (matchingPolicies.Count == 1 && matchingPolicies.ContainsKey(copySource))
                            {
                                // Found one... grab it for the apply-policy prompt...
                                ChangeManagementPolicy matchingIncidentPolicy = matchingPolicies[copySource];

                                // prompt the user about being able to apply this incident policy...
                                if (!PromptToApplyIncidentPolicy(matchingIncidentPolicy))
                                {
                                    // and if the user chose NOT to apply the policy, exit out...
                                    return;
                                }
                            }
                            else
                            {
                                // OTHERWISE, present the generic "apply assignment policy" prompt to the user...
                                if (!PromptToApplyAssignmentPolicy())
                                {
                                    // and if the user chose NOT to apply the policy, exit out...
                                    return;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (session != null)
                        {
                            session.Dispose();
                        }
                    }
                }

                // This is filled by the out parameter of TryCopyWorkOrder; it is read only after a
                // successful copy, because a failure returns earlier.
                IdCollection copiedWorkOrderIds;

                // Show the wait cursor during the following section of work...
                using (new WaitCursor())
                {
                    // Refresh the browse control before performing the copy
                    if (TDE.ActiveExplorer != null)
                    {
                        System.Windows.Forms.Control browseControl = TDE.ActiveExplorer.BrowseControl;
                        if (browseControl != null)
                        {
                            // The browse control is refreshed before the copy starts, not after
                            // it.
                            browseControl.Refresh();
                        }                       
                    }

                    // Perform the Copy Work Order operation in API layer
                    session = session.Connect();

                    try
                    {
                        session.BeginTransaction();

                        try
                        {
                            CopyWorkOrderResult copyWorkOrderResult;
                            bool isCopySuccessful = HelpDeskAddIn.Instance.HelpDeskModule.Service.TryCopyWorkOrder(
                                session,
                                copySource,
                                numberOfCopies,
                                copyAssignments,
                                copyAttachments,
                                matchingPolicies,
                                out copiedWorkOrderIds,
                                out copyWorkOrderResult);

                            // On failure the user sees the reason, and returning here skips
                            // SaveChanges and CommitTransaction, so the finally below rolls the
                            // transaction back.
                            if (!isCopySuccessful)
                            {
                                DisplayResultToUser(session, copyWorkOrderResult);
                                return;
                            }

                            // Changes are saved before the commit. Once the commit succeeds,
                            // CurrentTransaction is expected to be null, so the rollback below
                            // does not run.
                            session.SaveChanges();
                            session.CommitTransaction();
                        }
                        finally
                        {
                            // This rolls back whenever the commit was not reached: on a failed
                            // copy or on an exception thrown by the service or by SaveChanges.
                            if (session.CurrentTransaction != null)
                            {
                                session.RollbackTransaction();
                            }
                        }
                    }
                    finally
                    {
                        if (session != null)
                        {
                            session.Dispose();
                        }
                    }

                    // Fire the WorkOrderCopied event for anyone interested in knowing that the workorder has been copied
                    WorkOrderCopyEventArgs eventArgs = new WorkOrderCopyEventArgs(workOrderId, copiedWorkOrderIds);
                    // The event is raised only after a committed copy, carrying the source id and
                    // the ids of all new work orders.
                    HelpDeskAddIn.HelpDeskModule.Events.WorkOrderCopied(this, eventArgs);
                }

                // Automatically open the new workorder if only 1 was copied...
                if (numberOfCopies == 1 && copiedWorkOrderIds.Count > 0)
                {
                    using (new WaitCursor())
                    {
                        try
                        {
                            HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder(copiedWorkOrderIds[0]);
                        }
                        catch (Exception exception)
                        {
                            // An exception while opening is wrapped with the OpenWorkOrder error
                            // code, so it is reported separately from the copy itself, which is
                            // already committed.
                            throw new ApplicationErrorException(
                                exception,
                                HelpDeskModuleErrorCode.OpenWorkOrder);
                        }
                    }
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Maps the failure result of TryCopyWorkOrder to a message box. Successful and unlisted
        /// result types show nothing.
        /// </summary>
        void DisplayResultToUser(DBSession connectedSession, CopyWorkOrderResult copyWorkOrderResult)
        {
            switch (copyWorkOrderResult.CopyWorkOrderResultType)
            {
                case CopyWorkOrderResultType.Successful:
                    {
                        // Do Nothing...
                        break;
                    }
                case CopyWorkOrderResultType.ParentIncidentClosed:
                    {
                        // Parent incident is closed and copied child workorder is marked as an assignment
                        HelpDeskAddIn.ShowDialog(
                            ParentIncidentIsClosedMetadataId,
                            ParentIncidentIsClosedTitleMetadataId,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);

                        break;
                    }
                case CopyWorkOrderResultType.SourceWorkOrderLocked:
                    {
                        // Special case, if the locked object is an assignment, fire that metadata message instead...
                        if (copyWorkOrderResult.UnlockableSourceWorkOrder is Assignment)
                        {
                            // The choice between the assignment and the incident wording depends
                            // on the runtime type of the locked work order; the lock holder fills
                            // the message's placeholder.
                            HelpDeskAddIn.ShowDialog(
                                AssignmentLockedByOtherUserMetadataId,
                                AssignmentLockedByOtherUserTitleMetadataId,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                copyWorkOrderResult.UnlockableSourceWorkOrder.LockedBy);
                        }
                        else
                        {
                            HelpDeskAddIn.ShowDialog(
                                IncidentLockedByOtherUserMetadataId,
                                IncidentLockedByOtherUserTitleMetadataId,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                copyWorkOrderResult.UnlockableSourceWorkOrder.LockedBy);
                        }
                        break;
                    }
                case CopyWorkOrderResultType.UserDoesntHavePermissionToCopyAssignments:
                    {
                        // As elsewhere in this method, the message id comes before the caption id
                        // in the call.
                        HelpDeskAddIn.ShowDialog(
                            NoPermissionsToCopyAssignmentDialogMessageMetadataId,
                            NoPermissionsToCopyAssignmentDialogCaptionMetadataId,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);

                        break;
                    }
                case CopyWorkOrderResultType.ParentIncidentLocked:
                    {
                        // The message receives two format arguments in this order: the parent's
                        // displayable name (for example "#42 Printer jam"), then the lock holder.
                        HelpDeskAddIn.ShowDialog(
                            ParentIncidentLockedByOtherUserMetadataId,
                            ParentIncidentLockedByOtherUserTitleMetadataId,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                                GetDisplayableWorkOrderName(copyWorkOrderResult.UnlockableParentIncident),
                                copyWorkOrderResult.UnlockableParentIncident.LockedBy);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns true only when the user presses OK; Cancel or closing the box returns false, and
        /// PerformCopy then stops.
        /// </summary>
        bool PromptToApplyIncidentPolicy(ChangeManagementPolicy policy)
        {
            String message = String.Format(HelpDeskCommon.GetMetaString(ApplyIncidentPolicyTextId), policy.Name);
            DialogResult userPromptResult = TDE.ShowDialog(
                message,
                HelpDeskCommon.GetMetaString(ApplyIncidentPolicyTitleId),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation);

            return userPromptResult == DialogResult.OK;
        }

        /// <summary>
        /// This generic prompt names no policy and is used for any match other than a single match
        /// on the source itself. It returns true only on OK.
        /// </summary>
        bool PromptToApplyAssignmentPolicy()
        {
            DialogResult userPromptResult = TDE.ShowDialog(
                HelpDeskCommon.GetMetaString(ApplyAssignmentPolicyTextId),
                HelpDeskCommon.GetMetaString(ApplyAssignmentPolicyTitleId),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation);

            return userPromptResult == DialogResult.OK;
        }

        /// <summary>
        /// Returns true, after showing a save-first message, only when an editor holds this work
        /// order and is dirty. If there is no editor or the editor is clean, it returns false and
        /// shows nothing.
        /// </summary>
        bool CheckWorkOrderOpenInAnEditorWindowAndDirty(int workOrderId)
        {
            bool isDirty = false;

            WorkOrderDetailWindow windowWithWorkOrderOpen = GetEditorWindowWithWorkOrder(workOrderId);
            bool foundWorkOrderDetailWindow = windowWithWorkOrderOpen != null;

            if (foundWorkOrderDetailWindow && windowWithWorkOrderOpen.IsDirty)
            {
                isDirty = true;

                // The wording depends on whether the open editor's work order is an assignment;
                // anything else gets the incident text.
                if (windowWithWorkOrderOpen.WorkOrder is Assignment)
                {
                    HelpDeskAddIn.ShowDialog(
                        SaveBeforeCopyingAssignmentDialogMessageMetadataId,
                        SaveBeforeCopyingAssignmentDialogCaptionMetadataId,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    HelpDeskAddIn.ShowDialog(
                        SaveBeforeCopyingIncidentDialogMessageMetadataId,
                        SaveBeforeCopyingIncidentDialogCaptionMetadataId,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }

            return isDirty;
        }

        /// <summary>
        /// Gets the displayable name of the work order.
        /// </summary>
        /// <param name="workOrder">The work order for which we need a name.</param>
        /// <returns>Work Order Summary + Work Order Id</returns>
        string GetDisplayableWorkOrderName(WorkOrder workOrder)
        {
            // Summaries longer than 50 characters are cut to their first 50; a 60-character
            // summary on id 42 becomes "#42 " followed by 50 characters.
            string truncatedSummary = workOrder.Summary.Length > 50 ? workOrder.Summary.Substring(0, 50) : workOrder.Summary;

            return "#" + workOrder.Id + " " + truncatedSummary;
        }

        /// <summary>
        /// Returns the first open WorkOrderDetailWindow whose work order id matches, or null when
        /// none does. Editors of other types are skipped.
        /// </summary>
        static WorkOrderDetailWindow GetEditorWindowWithWorkOrder(int workOrderId)
        {
            WorkOrderDetailWindow workOrderDetailWindow = null;

            foreach (IEditor currentEditor in TDE.Editors)
            {
                if (currentEditor is WorkOrderDetailWindow)
                {
                    WorkOrderDetailWindow currentWorkOrderDetailWindow = currentEditor as WorkOrderDetailWindow;

                    if (currentWorkOrderDetailWindow.WorkOrder.Id == workOrderId)
                    {
                        workOrderDetailWindow = currentWorkOrderDetailWindow;

                        break;
                    }
                }
            }

            return workOrderDetailWindow;
        }

		/// <summary>
		/// Builds a new command on the same module and lets CloneProperties transfer state onto it.
		/// </summary>
		public override object Clone()
		{
		    var command = new CopyWorkOrderCommand(Module);
			CloneProperties(command);
			return command;
		}
	}
}
