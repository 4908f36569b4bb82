/*
 * Command that sends a notification about the current work order to its requestor through the
 * shared HelpDeskCommon helper and stores the outcome as the command result.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("EmailRequestor")]
    public sealed class EmailRequestorCommand : WorkOrderNotificationCommand
    {
        public EmailRequestorCommand(ApplicationModule module) : base(module)
        {
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.EmailRequestor; }
        }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var workOrder = this.GetWorkOrder();
            
            // The second argument tells the helper whether the work order came from a grid
            // selection; its return value becomes Result.
            Result = HelpDeskCommon.NotifyWorkOrderUser(workOrder, this.IsSelectedWorkOrderFromGrid());
        }
        public override object Clone()
        {
            // Builds a new command for the same module and lets the base CloneProperties copy its
            // state onto it.
            EmailRequestorCommand commandClone = new EmailRequestorCommand(Module);
            CloneProperties(commandClone);
            return commandClone;
        }
    }
}
