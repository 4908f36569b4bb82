/*
 * Creates a new work order type, named from EntityName, through a WorkOrderTypeDialog. The parent
 * type comes from the Parent property or, if that is unset, from the Tag of the sender control. On
 * OK the new type and its info, read through a fresh database session, are exposed through
 * NewEntity and NewEntityInfo. Any other dialog result clears both and cancels the command.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("NewWorkOrderType")]
    public sealed class NewWorkOrderTypeCommand : CreateEntityCommand
	{
        /// <summary>
        /// When set, this takes priority over the parent carried by the sender's Tag.
        /// </summary>
        WorkOrderType _parent;        

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewWorkOrderType; }
        }
        
        public WorkOrderType Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public NewWorkOrderTypeCommand(ApplicationModule module)
			: base(module)
		{
		}

        protected override void AuthorizeCommand()
		{
            // Passes for an administrator or for a user allowed to add work order types on the
            // fly.
            ValidateAdministratorAuthorizationOrOperation(HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType);			
        }
        
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            // Create a new work order type object
            WorkOrderType workOrderType = new WorkOrderType();
            workOrderType.Name = EntityName;

            // Get the parent object
            Control frm = sender as Control;
            
            WorkOrderType parent = _parent;

            if (parent == null && frm != null)
            {
                // A sender that is not a Control, or a Tag that is not a WorkOrderType, leaves the
                // parent null.
                parent = frm.Tag as WorkOrderType;
            }

            DialogResult dr;
            using (WorkOrderTypeDialog typeDialog = new WorkOrderTypeDialog(workOrderType, parent, EditableObjectChangeType.New))
            {
                dr = typeDialog.ShowDialog();
            }

            // Only OK counts as acceptance; any other result takes the cancel branch below.
            if (dr == DialogResult.OK)
            {
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    // Because session is reassigned, both the using block and the finally act on
                    // the session that Connect returned.
                    using (session = session.Connect())
                    {
                        NewEntity = workOrderType;
                        // The info is looked up by the Id the type object carries after the dialog
                        // has closed.
                        NewEntityInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderTypeInfo(session, workOrderType.Id);
                        ((CancelableEventArgs)args).Cancel = false;
                    }
                }
                finally
                {
                    session.Close();
                }
            }
            else
            {
                // Both results are cleared so that no value from an earlier run is left behind.
                // The cast on the next line requires args to be a CancelableEventArgs, otherwise
                // it throws.
                NewEntity = null;
                NewEntityInfo = null;
                ((CancelableEventArgs)args).Cancel = true;
            }
        }

        public override object Clone()
        {
			var command = new NewWorkOrderTypeCommand(Module);
			CloneProperties(command);
			return command;
		}
	}
}
