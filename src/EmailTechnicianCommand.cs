/*
 * Command registered as "NotifyTechnician" that sends a notification about the current work order
 * to its technician through HelpDeskCommon and stores the outcome as the command result.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("NotifyTechnician")]
    public sealed class EmailTechnicianCommand : WorkOrderNotificationCommand
    {
        public EmailTechnicianCommand(ApplicationModule module) : base(module)
        {
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.EmailTechnician; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var workOrder = GetWorkOrder();
            // Passes false for the first flag and whether the work order came from the grid
            // selection for the second; the helper's return value becomes Result.
            Result = HelpDeskCommon.NotifyWorkOrderTechnician(workOrder, false, this.IsSelectedWorkOrderFromGrid());
        }

        public override object Clone()
        {
            // Builds a new command for the same module and lets the base CloneProperties copy its
            // state onto it.
            var commandClone = new EmailTechnicianCommand(Module);
            CloneProperties(commandClone);
            return commandClone;
        }
    }
}
