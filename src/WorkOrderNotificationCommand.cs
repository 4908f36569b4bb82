/*
 * Base class for commands that act on one work order. It enables them only when exactly one work
 * order is selected. Its helpers treat any non-empty argument list as a call from the grid and use
 * the first argument when it is a WorkOrder. Without arguments, the grid flag depends on whether
 * the application window is an IExplorer, and the work order comes from GetCurrentWorkOrder.
 */
using BrariVan.Application.TechnicianClient.AddIn.Administration.CommandHandlers;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Forms.EmailMessage;
using BrariVan.Application.Framework.WinForms.Grid.XtraGrid;
using BrariVan.Business.Administration;
using BrariVan.Application.Framework.WinForms.Grid;
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.AOM;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Framework.ErrorHandling.Exceptions;
using BrariVan.Core.Credential;
using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.ExceptionHandling;
using BrariVan.Utility.ExceptionHandling.Wrappers;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.HelpDesk.ChangeManagement;
using DevExpress.XtraGrid.Columns;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public abstract class WorkOrderNotificationCommand : WorkOrderCommand
    {
        #region Constructors
        public WorkOrderNotificationCommand(ApplicationModule module)
            : base(module)
        {

        }
        #endregion

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // Exactly one selected work order is required; zero or several disable the
                // command.
                if (this.SelectedWorkOrdersCount != 1)
                    return false;

                return true;
            }
        }

        protected bool IsSelectedWorkOrderFromGrid()
        {
            // Any non-empty argument list counts as grid origin, even when its first entry is not
            // a WorkOrder.
            if (ArgumentList != null && ArgumentList.Count > 0)
            {
                return true;
            }
            else
            {
                return (ApplicationWindow is IExplorer);
            }
        }

        protected WorkOrder GetWorkOrder()
        {
            WorkOrder workOrder = null;

            if (ArgumentList != null && ArgumentList.Count > 0)
            {
                // The as cast yields null for a first argument that is not a WorkOrder, which
                // sends the lookup to the fallback below.
                workOrder = ArgumentList[0] as WorkOrder;
            }

            // GetCurrentWorkOrder is used when there are no arguments or the first argument is not
            // a WorkOrder.
            return workOrder ?? GetCurrentWorkOrder();
        }
    }
}
