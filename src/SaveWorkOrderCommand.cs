/*
 * Saves the work order open in a WorkOrderDetailWindow. The command is enabled for exactly one
 * selected work order that the user may modify, and it requires the modify-work-order right. The
 * editor passed as the sender does the actual persisting.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("SaveWorkOrder")]
	public sealed class SaveWorkOrderCommand : WorkOrderCommand
	{
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.SaveWorkOrder; }
        }

        public SaveWorkOrderCommand(ApplicationModule module)
			: base(module)
		{
		}

        protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);			
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool isEnabled = false;

				// Both conditions must hold: more than one selected item, or no permission to
				// modify, keeps the command disabled.
				if (SelectedWorkOrdersCount == 1 && CanModifySelectedWorkOrder)
				{
				    isEnabled = true;   
				}
	
				return isEnabled;
            }
        }

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// The sender must be the WorkOrderDetailWindow itself; any other sender makes this
			// cast throw InvalidCastException.
			WorkOrderDetailWindow workOrderEditor = (WorkOrderDetailWindow)sender;
            // Persist is called on that editor, so it is the editor that writes its own work
            // order.
            workOrderEditor.Persist();
        }

		public override object Clone()
		{
		    var command = new SaveWorkOrderCommand(Module);
			CloneProperties(command);
			return command;
		}
	}
}
