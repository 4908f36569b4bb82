/*
 * Handles the NewWorkOrderStatus command. ExecuteCore builds a WorkOrderStatus from EntityName
 * with fixed starting values and shows it in WorkOrderStatusDialog as a new item. On OK it opens a
 * database session only long enough to load the status's info object; any other result clears
 * NewEntity and NewEntityInfo and cancels.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// A class defining the new Workorder status command.
    /// </summary>
    [CommandHandler("NewWorkOrderStatus")]
    public sealed class NewWorkOrderStatusCommand : CreateEntityCommand
    {
        #region  ApplicationCommand interface implementation

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get
            {
                return BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModuleErrorCode.NewWorkOrderStatus;
            }
        }

        public NewWorkOrderStatusCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.AddOnTheFlyWorkOrderStatus);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Starting values for a status added on the fly: both names are EntityName, and the
            // status can be chosen, cannot be a parent, sorts at 0 and is not system owned.
            WorkOrderStatus newWorkOrderstatus = new WorkOrderStatus();
            newWorkOrderstatus.Name = this.EntityName;
            newWorkOrderstatus.LocalizedName = this.EntityName;
            newWorkOrderstatus.CanBeChosen = true;
            newWorkOrderstatus.CanBeParent = false;
            newWorkOrderstatus.DisplayOrder = 0;
            newWorkOrderstatus.IsSystemOwned = false;

            DialogResult result;

            // The using block disposes the dialog as soon as it closes, so only the DialogResult
            // is used afterwards.
            using (WorkOrderStatusDialog changeWorkOrderstatusDialog = new WorkOrderStatusDialog(newWorkOrderstatus, EditableObjectChangeType.New))
            {
                result = changeWorkOrderstatusDialog.ShowDialog();
            }
            if (result == DialogResult.OK)
            {
                // The session is opened with the application credentials only on OK; the using
                // statement reassigns dbSession to the connected session, and finally closes that
                // same variable even if the info lookup throws.
                DBSession dbSession = DBSession.OpenNew(BrariVan.Application.Framework.AOM.TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        NewEntity = newWorkOrderstatus;
                        // The Id read here is the one left on the object the dialog edited.
                        NewEntityInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderStatusInfo(dbSession, newWorkOrderstatus.Id);
                        args.Cancel = false;
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
            else
            {
                this.NewEntity = null;
                this.NewEntityInfo = null;
                args.Cancel = true;
            }
        }

        #endregion  ApplicationCommand interface implementation

        #region ICloneable Members

        public override object Clone()
        {
            NewWorkOrderStatusCommand command = new NewWorkOrderStatusCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion  ICloneable Members
    }
}
