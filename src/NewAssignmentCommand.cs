/*
 * Creates a new assignment under one selected incident, or an unsaved assignment template for it
 * when CreateTemplate is set, and opens the result in a work order window. The command is enabled
 * only when exactly one selected work order can be modified and IsOpenIncident holds.
 * Authorization needs the add-work-order operation, then the tiered-work-orders license.
 * ExecuteCore narrows the selection through the base modify check and retrieves the incident,
 * stopping if it reports WasLocked as false. It then builds the template or a persisted
 * assignment, releases the incident unless this user already held its lock, and activates the new
 * entity.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("NewAssignment")]
    public sealed class NewAssignmentCommand : WorkOrderCommand
    {
        /// <summary>
        /// Column names read from the selected grid row in IsOpenIncident; they must match the
        /// grid's data columns.
        /// </summary>
        private const string WorkOrderTypeIdColumnName = "WorkOrderTypeId";
        private const string WorkOrderSystemStatusIdColumnName = "WorkOrderSystemStatusId";

        /// <summary>
        /// Backing field for CreateTemplate. ExecuteCore uses it to choose between an unsaved
        /// AssignmentTemplate and an assignment persisted at once.
        /// </summary>
        private bool _createTemplate;

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewWorkOrder; }
        }

        public bool CreateTemplate
        {
            get { return _createTemplate; }
            set { _createTemplate = value; }
        }

        public NewAssignmentCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {}

        /// <summary>
        /// Check whether current user has the WorkOrder-Add operation for the command.
        /// </summary>
        protected override void AuthorizeCommand()
        {
           ValidateExecutionAuthorization(HelpDeskSecurableOperations.AddWorkOrder);
           // The license is checked only after the operation check passes, so a user without the
           // operation is never tested for the license.
           if(IsAuthorized)
               ValidateLicense(LicenseItemName.TieredWorkOrders);
        }


        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool enablePrerequisiteMet = false;

                // A null or empty selection leaves the command disabled.
                if (SelectedWorkOrderIds != null && SelectedWorkOrderIds.Count > 0)
                {
                    // A non-empty selection is not enough: exactly one work order must be
                    // selected, it must be modifiable and IsOpenIncident must hold.
                    if (SelectedWorkOrdersCount == 1 && CanModifySelectedWorkOrder && IsOpenIncident)
                    {
                        enablePrerequisiteMet = true;
                    }
                }

                return enablePrerequisiteMet;
            }
        }

        /// <summary>
        /// Decides from the editor window when there is one, otherwise from a single selected grid
        /// row. The defaults are incident, open and not a template, so when neither source applies
        /// the result is true.
        /// </summary>
        public bool IsOpenIncident
        {
            get
            {
                bool isIncident = true;
                bool isOpenStatus = true;
                bool isTemplate = false;

                if (ApplicationWindow is IEditor)
                {
                    WorkOrderDetailWindow workOrderDetailWindow = (WorkOrderDetailWindow)ApplicationWindow;
                    isIncident = workOrderDetailWindow.WorkOrder is Incident;
                    isTemplate = workOrderDetailWindow.WorkOrder is IncidentTemplate;

                    // A work order with no status counts as open; only a system status equal to
                    // Closed makes it not open.
                    isOpenStatus = workOrderDetailWindow.WorkOrder.Status == null ||
                        !workOrderDetailWindow.WorkOrder.Status.SystemStatus.Equals(WorkOrderSystemStatus.Closed);
                }
                else if (WorkOrderGrid != null && WorkOrderGrid.SelectedDataRowCount == 1)
                {
                    BrariVanDataRow dr = WorkOrderGrid.SelectedDataRow;

                    // The type id is cast without a null check. The row counts as an incident only
                    // when the id equals UiConstants.IncidentWorkOrderTypeId.
                    int workOrderTypeId = (int) dr[WorkOrderTypeIdColumnName];
                    isIncident = workOrderTypeId == UiConstants.IncidentWorkOrderTypeId;

                    // A null status column leaves isOpenStatus at true, so a row without a status
                    // is treated as open.
                    if (!dr.IsNull(WorkOrderSystemStatusIdColumnName))
                    {
                        int workOrderSystemStatusId = (int)dr[WorkOrderSystemStatusIdColumnName];

                        // create instance so we can access Equals override method.
                        WorkOrderSystemStatus examineValue = (WorkOrderSystemStatus)
                            Enum.ToObject(typeof(WorkOrderSystemStatus), workOrderSystemStatusId);

                        // Enum.ToObject accepts any int without checking that it is a defined
                        // member; only equality with Closed matters here.
                        isOpenStatus = !examineValue.Equals(WorkOrderSystemStatus.Closed);
                    }
                }

                // always return true if we are editing a template.
                if (isTemplate)
                {
                    // isTemplate is set only on the editor path, so a template selected in the
                    // grid is judged by its incident type and status instead.
                    return true;
                }

                // return whether we have an incident in an open state.
                if (isIncident)
                {
                    return isOpenStatus;
                }

                // A work order that is neither an incident nor a template disables the command.
                return false;
            }
        }

        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            using (WaitCursor wc = new WaitCursor())
            {
                Stopwatch stopwatch = new Stopwatch();

                IdCollection ids = SelectedWorkOrderIds;

                // The base check may remove ids from the collection passed by ref. When none
                // remain, the else branch below cancels the command.
                EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref ids,
                    1719,
                    1718,
                    true, false);

                if (ids.Count > 0)
                {
                    // Only the first selected id is used; enabling already limits the selection to
                    // one.
                    int workOrderId = SelectedWorkOrderIds[0];
                    WorkOrder incident =
                        HelpDeskAddIn.Instance.HelpDeskModule.RetrieveWorkOrder(workOrderId, true);

                    // notify and exit if incident is locked.
                    if (!incident.WasLocked)
                    {
                        // Returns without setting args.Cancel, unlike the empty-selection branch.
                        HelpDeskCommon.NotifyUserOfWorkOrderLockedByOtherUsers(workOrderId);
                        return;
                    }

                    // create new assignment.
                    WorkOrder workOrder;

                    // A template only records its parent incident and is not saved here, so the
                    // incident is unlocked at once on this path.
                    if (_createTemplate)
                    {
                        AssignmentTemplate template = new AssignmentTemplate();
                        template.ParentIncidentId = workOrderId;
                        workOrder = template;

                        // Unlocks only when the lock was not already held by this user before this
                        // retrieval, so a lock the user held earlier is left in place.
                        if (!incident.WasAlreadyLockedBySelf)
                        {
                            HelpDeskAddIn.Instance.HelpDeskModule.Unlock(incident);
                        }
                    }
                    else
                    {
                        // Enabling requires an incident, so the as-cast is expected to yield an
                        // Incident.
                        workOrder =
                            HelpDeskAddIn.Instance.HelpDeskModule.Service.BuildAssignment(incident as Incident);

                        // persist assignment, because we will need to access workOrderNumber to create queues.
                        workOrder = HelpDeskCommon.CreateNewWorkOrder(workOrder);

                        // unlock incident -- we have finished changing it.
                        if (!incident.WasAlreadyLockedBySelf)
                        {
                            HelpDeskAddIn.Instance.HelpDeskModule.Unlock(incident);
                        }
                    }

                    // create assignment window.
                    WorkOrderEntity we = new WorkOrderEntity(workOrder, EditableObjectChangeType.Adding);

                    // Activates the entity, which was created in Adding mode, so the new
                    // assignment or template is shown.
                    we.Activate();

                    // The measured time covers the authorization check, retrieval, building and
                    // activation. It is logged and shown in the status bar only when timing
                    // logging is enabled.
                    stopwatch.Stop();

                    if (Log.IsTimingLoggingEnabled)
                    {
                        string msg = string.Format("New assignment created");
                        Log.Timing(stopwatch, msg);
                        TDE.ShowStatus(msg + " in " + stopwatch.ElapsedSeconds() + " secs.");
                    }
                }
                else
                {
                    // Marks the command as cancelled when the modify check left no ids.
                    args.Cancel = true;
                }
            }
        }

        #region ICloneable interface implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override object Clone()
        {
            WorkOrderCommand clone =
                new NewAssignmentCommand(Module);

            // The clone is a fresh instance over the same Module, with its properties filled by
            // CloneProperties.
            CloneProperties(clone);

            return clone;
        }

        #endregion ICloneable interface implementation

    }
}
