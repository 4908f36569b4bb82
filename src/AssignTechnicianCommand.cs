using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Defines an Add In command that can be used to assign a technician to one or more work orders.
    /// </summary>
    [CommandHandler("AssignTechnician")]
    public sealed class AssignTechnicianCommand : WorkOrderCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.AssignTechnician; }
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AssignTechnicianCommand class.
        /// </summary>
        /// <param name="module">The ApplicationModule that the command belongs to.</param>
        public AssignTechnicianCommand(ApplicationModule module) : base(module) {}

        #endregion

        #region Methods

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value that indicates whether the command's enabling prerequisites met.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // More than one selected work order always enables the command, because each one
                // is checked again when it runs; a single one must be modifiable now.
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

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The list is passed by reference below and may shrink to the work orders the user is
            // allowed to modify.
            IdCollection workOrderIds = SelectedWorkOrderIds;

            if (workOrderIds.Count == 0)
            {   // There are no selected work orders. Cancel the command.
                args.Cancel = true;
                return;
            }

            using (WaitCursor waitCursor = new WaitCursor())
            {
                // Drops work orders the user may not modify and tells the user about them; the
                // count check below covers the case where nothing is left.
                EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref workOrderIds, 1719, 1718, true, false);

                // Evaluated before the count check, so the user is told about open editors even
                // when the list has been filtered.
                bool workOrderEditorsClosed = HelpDeskCommon.AreSelectedWorkOrderEditorsClosed(workOrderIds, 1723, 1722);

                if (workOrderIds.Count > 0)
                {   // The user is authorized to modify at least one of the selected work orders and has appropriate prerequisites.
                    if (workOrderEditorsClosed)
                    {   // None of the selected work orders is opened in an editor.
                        // Display the technician search dialog.
                        EntitySearchDialog searchDialog = new EntitySearchDialog();
                        searchDialog.EntitySearchItem = AdministrationSearchItems.TechnicianEntitySearchItem;
                        searchDialog.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyTechnician;
                        searchDialog.ShowAllResultsOnStartup = true;
                        searchDialog.HelpContextId = 2006;

                        // Check if the user is authorized to assign technicians to other technician groups.
                        bool ignoreUserSecurityPermissions = BrariVan.Business.Administration.Administration.ConfigurationManager.ShowTechniciansConfiguration.CheckArea(ShowTechniciansConfiguration.TechniciansArea.Assignments, ShowTechniciansConfiguration.TechniciansAreaCoverage.Authorized);

                        if (ignoreUserSecurityPermissions == true)
                        {   // The user is authorized to assign any technician in the system.
                            searchDialog.SearchAttributes = new Dictionary<string, object>(1);
                            // Technician are going to be assigned any technician in the system.
                            searchDialog.SearchAttributes.Add(SearchTechniciansCommand.IgnoreUserSecurityPermissions, true);
                        }

                        IdCollection idsOfWorkOrderNotAssigned = new IdCollection();
                        DialogResult dialogResult = searchDialog.ShowDialog();
                        // The dialog is disposed before SelectedEntity is read, so that read has
                        // to keep working on a disposed dialog.
                        searchDialog.Dispose();
                        if (dialogResult == DialogResult.OK)
                        {
                            TechnicianInfo selectedTechnician = searchDialog.SelectedEntity as TechnicianInfo;

                            // Check that user has access to the selected technician's technician group.
                            using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials))
                            {
                                // A technician outside the user's groups needs confirmation;
                                // answering No ends the command before any work order is changed.
                                bool hasAccessToSelectedTechnician = administration.CheckAccessToTechnician(selectedTechnician);
                                if (hasAccessToSelectedTechnician == false)
                                {   // The user does not have access to the selectd technician's technician group. Warn the user.
                                    ILocalizer localizer = Localization.GetDefaultLocalizer();
                                    if (TDE.ShowDialog(localizer[8798], localizer[1447], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {   // The user chooses not to assign the selected technician. Cancel the command.
                                        return;
                                    }
                                }
                            }

                            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                            try
                            {
                                using (dbSession = dbSession.Connect())
                                {
                                    // Assign the selected technician to each of the selected work orders.
                                    foreach (int workOrderId in workOrderIds)
                                    {
                                        // Passing true asks for the work order to be locked;
                                        // WasLocked reports whether that lock was obtained.
                                        WorkOrder workOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(dbSession, workOrderId, true);

                                        if (workOrder.WasLocked == true)
                                        {   // The work order can be modified. Update it.
                                            TechnicianInfo oldTechnician = workOrder.AssignedTechnician;
                                            workOrder.AssignedTechnician = selectedTechnician;
                                            // AssignedDate changes only when a non-null technician
                                            // differs from the previous one, so assigning the same
                                            // technician again keeps the original date.
                                            if (workOrder.AssignedTechnician != null && !workOrder.AssignedTechnician.Equals(oldTechnician))
                                                workOrder.AssignedDate = DateTime.Now;

                                            HelpDeskCommon.SetWorkOrderLastModifiedValues(dbSession, workOrder);

                                            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrder(dbSession, workOrder);
                                            // Unlocked right after persisting so that other users
                                            // can edit it again.
                                            HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder(dbSession, workOrder);
                                        }
                                        else
                                        {  // The work order existing in the database is locked by another user. Do not update it.
                                            idsOfWorkOrderNotAssigned.Add(workOrder.Id);
                                        }
                                    }

                                    // One SaveChanges for the whole batch, run after every
                                    // selected work order has been processed.
                                    dbSession.SaveChanges();
                                }
                            }
                            finally
                            {
                                dbSession.Close();
                            }

                            // Notify that the specified work order has been updated.
                            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdated(this, SelectedWorkOrderIds);

                            // Shows the skipped work orders; an empty collection is passed when
                            // none were skipped.
                            HelpDeskCommon.NotifyUserOfWorkOrdersLockedByOtherUsers(idsOfWorkOrderNotAssigned, 4948);
                        }   // End if (dialogResult == DialogResult.OK)
                    }   // End if (workOrderEditorsClosed == true)
                }   // End if (workOrderIds.Count > 0)
            }   // End using (WaitCursor waitCursor = new WaitCursor())
        }

        #region ICloneable

        /// <summary>
        /// Creates a copy of this command.
        /// </summary>
        /// <returns>A copy of this command.</returns>
        public override object Clone()
        {
            AssignTechnicianCommand clone = new AssignTechnicianCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion
    }
}
