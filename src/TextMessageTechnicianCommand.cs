/*
 * Handles the "SMSTechnician" command by resolving one work order and passing it to
 * HelpDeskCommon.NotifyWorkOrderTechnician. The call passes true as its second argument and, as
 * its third, whether the work order came from the grid. Its return value becomes the command
 * result. Enablement and work order lookup come from WorkOrderNotificationCommand, so the command
 * is enabled only with exactly one selected work order.
 */
using BrariVan.Application.TechnicianClient.AddIn.Administration.CommandHandlers;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Forms.EmailMessage;
using BrariVan.Application.Framework.WinForms.Grid.XtraGrid;
using BrariVan.Business.Administration;
using BrariVan.Application.Framework.WinForms.Grid;
using BrariVan.Core.BOM;
using BrariVan.Utility.Common.Logging;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.AOM;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Framework.ErrorHandling.Exceptions;
using BrariVan.Core.Credential;
using BrariVan.Core.Configuration.Notification;
using System.Reflection;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("SMSTechnician")]
    public sealed class TextMessageTechnicianCommand : WorkOrderNotificationCommand
    {
        #region Constructors
        public TextMessageTechnicianCommand(ApplicationModule module)
            : base(module)
        {

        }
        #endregion

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.TextMessageTechnician; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Uses the first command argument when it is a WorkOrder, otherwise the current work
            // order.
            WorkOrder workOrder = GetWorkOrder();
            // The grid flag is true when arguments were passed or the window is an IExplorer.
            this.Result = HelpDeskCommon.NotifyWorkOrderTechnician(workOrder, true, IsSelectedWorkOrderFromGrid());
        }

        public override object Clone()
        {
            // The clone is built on the same module, and CloneProperties copies the shared command
            // state onto it.
            TextMessageTechnicianCommand clone = new TextMessageTechnicianCommand(this.Module);
            CloneProperties(clone);

            return clone;
        }   

    }
}
