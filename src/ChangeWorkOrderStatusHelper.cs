using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls.TreeList;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Changes one work order's status at a time, asking the user about related parent or child
    /// work orders, and collects failures so the caller can report them together.
    /// </summary>
    public class ChangeWorkOrderStatusHelper
    {
        private const int InvalidStatusChangeDialogCaptionMetadataId = 1860;
        private const int InvalidStatusChangeDialogMessageMetadataId = 1861;
        private const int AssignmentCouldNotBeReopenedErrorMetadataId = 1862;
        private const int InvalidClosedWorkOrderStatusErrorMetadataId = 1863;
        private const int InvalidOpenWorkOrderStatusErrorMetadataId = 1864;
        private const int UnknownErrorMetadataId = 1865;
        private const int CloseOpenAssignmentsDialogCaptionMetadataId = 1763;
        private const int CloseOpenAssignmentsDialogMessageMetadataId = 1764;
        private const int CloseOpenIncidentDialogCaptionMetadataId = 1765;
        private const int CloseOpenIncidentDialogMessageMetadataId = 1766;
        private const int CompleteIncidentDialogCaptionMetadataId = 1767;
        private const int CompleteIncidentDialogMessageMetadataId = 1768;
        private const int CompleteOpenAssignmentsDialogCaptionMetadataId = 1769;
        private const int CompleteOpenAssignmentsDialogMessageMetadataId = 1770;
        private const int InsufficientRightsToCompleteAssignmentsDialogCaptionMetadataId = 1771;
        private const int InsufficientRightsToCompleteAssignmentsDialogMessageMetadataId = 1772;
        private const int InsufficientRightsToCompleteIncidentDialogCaptionMetadataId = 1773;
        private const int InsufficientRightsToCompleteIncidentDialogMessageMetadataId = 1774;
        private const int CloseWOBrowseCancelRFCCaptionMetadataId = 6379;
        private const int CloseWOBrowseCancelRFCMessageMetadataId = 6380;
        private const int CloseWODetailCancelRFCCaptionMetadataId = 6381;
        private const int CloseWODetailCancelRFCMessageMetadataId = 6382;
        private const int CloseAssignmentBrowseCancelRFCCaptionMetadataId = 6398;
        private const int CloseAssignmentBrowseCancelRFCMessageMetadataId = 6397;
        private const int CloseAssignmentDetailCancelRFCCaptionMetadataId = 6383;
        private const int CloseAssignmentDetailCancelRFCMessageMetadataId = 6384;
        private const int ChangeStatusWaitDialogTitleMetadataId = 1866;
        private const int ChangeStatusWaitDialogMessageMetadataId = 1867;        

        /// <summary>
        /// The caller owns the three collections; ids are appended to them, never cleared. A
        /// duplicate id in workOrderStatusChangeErrorCodes makes Dictionary.Add throw, so the same
        /// work order must not fail twice into one dictionary.
        /// </summary>
        public void ChangeStatusOfWorkOrder(DBSession dbSession, BrariVan.Core.BOM.HelpDesk.WorkOrder workOrder, BrariVan.Core.BOM.HelpDesk.WorkOrderStatus originalWorkOrderStatus, WorkOrderStatus newWorkOrderStatus, Technician technician, BrariVan.Core.BOM.HelpDesk.WorkOrderNote workOrderNote, DateTime dateCompleted, BrariVan.Core.BOM.IdCollection lockedWorkOrderIds, Dictionary<int, HelpDeskErrorCode> workOrderStatusChangeErrorCodes, BrariVan.Core.BOM.IdCollection updatedWorkOrderIds, bool throwUnhandledExceptions = false)
        {
            // No change in status...
            if (originalWorkOrderStatus != null && originalWorkOrderStatus.Equals(newWorkOrderStatus))
            {
                // Make sure any note gets applied to the object...
                if (workOrderNote != null)
                {
                    // With an unchanged status the note is the only thing applied; no service call
                    // is made and updatedWorkOrderIds stays untouched.
                    workOrder.AddNote(workOrderNote);
                }
                return;      // Must be no change in status...
            }

            try
            {
                // Computed before Status is reassigned below, since it reads the original status
                // passed in, not the object's current one.
                bool CloseOpenWorkOrder = IsOpenWorkOrderIsBeingClosed(newWorkOrderStatus, originalWorkOrderStatus);

                // Set the original status so business tier will fire the deleted status event for changed objects...
                workOrder.Status = originalWorkOrderStatus;
                try
                {
                    // Only an open-to-closed move takes the close path with its prompts; a
                    // closed-to-closed change to a different status goes through the plain status
                    // change.
                    if (CloseOpenWorkOrder)
                    {
                        // Modifying the property returns the object in a modified state, the call to EndEdit below is not needed...
                        CloseWorkOrder(dbSession, workOrder, newWorkOrderStatus, technician, dateCompleted, workOrderNote, updatedWorkOrderIds);
                    }
                    else if (workOrder.Status != null && !workOrder.Status.Equals(newWorkOrderStatus))
                    {
                        // Modifying the property returns the object in a modified state, the call to EndEdit below is not needed...
                        ChangeWorkOrderStatus(dbSession, workOrder, newWorkOrderStatus, technician, workOrderNote, dateCompleted, updatedWorkOrderIds);
                    }
                }
                finally
                {
                    // Set the original status so business tier will fire the deleted status event for changed objects...
                    if (!CloseOpenWorkOrder || (updatedWorkOrderIds != null && updatedWorkOrderIds.Count > 0))
                    {
                        // After a close that the user declined or that was refused, nothing was
                        // added to updatedWorkOrderIds, so the object keeps its original status.
                        // This check assumes the caller passes an empty collection for each call.
                        workOrder.Status = newWorkOrderStatus;
                    }
                }
            }
            catch (StaleObjectException)
            {
                // Stale, workflow and unexpected errors are reported here and swallowed unless
                // throwUnhandledExceptions is set; the caller is not told the change failed.
                ChangeManagementCommon.ShowStaleObjectExceptionMessage();
            }
            catch (InvalidWorkflowStateTransitionException)
            {
                ChangeManagementCommon.ShowInvalidWorkflowStateTransitionExceptionMessage();
            }
            catch (WorkOrderStatusChangeException ex)
            {
                // The failure is recorded before any rethrow, so the collections are filled
                // whether or not the exception propagates.
                HandleWorkOrderStatusChangeException(workOrder, ex, lockedWorkOrderIds, workOrderStatusChangeErrorCodes);
                if (throwUnhandledExceptions)
                {
                    throw new ApplicationErrorException(ex,HelpDeskModuleErrorCode.ChangeWorkOrderStatus);
                }
            }
            catch (Exception ex)
            {
                if (throwUnhandledExceptions)
                {
                    throw new ApplicationErrorException(ex,HelpDeskModuleErrorCode.ChangeWorkOrderStatus);
                }
                TDE.ShowErrorDialog(ex,HelpDeskModuleErrorCode.ChangeWorkOrderStatus);
            }
        }

        private void CloseWorkOrder(DBSession dbSession, BrariVan.Core.BOM.HelpDesk.WorkOrder workOrder, BrariVan.Core.BOM.HelpDesk.WorkOrderStatus newWorkOrderStatus, Technician technician, DateTime dateCompleted, BrariVan.Core.BOM.HelpDesk.WorkOrderNote workOrderNote, BrariVan.Core.BOM.IdCollection updatedWorkOrderIds)
        {
            if (workOrder is Assignment)
            {
                // Any work order that is not an Assignment is cast to Incident; a third subtype
                // would throw InvalidCastException.
                CloseAssignment(dbSession, (Assignment)workOrder, newWorkOrderStatus, technician, workOrderNote, dateCompleted, updatedWorkOrderIds);
            }
            else
            {
                CloseIncident(dbSession,(Incident) workOrder, newWorkOrderStatus, technician, workOrderNote, dateCompleted, updatedWorkOrderIds);
            }
        }

        private void CloseAssignment(DBSession dbSession, Assignment assignment, WorkOrderStatus newWorkOrderStatus, Technician technician, BrariVan.Core.BOM.HelpDesk.WorkOrderNote workOrderNote, DateTime dateCompleted, BrariVan.Core.BOM.IdCollection updatedWorkOrderIds)
        {
            // Only closing the last open assignment offers to close its parent incident; other
            // assignments close alone.
            bool LastOpenAssignment = HelpDeskAddIn.Instance.HelpDeskModule.Service.IsLastOpenAssignment(dbSession, assignment);

            bool closeParentWorkOrder = false;
            if (LastOpenAssignment)
            {
                if (HelpDeskAddIn.Instance.ChangeManagementModule != null 
                    && HelpDeskAddIn.Instance.ChangeManagementModule.Service.HasPendingRequestForChange(dbSession, assignment.ParentIncidentId))
                {
                    // A pending change request on the parent replaces the plain question with the
                    // warning prompt, so the user is asked only once.
                    closeParentWorkOrder = ShouldCloseWorkOrder(assignment);
                }
                else
                {
                    // Last open assignment, ask to close the parent work order...
                    DialogResult Response = HelpDeskAddIn.Instance.ShowDialog(CompleteIncidentDialogMessageMetadataId, CompleteIncidentDialogCaptionMetadataId, MessageBoxButtons.YesNo, MessageBoxIcon.Question, assignment.Id, assignment.ParentIncidentId);
                    closeParentWorkOrder = Response == DialogResult.Yes;
                }

                // If the parent work order is to be closed...
                if (closeParentWorkOrder)
                {
                    // Verify the user has rights to complete the open work orders...
                    IdCollection SelectedWorkOrderIds = new IdCollection();
                    SelectedWorkOrderIds.Add(assignment.ParentIncidentId);
                    HelpDeskCommon.EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref SelectedWorkOrderIds, null, InsufficientRightsToCompleteIncidentDialogMessageMetadataId,
                                                                                            InsufficientRightsToCompleteIncidentDialogCaptionMetadataId, true, false);
                    // The rights check removes ids the user may not modify; an emptied list means
                    // the parent stays open.
                    if (SelectedWorkOrderIds.Count == 0)
                    {
                        closeParentWorkOrder = false;
                    }

                    // The editor check still runs with an empty list when rights were refused;
                    // closeParentWorkOrder is already false in that case.
                    bool SelectedOpenWorkOrdersAreClosed = HelpDeskCommon.AreSelectedWorkOrderEditorsClosed(SelectedWorkOrderIds, 
                        CloseOpenIncidentDialogMessageMetadataId, CloseOpenIncidentDialogCaptionMetadataId);
                    if (!SelectedOpenWorkOrdersAreClosed)
                    {
                        closeParentWorkOrder = false;
                    }

                }
            }

            // The assignment is closed whatever the answers about the parent; closeParentWorkOrder
            // only decides whether the parent closes with it.
            HelpDeskAddIn.Instance.HelpDeskModule.Service.CloseAssignment(dbSession, assignment, 
                newWorkOrderStatus, dateCompleted, technician, workOrderNote, closeParentWorkOrder);

            // Let the helper know this work order was updated...
            updatedWorkOrderIds.Add(assignment.Id);
            if (closeParentWorkOrder)
            {
                updatedWorkOrderIds.Add(assignment.ParentIncidentId);
            }

        }

        /// <summary>
        /// Chooses the explorer or the detail-window wording for the warning that the incident has
        /// a pending change request.
        /// </summary>
        private bool ShouldCloseWorkOrder(Incident incident)
        {
            int captionTranslatorId;
            int messageTranslatorId;
            if (TDE.ActiveWindow is ApplicationExplorer)
            {
                messageTranslatorId = CloseWOBrowseCancelRFCMessageMetadataId;
                captionTranslatorId = CloseWOBrowseCancelRFCCaptionMetadataId;
            }
            else
            {
                messageTranslatorId = CloseWODetailCancelRFCMessageMetadataId;
                captionTranslatorId = CloseWODetailCancelRFCCaptionMetadataId;
            }

            DialogResult Response = HelpDeskAddIn.Instance.ShowDialog(message: messageTranslatorId, caption: captionTranslatorId, buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Warning, arguments: new object[] { incident.Id });

            return Response == DialogResult.Yes;
        }

        /// <summary>
        /// Same choice as the incident overload, with the assignment id and its parent incident id
        /// as message arguments.
        /// </summary>
        private bool ShouldCloseWorkOrder(Assignment assignment)
        {
            int captionTranslatorId;
            int messageTranslatorId;
            if (TDE.ActiveWindow is ApplicationExplorer)
            {
                messageTranslatorId = CloseAssignmentBrowseCancelRFCMessageMetadataId;
                captionTranslatorId = CloseAssignmentBrowseCancelRFCCaptionMetadataId;
            }
            else
            {
                messageTranslatorId = CloseAssignmentDetailCancelRFCMessageMetadataId;
                captionTranslatorId = CloseAssignmentDetailCancelRFCCaptionMetadataId;
            }

            DialogResult Response = HelpDeskAddIn.Instance.ShowDialog(message: messageTranslatorId, caption: captionTranslatorId, buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Exclamation, arguments: new object[] { assignment.Id, assignment.ParentIncidentId });

            return Response == DialogResult.Yes;
        }

        private void CloseIncident(DBSession dbSession, Incident incident, WorkOrderStatus newWorkOrderStatus, Technician technician, BrariVan.Core.BOM.HelpDesk.WorkOrderNote workOrderNote, DateTime dateCompleted, BrariVan.Core.BOM.IdCollection updatedWorkOrderIds)
        {
                // If there are, ask the user if they want to...
            AssignmentCollection Assignments = HelpDeskAddIn.Instance.HelpDeskModule.Service.FindAllAssignments(dbSession, incident.Id);

            // Assignments already in the Closed system status are left out, so they are not
            // counted, rights-checked or reported as updated.
            IdCollection OpenAssignmentIds = new IdCollection(
                                                from assignment in Assignments
                                                where !assignment.Status.SystemStatus.Equals(WorkOrderSystemStatus.Closed)
                                                select assignment.Id);

            // Get the number for description..
            string IncidentNameForDescription = HelpDeskCommon.GetWorkOrderNameFromWorkOrder(incident);

            if (OpenAssignmentIds.Count > 0)
            {
                // Incident has open assignment, ask to close them...
                DialogResult AssignmentResponse = HelpDeskAddIn.Instance.ShowDialog(
                    message: CompleteOpenAssignmentsDialogMessageMetadataId, 
                    caption: CompleteOpenAssignmentsDialogCaptionMetadataId, 
                    buttons: MessageBoxButtons.YesNo, 
                    icon: MessageBoxIcon.Question, 
                    arguments: new object[] { IncidentNameForDescription, OpenAssignmentIds.Count });

                // Any answer other than No goes on; with YesNo buttons that means Yes.
                if (AssignmentResponse == DialogResult.No)
                {
                    return;    // Do not go any further...
                }
            }

            // Prompt to cancel RFC only if this is not already closed...
            if (HelpDeskAddIn.Instance.ChangeManagementModule != null && HelpDeskAddIn.Instance.ChangeManagementModule.Service.HasPendingRequestForChange(dbSession, incident.Id)
                && !ShouldCloseWorkOrder(incident))
            {
                // Declining the change request warning leaves the incident and its assignments
                // unchanged.
                return;
            }

            // Verify the rights of the user to modify the assignment work orders...
            int InitialCount = OpenAssignmentIds.Count;
            // With no open assignments this check has nothing to remove, and the incident closes
            // without it.
            HelpDeskCommon.EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref OpenAssignmentIds, null, InsufficientRightsToCompleteAssignmentsDialogMessageMetadataId,
                                                                                    InsufficientRightsToCompleteAssignmentsDialogCaptionMetadataId, true, false);

            // If the user is not authorized to close the work order...
            if (OpenAssignmentIds.Count != InitialCount)
            {
                // If rights were refused for even one open assignment, the whole close is
                // abandoned rather than closing only part of them.
                return;
            }

            bool SelectedOpenWorkOrdersAreClosed = HelpDeskCommon.AreSelectedWorkOrderEditorsClosed(OpenAssignmentIds, 
                CloseOpenAssignmentsDialogMessageMetadataId, CloseOpenAssignmentsDialogCaptionMetadataId);
            if (!SelectedOpenWorkOrdersAreClosed)
            {
                return;
            }

            // Flag for the business layer to close all assignments...
            HelpDeskAddIn.Instance.HelpDeskModule.Service.CloseIncident(dbSession, incident, newWorkOrderStatus, dateCompleted, technician, workOrderNote);

            // Let the helper know this work order was updated...
            updatedWorkOrderIds.Add(incident.Id);
            // The open assignments are reported as updated because the service call closes them
            // with the incident.
            updatedWorkOrderIds.AddRange(OpenAssignmentIds);
        }

        private void ChangeWorkOrderStatus(DBSession dbSession, BrariVan.Core.BOM.HelpDesk.WorkOrder workOrder, BrariVan.Core.BOM.HelpDesk.WorkOrderStatus newWorkOrderStatus, Technician technician, BrariVan.Core.BOM.HelpDesk.WorkOrderNote workOrderNote, DateTime dateCompleted, BrariVan.Core.BOM.IdCollection updatedWorkOrderIds)
        {
            // Next assume there are no open assignments or the change requires no further action...
            bool NewStatusIsClosed = newWorkOrderStatus.SystemStatus.Equals(WorkOrderSystemStatus.Closed);
            // A completion date is passed only for a closed status; otherwise default(DateTime)
            // stands for no date.
            HelpDeskAddIn.Instance.HelpDeskModule.Service.ChangeWorkOrderStatus(dbSession, workOrder, technician, newWorkOrderStatus, workOrderNote, NewStatusIsClosed ? dateCompleted : default(DateTime));    // Leave as NULL or empty date...

            // Let the helper know this work order was updated...
            updatedWorkOrderIds.Add(workOrder.Id);
        }

        /// <summary>
        /// A null original status counts as open, so a new work order set straight to a closed
        /// status takes the close path.
        /// </summary>
        private static bool IsOpenWorkOrderIsBeingClosed(WorkOrderStatus newWorkOrderStatus, WorkOrderStatus originalWorkOrderStatus)
        {
            bool OriginalStateIsOpen = originalWorkOrderStatus == null
                || !originalWorkOrderStatus.SystemStatus.Equals(WorkOrderSystemStatus.Closed);

            bool NewStateIsClosed = newWorkOrderStatus.SystemStatus.Equals(WorkOrderSystemStatus.Closed);

            return (OriginalStateIsOpen && NewStateIsClosed);
        }

        /// <summary>
        /// Records a work order that failed to change its status, either as locked or with its error code.
        /// </summary>
        /// <param name="workOrder">Work Order which caused the exception. </param>
        /// <param name="ex">The exception that contains the reasons why the work orders failed. </param>
        /// <param name="lockedWorkOrderIds">The list of work orders that failed because they are locked. </param>
        /// <param name="workOrderStatusChangeErrorCodes">The error codes of the work orders that failed for other reasons. </param>
        private void HandleWorkOrderStatusChangeException(BrariVan.Core.BOM.HelpDesk.WorkOrder workOrder, WorkOrderStatusChangeException ex, IdCollection lockedWorkOrderIds, Dictionary<int, HelpDeskErrorCode> workOrderStatusChangeErrorCodes)
        {
            // Lock failures go to their own list; every other error code is kept per work order id
            // for the combined message.
            if (ex.ErrorCode.Equals(HelpDeskErrorCode.IncidentCouldNotBeLockedError) || ex.ErrorCode.Equals(HelpDeskErrorCode.AssignmentCouldNotBeLockedError))
            {
                lockedWorkOrderIds.Add(workOrder.Id);
            }
            else
            {
                workOrderStatusChangeErrorCodes.Add(workOrder.Id, (HelpDeskErrorCode)ex.ErrorCode);
            }
        }

        /// <summary>
        /// Notifies the user the a list of work orders failed when changing there status.  The reasons why they failed are included in the message.
        /// </summary>
        /// <param name="workOrderStatusChangeErrorCodes">The work orders which failed when changing there status, with the reasons why they failed. </param>
        public void NotifyUserOfChangeStatusErrors(Dictionary<int, HelpDeskErrorCode> workOrderStatusChangeErrorCodes)
        {
            // A null or empty dictionary shows no dialog.
            if (workOrderStatusChangeErrorCodes != null && workOrderStatusChangeErrorCodes.Count > 0)
            {
                // Get a collection of work order names render by HelpDeskCommon
                IEnumerable<string> workOrderNameList = GetWorkOrderNamesWithChangeStatusErrors(workOrderStatusChangeErrorCodes);

                StringBuilder workOrders = new StringBuilder();
                // The counter is checked before it is incremented, so six names are listed before
                // the more-items line; for eight failures, names one to six appear, then the
                // indicator.
                int listOfFiveReached = 0;
                foreach (string workOrderName in workOrderNameList)
                {
                    if (listOfFiveReached > 5)
                    {
                        workOrders.Append("  * ").AppendLine(HelpDeskCommon.MoreWorkOrdersIndicator);
                        break;
                    }
                    workOrders.Append("  * ").AppendLine(workOrderName);
                    listOfFiveReached += 1;
                }

                // Show work orders that failed when changing status...
                HelpDeskAddIn.Instance.ShowDialog(InvalidStatusChangeDialogMessageMetadataId, 
                                                  InvalidStatusChangeDialogCaptionMetadataId,
                                                  MessageBoxButtons.OK, MessageBoxIcon.Error, workOrders.ToString());
            }
        }

        /// <summary>
        /// Returns a list of work order names and error messages to be displayed to the end user.
        /// </summary>
        /// <param name="workOrderStatusChangeErrorCodes">The work orders that had an invalid status change, with the reasons why they failed. </param>
        /// <returns>A list of string containing a work order name and a short description message of the error that occurred. </returns>
        private IEnumerable<string> GetWorkOrderNamesWithChangeStatusErrors(Dictionary<int, HelpDeskErrorCode> workOrderStatusChangeErrorCodes)
        {
            // Incidents come first, each followed by its indented assignments, and assignments
            // whose incident did not fail come after them.
            List<string> workOrderNameList = new List<string>();

            if (workOrderStatusChangeErrorCodes == null || workOrderStatusChangeErrorCodes.Count == 0)
            {
                return workOrderNameList;
            }

            IdCollection workOrderIds = new IdCollection();
            workOrderIds.AddRange(workOrderStatusChangeErrorCodes.Keys);

            WorkOrderInfoCollection incidentWorkOrderInfos = new WorkOrderInfoCollection();
            List<int> assignmentWorkOrdersAdded = new List<int>();
            // The session is closed in finally even if loading the infos throws; the list built so
            // far is then lost with the exception.
            DBSession ds = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (ds = ds.Connect())
                {
                    // Get the work order infos for the list of work order ids...
                    incidentWorkOrderInfos = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderInfos(ds, workOrderIds);
                    
                    //Get a list of all the incidents and its assignment work orders...
                    foreach (WorkOrderInfo workorderInfo in incidentWorkOrderInfos)
                    {
                        if (workorderInfo is IncidentInfo)
                        {
                            // Get its error code and corresponding error message...
                            IncidentInfo incidentInfo = workorderInfo as IncidentInfo;
                            // The indexer throws KeyNotFoundException for an id missing from the
                            // dictionary, so every returned info must be a failed work order.
                            HelpDeskErrorCode parentIncidentErrorCode = workOrderStatusChangeErrorCodes[incidentInfo.Id];
                            string parentIncidentErrorMessage = GetWorkOrderNameAndErrorMessage(parentIncidentErrorCode, incidentInfo);
                            workOrderNameList.Add(parentIncidentErrorMessage);

                            // Get all its assignment work orders and their corresponding error codes...
                            AssignmentInfoCollection assignmentWorkOrders = HelpDeskAddIn.Instance.HelpDeskModule.Service.FindAllAssignmentInfos(ds, incidentInfo.Id);
                            foreach (AssignmentInfo assignmentInfo in assignmentWorkOrders)
                            {
                                // Assignments of a failed incident that have no error code of
                                // their own did not fail and are not listed.
                                HelpDeskErrorCode assignmentErrorCode;
                                if (!workOrderStatusChangeErrorCodes.TryGetValue(assignmentInfo.Id, out assignmentErrorCode))
                                {
                                    continue;
                                }
                                string assignmentErrorMessage = GetWorkOrderNameAndErrorMessage(assignmentErrorCode, assignmentInfo);
                                // If the error is for the Assignment then indent it to show this assignment is sub work order of incident
                                assignmentErrorMessage = assignmentErrorMessage.PadLeft(assignmentErrorMessage.Length + 4);
                                workOrderNameList.Add(assignmentErrorMessage);
                                // Remembered so the later pass does not list this assignment a
                                // second time.
                                assignmentWorkOrdersAdded.Add(assignmentInfo.Id);
                            }
                        }
                    }
                }
            }
            finally
            {
                ds.Close();
            }

            //Get the assignments that do not have a parent incident in the list...
            foreach (WorkOrderInfo workOrder in incidentWorkOrderInfos)
            {
                //if the workorder is an assignment...
                if (workOrder is AssignmentInfo)
                {
                    //handle the case where there are assignments with no incident...
                    if (!assignmentWorkOrdersAdded.Contains(workOrder.Id))
                    {
                        // Assignments whose incident is not in the list are listed flat, without
                        // indentation.
                        HelpDeskErrorCode workOrderErrorCode = workOrderStatusChangeErrorCodes[workOrder.Id];
                        string workOrderErrorMessage = GetWorkOrderNameAndErrorMessage(workOrderErrorCode, workOrder);
                        workOrderNameList.Add(workOrderErrorMessage);
                    }
                }
            }
            return workOrderNameList;
        }
        /// <summary>
        /// Each localized label is a format string; workOrderName fills {0} and, for the reopen
        /// error, the parent incident id fills {1}.
        /// </summary>
        private static string GetWorkOrderNameAndErrorMessage(HelpDeskErrorCode errorCode, WorkOrderInfo workOrderInfo)
        {
            string workOrderName = HelpDeskCommon.GetWorkOrderNameFromWorkOrderInfo(workOrderInfo);
            string workOrderErrorMessage;
            if (errorCode.Equals(HelpDeskErrorCode.AssignmentCouldNotBeReopenedError))
            {
                // The cast assumes this code is only recorded for assignments; an incident info
                // with it would throw InvalidCastException.
                int parentIncidentNumber = ((AssignmentInfo)workOrderInfo).ParentIncidentId;
                string AssignmentCouldNotBeReopenedError = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(AssignmentCouldNotBeReopenedErrorMetadataId);
                workOrderErrorMessage = string.Format(AssignmentCouldNotBeReopenedError, workOrderName, parentIncidentNumber);
            }
            else if (errorCode.Equals(HelpDeskErrorCode.InvalidClosedWorkOrderStatusError))
            {
                string InvalidClosedWorkOrderStatusError = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(InvalidClosedWorkOrderStatusErrorMetadataId);
                workOrderErrorMessage = string.Format(InvalidClosedWorkOrderStatusError, workOrderName);
            }
            else if (errorCode.Equals(HelpDeskErrorCode.InvalidOpenWorkOrderStatusError))
            {
                string InvalidOpenWorkOrderStatusError = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(InvalidOpenWorkOrderStatusErrorMetadataId);
                workOrderErrorMessage = string.Format(InvalidOpenWorkOrderStatusError, workOrderName);
            }
            else
            {
                string UnknownError = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(UnknownErrorMetadataId);
                workOrderErrorMessage = string.Format(UnknownError, workOrderName);
            }
            return workOrderErrorMessage;
        }
    }
}
