using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Base class for WorkOrder commands
    /// </summary>
    public abstract class WorkOrderCommand : ApplicationCommand
    {
        /// <summary>
        /// Column of the grid rows that holds the work order id; every selected row is expected to
        /// carry it as an int.
        /// </summary>
        protected static readonly string WOIDFieldName = "WOID";

        protected HelpDeskAddIn HelpDeskAddIn
        {
            get
            {
                // Casts the module's add-in, so this throws if the command is registered under a
                // module owned by another add-in.
                return (HelpDeskAddIn)Module.AddIn;
            }
        }

        protected WorkOrderCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Virtual so subclasses can supply the ids from elsewhere; the base always rebuilds the
        /// collection on each read.
        /// </summary>
        protected virtual IdCollection SelectedWorkOrderIds
        {
            get
            {
                return GetSelectedWorkOrderIds();
            }
        }

        /// <summary>
        /// Zero when the command runs from neither an editor nor a window with a work order grid.
        /// </summary>
        protected int SelectedWorkOrdersCount
        {
            get
            {
                int result = 0;

                // Are we in a work order edit window? (They have a single WorkOrder, no grid.)
                if (ApplicationWindow is IEditor)
                {
                    result = 1;
                }
                // The count comes from the grid
                else if (WorkOrderGrid != null)
                {
                    result = WorkOrderGrid.SelectedDataRowCount;
                }

                return result;
            }
        }

        /// <summary>
        /// The Data set on the command takes priority over the explorer's browse panel; if Data is
        /// set but is not a grid, this returns null without looking at the explorer.
        /// </summary>
        protected BrariVanGrid WorkOrderGrid
        {
            get
            {
                if (Data != null)
                {
                    return Data as BrariVanGrid;
                }

                if (ApplicationWindow is IExplorer)
                {
                    // Any explorer window is assumed to be a HelpDeskExplorer whose browse control
                    // is a WorkOrdersBrowsePanel; another explorer type makes this cast throw.
                    WorkOrdersBrowsePanel workOrdersBrowsePanel = (WorkOrdersBrowsePanel)((HelpDeskExplorer)ApplicationWindow).BrowseControl;
                    if (workOrdersBrowsePanel != null)
                    {
                        return workOrdersBrowsePanel.WorkOrderGrid;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns true if either:
        /// 1. CanBeDeleted returns true for the work order of the editor, which is not read-only.
        /// 2. One or more work orders are selected in the grid and, for a single one, its PermitDelete flag is set.
        /// Used to enable/disable certain commands.
        /// Must be called under the UI thread only.
        /// </summary>
        public bool CanDeleteSelectedWorkOrder
        {
            get
            {
                if (ApplicationWindow is IEditor)
                {
                    WorkOrderDetailWindow workOrderDetailWindow = (WorkOrderDetailWindow)ApplicationWindow;
                    if (workOrderDetailWindow.ReadOnly)
                    {
                        return false;
                    }
                    else
                    {
                        return workOrderDetailWindow.WorkOrderPermission.CanBeDeleted;
                    }
                }
                else if (WorkOrderGrid != null)
                {
                    // Nothing selected in the grid, so there is nothing to delete.
                    if (WorkOrderGrid.SelectedDataRowCount == 0)
                    {
                        return false;
                    }
                    else if (WorkOrderGrid.SelectedDataRowCount == 1)
                    {
                        BrariVanDataRow tidr = WorkOrderGrid.SelectedDataRow;
                        // With one row, the per-row permission column decides; with several rows
                        // no per-row check is made here, so rights must be checked again when the
                        // command runs.
                        return (bool)tidr["PermitDelete"];
                    }
                    else return true; // More than one row selected...Grid only, since it's not possible to select more than one from the editor.

                }

                return false;
            }
        } // CanDeleteSelectedWorkOrder

        /// <summary>
        /// Unlike delete, modify is enabled only for exactly one selected grid row; zero or several
        /// rows give false.
        /// </summary>
        public bool CanModifySelectedWorkOrder
        {
            get
            {
                if (ApplicationWindow is IEditor)
                {
                    bool retVal = true;
                    WorkOrderDetailWindow workOrderDetailWindow = (WorkOrderDetailWindow)ApplicationWindow;
                    if (workOrderDetailWindow.ReadOnly)
                    {
                        retVal = false;
                    }
                    else
                    {
                        retVal = workOrderDetailWindow.WorkOrderPermission.CanBeModified;
                    }
                    return retVal;
                }
                else if (WorkOrderGrid != null && WorkOrderGrid.SelectedDataRowCount == 1)
                {
                    BrariVanDataRow tidr = WorkOrderGrid.SelectedDataRow;
                    return (bool)tidr["PermitModify"];
                }

                return false;
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when there are no arguments; arguments that are
        /// not WorkOrder objects are skipped.
        /// </summary>
        protected List<WorkOrder> SelectedWorkOrders
        {
            get
            {
                if (ArgumentList != null && ArgumentList.Count > 0)
                {
                    List<WorkOrder> _workOrders = new List<WorkOrder>();
                    foreach (object _arg in ArgumentList)
                    {
                        if (_arg != null && _arg is WorkOrder)
                        {
                            _workOrders.Add((WorkOrder)_arg);
                        }
                    }
                    return _workOrders;
                }
                else
                    return null;
            }
        }

        private IdCollection GetSelectedWorkOrderIds()
        {
            IdCollection selectedIds = new IdCollection();

            // Are we in a work order edit window? (They have a single WorkOrder, no grid.)
            if (ApplicationWindow is IEditor)
            {
                // An editor always contributes exactly one id, the work order it shows.
                selectedIds.Add(((WorkOrderDetailWindow)ApplicationWindow).WorkOrder.Id);
            }
            else
            {
                // The IDs come from the grid
                selectedIds = GetSelectedWorkOrderIds(WorkOrderGrid);
            }

            return selectedIds;
        }

        private IdCollection GetSelectedWorkOrderIds(BrariVanGrid workOrderGrid)
        {
            IdCollection selectedIds = new IdCollection();

            // No grid gives an empty collection, never null.
            if (workOrderGrid == null)
                return selectedIds;

            int selectedId;
            foreach (BrariVanDataRow row in workOrderGrid.SelectedDataRows)
            {
                // Unboxing throws if the WOID cell is DBNull or not an int.
                selectedId = (int)row[WOIDFieldName];

                selectedIds.Add(selectedId);
            }
            return selectedIds;
        }

        /// <summary>
        /// Gets the WorkOrder object of the currently selected row in the explorer page. If called in an editor, it gets the WorkOrder in the editor.
        /// </summary>
        /// <remarks>
        /// Called ONLY under the UI thread
        /// </remarks>
        protected WorkOrder GetCurrentWorkOrder()
        {
            // Opens and closes its own session; use the overload taking a session when one is
            // already open.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // The using reassigns dbSession to the connected session, so the finally closes
                // that connected session.
                using (dbSession = dbSession.Connect())
                {
                    return GetCurrentWorkOrder(dbSession);
                }
            }
            finally
            {
                dbSession.Close();
            }
        } // GetCurrentWorkOrder()

        /// <summary>
        /// Gets the WorkOrder object of the currently selected row in the explorer page. If called in an editor, it gets the WorkOrder in the editor.
        /// </summary>
        /// <remarks>
        /// Called ONLY under the UI thread.
        /// </remarks>
        protected WorkOrder GetCurrentWorkOrder(DBSession dbSession)
        {
            WorkOrder wo = null;
            //OK, who called this command? the Explorer or the work Order detail form?
            if (ApplicationWindow is IExplorer)
            {
                int currentWorkOrderId = ((WorkOrdersBrowsePanel)((HelpDeskExplorer)ApplicationWindow).BrowseControl).SelectedWorkOrderId;

                // Reloads the selected work order from the database, so explorer callers get a
                // fresh instance while editor callers get the editor's in-memory object.
                wo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(dbSession, currentWorkOrderId, false);
            }
            else if (ApplicationWindow is IEditor)
            {
                wo = ((WorkOrderDetailWindow)ApplicationWindow).WorkOrder;
            }
            else
            {
                // Only an explorer or editor window can supply a current work order.
                throw new InvalidOperationException("WorkOrder command was called from an invalid window. It must be called from the WorkOrderBrowsePanel or WorkOrderDetailWindow");
            }

            return wo;
        }

        /// <summary>
        /// Collects the unauthorized work orders among the selected ones (from the explorer grid, the work order editor
        ///     or the work orders passed as arguments), notifies the user with a dialog message specified by the
        ///     message ID and removes them from the selection.
        /// - used when we are modifying multiple work orders at once.
        /// </summary>
        /// <param name="selectedWorkOrderIds">IDCollection of selected work orders</param>
        /// <param name="dialogMessageMetaDataId">ID to the string resource for the message</param>
        /// <param name="dialogCaptionMetaDataId">ID to the string resource for the caption</param>
        /// <param name="checkModifyRights">Whether to check modify rights for work orders passed in.</param>
        /// <param name="checkDeleteRights">Whether to check delete rights for work orders passed in.</param>
        protected void EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders(ref IdCollection selectedWorkOrderIds, int dialogMessageMetaDataId, int dialogCaptionMetaDataId, bool checkModifyRights, bool checkDeleteRights)
        {

            //prepare our string of unauthorized user IDs
            IdCollection unauthorizedWorkOrders = new IdCollection();

            // The sources are tried in order: explorer grid, then active editor, then work orders
            // passed as command arguments; only the first one that applies is checked.
            if (WorkOrderGrid != null)
            {
                //Used when using commands from Explorer.
                HelpDeskCommon.GetUnauthorizedWorkOrdersFromWorkOrderGrid(ref unauthorizedWorkOrders, WorkOrderGrid, selectedWorkOrderIds, checkModifyRights, checkDeleteRights);
            }
            else if (TDE.ActiveWindow is IEditor)
            {
                //Used when using commands from work order detail window editor when we don't have to deal with multiple work orders.
                IdCollection woIds = selectedWorkOrderIds;

                //Without selected IDs, fall back to the work order of the active editor.
                if (woIds == null || woIds.Count == 0)
                {
                    // The active editor is assumed to be a WorkOrderDetailWindow; another editor
                    // type makes this cast throw.
                    WorkOrder suspect = ((WorkOrderDetailWindow)TDE.ActiveEditor).WorkOrder;
                    woIds = new IdCollection();
                    woIds.Add(suspect.Id);
                }
                HelpDeskCommon.GetUnauthorizedWorkOrderFromWorkOrderIds(ref unauthorizedWorkOrders, woIds, checkModifyRights, checkDeleteRights);
            }
            else if (SelectedWorkOrders != null && SelectedWorkOrders.Count > 0)
            {
                //Used when command is executed from the QES interface
                IdCollection workOrdersIds = new IdCollection();
                foreach (WorkOrder wo in this.SelectedWorkOrders)
                {
                    workOrdersIds.Add(wo.Id);
                }
                HelpDeskCommon.GetUnauthorizedWorkOrderFromWorkOrderIds(ref unauthorizedWorkOrders, workOrdersIds, checkModifyRights, checkDeleteRights);
            }

            // Runs even when no source applied, in which case the unauthorized list is empty.
            HelpDeskCommon.NotifyUserOfUnauthorizedWorkOrdersAndRemoveFromSelection(selectedWorkOrderIds, dialogMessageMetaDataId, dialogCaptionMetaDataId, unauthorizedWorkOrders);

        } // EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders()
    } // WorkOrderCommand
} // BrariVan.Application.TechnicianClient.AddIn.HelpDesk
