/*
 * Moves the selected work orders under an incident the user picks from a search dialog. Selected
 * incidents are converted into assignments, and selected assignments are given the new parent.
 * ExecuteCore runs a fixed sequence: it validates and trims the selection, shows the incident
 * search, and rejects the pick if it is one of the selected items, cannot be modified, or is a
 * closed incident receiving open work orders. It then locks, updates and saves each work order in
 * one database session, and every failed step leaves args.Cancel set. The two id collections carry
 * state from the save step to the follow-up steps: ids that could not be locked are reported to
 * the user, and updated ids are broadcast and possibly opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Registered under the "AssignToIncident" command name; AuthorizeCommand requires
    /// modify-work-order rights and the tiered work orders license.
    /// </summary>
    [CommandHandler("AssignToIncident")]
    public sealed class AssignToIncidentCommand : WorkOrderCommand
    {
        /// <summary>
        /// Grid column that IsIncident reads to tell incidents from assignments among the selected
        /// rows.
        /// </summary>
        const string WorkOrderTypeIdColumnName = "WorkOrderTypeId";
        /// <summary>
        /// Metadata ids passed to HelpDeskAddIn.ShowDialog as title and message pairs for each
        /// rejection dialog below.
        /// </summary>
        const int IncidentHasChildrenDialogTitleMetadataId = 1908;
        const int IncidentHasChildrenDialogMessageMetadataId = 1909;
        const int CannotAssignIncidentToItselfDialogTitleId = 1915;
        const int CannotAssignIncidentToItselfDialogMessageId = 1916;
        const int InsufficientRightsToModifyParentIncidentDialogTitleId = 1966;
        const int InsufficientRightsToModifyParentIncidentDialogMessageId = 1967;
        const int CannotAssignOpenWorkOrderToClosedIncidentDialogTitleId = 1982;
        const int CannotAssignOpenWorkOrderToClosedIncidentDialogMessageId = 1983;
        /// <summary>
        /// Filled by AssignWorkOrderToIncident with ids whose lock could not be taken; cleared at
        /// the start of each assignment run and reported afterwards.
        /// </summary>
        IdCollection _lockedWorkOrderIds = new IdCollection();
        /// <summary>
        /// Ids actually converted or re-parented in the last run; NotifyAddInOfUpdatedWorkOrders
        /// appends the parent incident id, and OpenAssignmentIfOnlyOneWasAssignedToIncident relies
        /// on that.
        /// </summary>
        IdCollection _updatedWorkOrderIds = new IdCollection();

        public AssignToIncidentCommand(ApplicationModule module) : base(module)
        {
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.AssignToIncident; }
        }

        protected override void AuthorizeCommand()
        {
            // The license check runs only once modify rights are confirmed.
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
            if (IsAuthorized)
            {
                ValidateLicense(LicenseItemName.TieredWorkOrders);
            }
        }

        #region AreCommandPrerequisitesMet

        /// <summary>
        /// Several selected rows enable the command without checking rights here, a single
        /// selection also requires CanModifySelectedWorkOrder, and zero selected rows leave it
        /// disabled.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool enablingPrerequisiteMet = false;
                if (SelectedWorkOrdersCount > 1)
                {
                    enablingPrerequisiteMet = true;
                }
                else if (SelectedWorkOrdersCount == 1 && CanModifySelectedWorkOrder)
                {
                    enablingPrerequisiteMet = true;
                }
                return enablingPrerequisiteMet;
            }
        }

        #endregion

        /// <summary>
        /// Every early exit sets args.Cancel. The steps after AssignWorkOrdersToIncident read the
        /// instance fields it fills. NotifyAddInOfUpdatedWorkOrders must run before
        /// OpenAssignmentIfOnlyOneWasAssignedToIncident because it appends the parent id that the
        /// later count check expects.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Held in a local so validation can narrow it by ref; the narrowed collection is what
            // every later step uses.
            IdCollection selectedWorkOrderIds = this.SelectedWorkOrderIds;
            using (new WaitCursor())
            {
                // May drop ids the user cannot modify; returns false if a selected incident
                // already has children, nothing modifiable remains, or open editors block the
                // change.
                bool areSelectedWorkOrdersValid = this.AreSelectedWorkOrdersValid(ref selectedWorkOrderIds);
                if (areSelectedWorkOrdersValid)
                {
                    // Null when the dialog is cancelled or the pick is not an Incident; both
                    // cancel the command.
                    Incident parentIncident = GetParentIncidentViaSeachDialog();
                    if (parentIncident != null)
                    {
                        bool validParentIncient = this.IsValidParentIncident(selectedWorkOrderIds, parentIncident);
                        if (!validParentIncient)
                        {
                            args.Cancel = true;
                            return;
                        }
                        // Checked after IsValidParentIncident, so a self-assignment is reported
                        // before the closed-incident rule.
                        if (isAssigningOpenWorkOrdersToAClosedIncident(selectedWorkOrderIds, parentIncident))
                        {
                            args.Cancel = true;
                            return;
                        }
                        AssignWorkOrdersToIncident(selectedWorkOrderIds, parentIncident);
                        NotifyUserOfWorkOrdersLockedByOtherUsers();
                        NotifyAddInOfUpdatedWorkOrders(parentIncident);
                        OpenAssignmentIfOnlyOneWasAssignedToIncident();
                    }
                    else
                    {
                        args.Cancel = true;
                    }
                }
                else
                {
                    args.Cancel = true;
                }
            } //usingWaitCursor
        }

        public override object Clone()
        {
            // Builds a new command for the same module and lets the base CloneProperties copy its
            // state onto it.
            var commandClone = new AssignToIncidentCommand(this.Module);
            this.CloneProperties(commandClone);
            return commandClone;
        }
        /// <summary>
        /// Steps run in order. An incident that already has child assignments rejects the whole
        /// selection at once. Otherwise ids are filtered by the user's own rights, then by rights
        /// on their current parent incidents, and the open-editor check runs on what remains.
        /// Example: selecting three assignments where one belongs to a parent the user cannot
        /// modify leaves two ids, and only those two reach the editor check.
        /// </summary>
        private bool AreSelectedWorkOrdersValid(ref IdCollection selectedWorkOrderIds)
        {
            bool selectedWorkOrdersValid = true;
            if (SelectedIncidentsHaveChildAssignments())
            {
                selectedWorkOrdersValid = false;
            }


            else
            {
                // Ensure that user is authorized to modify or delete workorders
                EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref selectedWorkOrderIds, 1719, 1718, true, false);
                // Runs after the per-item check so only ids that survived it are looked up for
                // their parents.
                EnsureParentWorkOrdersHaveModifyPermission(ref selectedWorkOrderIds);
                // Empty after both filters means nothing is left to assign.
                if (selectedWorkOrderIds.Count == 0)
                {
                    selectedWorkOrdersValid = false;
                }
                else
                {
                    // Returns false when editors for these work orders are still open; the two
                    // numbers are passed as that dialog's ids.
                    bool selectedWorkOrdersClosed = HelpDeskCommon.AreSelectedWorkOrderEditorsClosed(selectedWorkOrderIds,
                        1723, 1722);
                    if (!selectedWorkOrdersClosed)
                    {
                        selectedWorkOrdersValid = false;
                    }
                }
            }


            return selectedWorkOrdersValid;
        }
        /// <summary>
        /// Removes from the selection every assignment whose parent incident the user cannot
        /// modify, and lists each such incident with its affected children in one warning dialog.
        /// Assignments are grouped by parent first, so a denied parent removes all its children in
        /// one pass.
        /// </summary>
        private void EnsureParentWorkOrdersHaveModifyPermission(ref IdCollection selectedWorkOrderIds)
        {
            // Avoids opening a database session when earlier filtering already emptied the
            // selection.
            if (selectedWorkOrderIds.Count == 0)
            {
                return;
            }
            Dictionary<int, WorkOrderInfoCollection> incidents = GetAssignmentParentIncidents(selectedWorkOrderIds);
            // No entries means the service returned no assignments for these ids, so there are no
            // parents to check.
            if (incidents.Count > 0)
            {
                IdCollection incidentIds = new IdCollection();
                // Permissions are requested for the parent incidents, not for the selected work
                // orders.
                incidentIds.AddRange(incidents.Keys);
                StringBuilder errorMessage = new StringBuilder();
                bool foundError = false;
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (DBSession dbConnectedSession = dbSession.Connect())
                    {
                        WorkOrderPermissionCollection workOrderPermission = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermissions(dbSession, incidentIds);
                        foreach (WorkOrderPermission permission in workOrderPermission)
                        {
                            if (!permission.CanBeModified)
                            {
                                foundError = true;
                                int incidentId = permission.Id;
                                string incidentDescription = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(1379) + " #" + incidentId;
                                errorMessage.Append("  * ").AppendLine(incidentDescription);
                                // The permission id is the incident id, so it indexes straight
                                // into the grouping built by GetAssignmentParentIncidents.
                                WorkOrderInfoCollection childAssignments = incidents[incidentId];
                                foreach (AssignmentInfo assignmentInfo in childAssignments)
                                {
                                    selectedWorkOrderIds.Remove(assignmentInfo.Id);
                                    string info = HelpDeskCommon.GetWorkOrderNameFromWorkOrderInfo(assignmentInfo);
                                    // Indents each child line four spaces past its incident line;
                                    // e.g. a 10-character name becomes 14 characters.
                                    info = info.PadLeft(info.Length + 4);
                                    errorMessage.Append("  * ").AppendLine(info);
                                }
                            }
                        }
                        if (foundError)
                        {
                            // One dialog for all denied parents, with the built list passed as the
                            // last argument.
                            this.HelpDeskAddIn.ShowDialog(InsufficientRightsToModifyParentIncidentDialogMessageId, InsufficientRightsToModifyParentIncidentDialogTitleId, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, errorMessage.ToString());
                        }
                    }
                }
                finally
                {
                    // Closing in finally keeps the session from staying open when the service call
                    // or dialog throws.
                    if (dbSession != null)
                    {
                        dbSession.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Groups the assignments among the given ids by ParentIncidentId; selected incidents are
        /// skipped because they are not AssignmentInfo. Example: assignments 5 and 6 under incident
        /// 2 and assignment 7 under incident 3 give {2: [5, 6], 3: [7]}.
        /// </summary>
        private Dictionary<int, WorkOrderInfoCollection> GetAssignmentParentIncidents(IdCollection selectedWorkOrderIds)
        {
            Dictionary<int, WorkOrderInfoCollection> parentIncidents = new Dictionary<int, WorkOrderInfoCollection>();
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (DBSession dbConnectedSession = dbSession.Connect())
                {
                    WorkOrderInfoCollection workOrders = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderInfos(dbSession, selectedWorkOrderIds);
                    foreach (WorkOrderInfo workOrder in workOrders)
                    {
                        AssignmentInfo assignment = workOrder as AssignmentInfo;
                        if (assignment != null)
                        {
                            WorkOrderInfoCollection childAssignments = null;
                            // The first assignment seen for a parent creates its list; later ones
                            // append to it.
                            if (!parentIncidents.TryGetValue(assignment.ParentIncidentId, out childAssignments))
                            {
                                childAssignments = new WorkOrderInfoCollection();
                                parentIncidents.Add(assignment.ParentIncidentId, childAssignments);
                            }
                            childAssignments.Add(assignment);
                        }
                    }
                }
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
            return parentIncidents;
        }
        /// <summary>
        /// Reads the selection property directly, not the filtered copy, and uses grid data via
        /// IsIncident to skip assignments before querying counts. Stops at the first incident with
        /// at least one assignment.
        /// </summary>
        private bool SelectedIncidentsHaveChildAssignments()
        {
            bool hasChildren = false;
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (DBSession dbConnectedSession = dbSession.Connect())
                {
                    foreach (int workOrderId in SelectedWorkOrderIds)
                    {
                        if (IsIncident(workOrderId))
                        {
                            int childCount = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentsCount(dbSession, workOrderId);
                            if (childCount > 0)
                            {
                                hasChildren = true;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
            // The dialog is shown after the finally block, so the session is closed before the
            // user is prompted.
            if (hasChildren)
            {
                this.HelpDeskAddIn.ShowDialog(IncidentHasChildrenDialogMessageMetadataId,
                    IncidentHasChildrenDialogTitleMetadataId, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            return hasChildren;
        }

        private static Incident GetParentIncidentViaSeachDialog()
        {
            // The dialog searches incidents only, with no new-entity button and with key fields
            // visible.
            EntitySearchDialog searchDialog = new EntitySearchDialog();
            searchDialog.EntitySearchItem = HelpDeskSearchItems.IncidentSearchItem;
            searchDialog.AddOnTheFlySecurableOperation = null;
            searchDialog.ShowNewButton(false);
            searchDialog.ShowDescriptionLabel(false);
            searchDialog.HideKeyFields = false;
            DialogResult dialogResult = searchDialog.ShowDialog();
            searchDialog.Dispose();

            Incident parentIncident = null;
            // Any result other than OK, such as Cancel, yields null, which ExecuteCore treats as a
            // cancel.
            if (dialogResult == DialogResult.OK)
            {
                parentIncident = searchDialog.SelectedEntity as Incident;
            }
            return parentIncident;
        }

        /// <summary>
        /// Rejects the pick when it is itself among the selected ids. Otherwise runs the same
        /// rights check used on the selection against a one-item collection holding the parent; if
        /// that check removes it, the parent is invalid.
        /// </summary>
        private bool IsValidParentIncident(IdCollection selectedWorkOrderIds, Incident parentIncident)
        {
            bool isValidParentIncident = true;
            if (selectedWorkOrderIds.Contains(parentIncident.Id))
            {
                this.HelpDeskAddIn.ShowDialog(CannotAssignIncidentToItselfDialogMessageId,
                    CannotAssignIncidentToItselfDialogTitleId,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                isValidParentIncident = false;
            }
            // Skipped after a self-assignment so the user sees only one dialog.
            if (isValidParentIncident)
            {
                IdCollection ids = new IdCollection();
                ids.Add(parentIncident.Id);
                EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref ids, 1719, 1718, true, false);
                if (ids.Count == 0)
                {
                    isValidParentIncident = false;
                }
            }

            return isValidParentIncident;
        }
        /// <summary>
        /// Only a closed parent triggers a database read; for an open parent the method returns
        /// false without querying. A closed parent is rejected if any selected work order is not
        /// closed, and the loop stops at the first one found.
        /// </summary>
        private bool isAssigningOpenWorkOrdersToAClosedIncident(IdCollection selectedWorkOrderIds, Incident parentIncident)
        {
            bool closedIncidentOpenWorkOrderFound = false;
            bool incidentClosed = parentIncident.Status.SystemStatus.Equals(WorkOrderSystemStatus.Closed);
            if (incidentClosed)
            {
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (DBSession dbConnectedSession = dbSession = dbSession.Connect())
                    {
                        WorkOrderInfoCollection selectedWorkOrders =
                            HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderInfos(dbSession, selectedWorkOrderIds);
                        foreach (WorkOrderInfo wo in selectedWorkOrders)
                        {
                            // Any system status other than Closed counts as open.
                            bool isOpen = !(wo.Status.SystemStatus.Equals(WorkOrderSystemStatus.Closed));
                            if (isOpen)
                            {
                                closedIncidentOpenWorkOrderFound = true;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
            if (closedIncidentOpenWorkOrderFound)
            {
                this.HelpDeskAddIn.ShowDialog(CannotAssignOpenWorkOrderToClosedIncidentDialogMessageId,
                    CannotAssignOpenWorkOrderToClosedIncidentDialogTitleId,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            return closedIncidentOpenWorkOrderFound;
        }
        /// <summary>
        /// Clears both id collections so their contents describe only this run, then processes
        /// every id in one session and saves once at the end.
        /// </summary>
        private void AssignWorkOrdersToIncident(IdCollection selectedWorkOrderIds, Incident parentIncident)
        {
            if (parentIncident == null)
            {
                return;
            }
            //Assign workorders to incident
            _lockedWorkOrderIds.Clear();
            _updatedWorkOrderIds.Clear();
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (DBSession dbConnectedSession = dbSession = dbSession.Connect())
                {
                    foreach (var workOrderId in selectedWorkOrderIds)
                    {
                        AssignWorkOrderToIncident(parentIncident, dbSession, workOrderId);
                    }
                    // One save for all ids after the loop; a throw inside the loop skips it, while
                    // the finally still closes the session.
                    dbSession.SaveChanges();
                }
            }
            finally
            {
                dbSession.Close();
            }
        }
        /// <summary>
        /// Fetches the work order with the locking flag set; when the lock was not obtained, the id
        /// is recorded and nothing changes. An incident is converted by the service into an
        /// assignment under the parent, and an assignment just gets its ParentIncidentId replaced.
        /// Both paths stamp last-modified values and record the id.
        /// </summary>
        private void AssignWorkOrderToIncident(Incident parentIncident, DBSession dbSession, int workOrderId)
        {
            var workOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(dbSession, workOrderId, true);
            if (workOrder.WasLocked)
            {
                try
                {
                    if (workOrder is Incident)
                    {
                        Assignment assignment = HelpDeskAddIn.Instance.HelpDeskModule.Service.ConvertIncidentToAssignment(dbSession, (Incident)workOrder, parentIncident);
                        HelpDeskCommon.SetWorkOrderLastModifiedValues(dbSession, assignment);
                        _updatedWorkOrderIds.Add(assignment.Id);
                    }
                    else
                    {
                        Assignment assignment = workOrder as Assignment;
                        assignment.ParentIncidentId = parentIncident.Id;
                        HelpDeskCommon.SetWorkOrderLastModifiedValues(dbSession, assignment);
                        _updatedWorkOrderIds.Add(assignment.Id);
                    }
                }
                finally
                {
                    // Releases only locks this call acquired; a lock the user already held before
                    // the command stays in place.
                    if (!workOrder.WasAlreadyLockedBySelf)
                    {
                        HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder(dbSession, workOrder);
                    }
                }
            }
            else
            {
                _lockedWorkOrderIds.Add(workOrderId);
            }
        }
        private void NotifyUserOfWorkOrdersLockedByOtherUsers()
        {
            // Passes the collected lock failures with message id 4950; it runs after the save, so
            // the list is complete.
            HelpDeskCommon.NotifyUserOfWorkOrdersLockedByOtherUsers(_lockedWorkOrderIds,
                4950);
        }
        private void NotifyAddInOfUpdatedWorkOrders(Incident parentIncident)
        {
            // When nothing changed, no event fires; otherwise the parent id is appended so
            // listeners also refresh the incident that gained children.
            if (_updatedWorkOrderIds.Count > 0)
            {
                _updatedWorkOrderIds.Add(parentIncident.Id);
                HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdated(this, _updatedWorkOrderIds);
            }
        }
        private void OpenAssignmentIfOnlyOneWasAssignedToIncident()
        {
            // Because the parent id was added earlier, the count here is 2 when exactly one work
            // order changed, and that work order is the first entry.
            if (_updatedWorkOrderIds.Count == 2)
            {
                using (new WaitCursor())
                {
                    try
                    {
                        // Index 0 is the single updated work order, since the parent id was
                        // appended after it.
                        HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder(_updatedWorkOrderIds[0]);
                    }
                    catch (System.Exception e)
                    {
                        // Wraps any opening failure with the OpenWorkOrder error code rather than
                        // this command's own code.
                        throw new ApplicationErrorException(e, HelpDeskModuleErrorCode.OpenWorkOrder);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the id's row in the grid's active view by the WOID column and compares its type id
        /// to the incident type constant, so the id must be a row in that grid.
        /// </summary>
        private bool IsIncident(int workOrderId)
        {
            int rowHandle = WorkOrderGrid.ActiveView.GetRowHandleByValue("WOID", workOrderId);
            int workOrderType = (int)WorkOrderGrid.GetRowCellValue(rowHandle, AssignToIncidentCommand.WorkOrderTypeIdColumnName);
            bool isIncident = (workOrderType == UiConstants.IncidentWorkOrderTypeId);
            return isIncident;
        }
        /// <summary>
        /// Anything not of the incident type counts as an assignment.
        /// </summary>
        private bool IsAssignment(int workOrderId)
        {
            return !IsIncident(workOrderId);
        }
    }
}
