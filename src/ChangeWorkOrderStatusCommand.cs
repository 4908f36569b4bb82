using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Defines an Add In command that can be used to change the status (open, resolved, etc) of one or more work orders.
	/// </summary>
	[CommandHandler("ChangeWorkOrderStatus")]
	public sealed class ChangeWorkOrderStatusCommand : WorkOrderCommand
	{
        private const int ChangeStatusWaitDialogTitleMetadataId = 1866;
        private const int ChangeStatusWaitDialogMessageMetadataId = 1867;

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.ChangeWorkOrderStatus; }
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ChangeWorkOrderStatusCommand class.
        /// </summary>
        /// <param name="module">The ApplicationModule that the command belongs to.</param>
        public ChangeWorkOrderStatusCommand(ApplicationModule module) : base(module) {}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a copy of this command.
		/// </summary>
		/// <returns>A copy of this command.</returns>
		public override object Clone()
		{
            ChangeWorkOrderStatusCommand clone = new ChangeWorkOrderStatusCommand(Module);
            CloneProperties(clone);
            return clone;
		}

		#endregion

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
        }

        #region Properties

        /// <summary>
        /// Gets a value that indicates whether the command's enabling prerequisites met.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool result = false;

                if (SelectedWorkOrdersCount > 1)
                {   // There are multiple work order selected.
                    result = true;
                }
                else if (SelectedWorkOrdersCount == 1 && CanModifySelectedWorkOrder == true)
                {   // There is only one work order selected and it can be modified.
                    result = true;
                }

                return result;
            }
        }

        #endregion


        /// <summary>
        /// Executes the command without verfying execution prerequisites.
        /// <para>This method is called by the Execute method after it has verified that executions prerequisites are met.</para>
        /// </summary>
        /// <param name="sender">The source of the command execution (command manager or window).</param>
        /// <param name="args">An instance of the CommandExecutionEventArgs class that contains information about the command execution.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Cancels before any authorization or editor check when nothing is selected.
            if (SelectedWorkOrderIds.Count == 0)
            {   // There are no selected work orders. Cancel the command.
                args.Cancel = true;
                return;
            }
            IdCollection workOrderIds = SelectedWorkOrderIds;
            using (WaitCursor waitCursor = new WaitCursor())
            {
                // Drops work orders the user may not modify; the list is changed in place through
                // the reference.
                EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref workOrderIds, 1719, 1718, true, false);

                bool workOrderEditorsClosed = HelpDeskCommon.AreSelectedWorkOrderEditorsClosed(workOrderIds, 1723, 1722);
                
                if (workOrderIds.Count > 0)
                {   // The user is authorized to modify at least one of the selected work orders and has appropriate prerequisites.
                    if (workOrderEditorsClosed == true)
                    {   // None of the selected work orders is opened in an editor.
                        DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                        // A placeholder note in the current user's name that the dialog edits; the
                        // note that is used is rebuilt from the dialog's proxy.
                        WorkOrderNote dummyNote = new WorkOrderNote(TDE.Session.PrincipalName);
                        ChangeWorkOrderStatusDialog changeWorkOrderStatusDialog = new ChangeWorkOrderStatusDialog(dummyNote, dbSession);

                        DialogResult result = changeWorkOrderStatusDialog.ShowDialog();
                        try
                        {
                            if (result == DialogResult.OK)
                            {   // The user has specified base work order status/notes.
                                WorkOrderStatus workOrderStatus = changeWorkOrderStatusDialog.WorkOrderStatus;
                                WorkOrderNote workOrderNote = WorkOrderNoteProxy.WorkOrderNoteFromProxy(changeWorkOrderStatusDialog.WorkOrderNoteProxy);
                                DateTime dateCompleted = changeWorkOrderStatusDialog.DateCompleted;

                                // Show a wait dialog while each work order is being updated to the new status.
                                ChangeWorkOrderStatusWaitDialog waitDialog = new ChangeWorkOrderStatusWaitDialog(TDE.ActiveExplorer.CommandBars.ParentForm,
                                    new ChangeStatusOfWorkOrdersDelegate(ChangeStatusOfSelectedWorkOrders),
                                    ChangeStatusWaitDialogTitleMetadataId,
                                    ChangeStatusWaitDialogMessageMetadataId,
                                    workOrderIds,
                                    dbSession,
                                    workOrderStatus,
                                    workOrderNote,
                                    dateCompleted
                                    );
                            }
                        }
                        finally
                        {
                            // Runs whether or not the user confirmed, so the dialog is disposed only
                            // after its WorkOrderStatus, proxy and DateCompleted were read, and the
                            // session opened above is always closed.
                            changeWorkOrderStatusDialog.Dispose();
                            dbSession.Close();
                        }
                    }   // End if (workOrderEditorsClosed == true)
                }   // End if (workOrderIds.Count > 0)
            }   // End using (WaitCursor waitCursor = new WaitCursor())
        }

        /// <summary>
        /// Changes each locked work order to the new status, records failures by id, then reports
        /// errors and lock conflicts and raises an update event only for the work orders that
        /// changed.
        /// </summary>
        private void ChangeStatusOfSelectedWorkOrders(IdCollection selectedWorkOrderIds, DBSession dbSession, WorkOrderStatus newWorkOrderStatus, WorkOrderNote workOrderNote, DateTime dateCompleted)
        {
            IdCollection idsOfWorkOrdersNotUpdated = new IdCollection();

            Dictionary<int, HelpDeskErrorCode> workOrderIdsHelpDeskErrorCodes = new Dictionary<int, HelpDeskErrorCode>();

            IdCollection idsOfModifiedWorkOrders = new IdCollection();

            ChangeWorkOrderStatusHelper worker = new ChangeWorkOrderStatusHelper();
            
            using (dbSession = dbSession.Connect())
            {
                int clientIdentifier = TDE.Session.ClientIdentifier;
                // The current user's technician record is looked up once and passed to every
                // status change.
                Technician technician = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnician(dbSession, clientIdentifier);

                foreach (int workOrderId in selectedWorkOrderIds)
                {
                    WorkOrder workOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(dbSession, workOrderId, true);

                    if (workOrder.WasLocked == true)
                    {   // The work order can be modified.
                        WorkOrderStatus previousWorkOrderStatus = workOrder.Status;
                        try
                        {
                            // The helper fills the not-updated, error-code and modified
                            // collections itself.
                            worker.ChangeStatusOfWorkOrder(dbSession, workOrder, previousWorkOrderStatus, newWorkOrderStatus, technician, workOrderNote, dateCompleted, idsOfWorkOrdersNotUpdated, workOrderIdsHelpDeskErrorCodes, idsOfModifiedWorkOrders, false);
                        }
                        finally
                        {
                            // Runs in finally so that a work order locked here is persisted and
                            // unlocked even if the status change throws.
                            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrder(dbSession, workOrder);
                            HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder(dbSession, workOrder);
                        }
                    }
                    else
                    {  // The work order existing in the database is locked by another user. Do not update it.
                        idsOfWorkOrdersNotUpdated.Add(workOrder.Id);
                    }
                    // Saved after each work order, so the ones already processed stay committed if
                    // a later one fails.
                    dbSession.SaveChanges();
                }
            }

            worker.NotifyUserOfChangeStatusErrors(workOrderIdsHelpDeskErrorCodes);

            HelpDeskCommon.NotifyUserOfWorkOrdersLockedByOtherUsers(idsOfWorkOrdersNotUpdated, 4949);

            // Only the work orders the helper marked as modified are raised, unlike the full
            // selection used when assigning a technician.
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdated(this, idsOfModifiedWorkOrders);
        }

	}   // End class ChangeWorkOrderStatusCommand
}
