/*
 * Creates a service level agreement on the fly. Authorization accepts either an administrator or
 * the add-on-the-fly-agreement operation. ExecuteCore shows an SLA dialog in Adding mode, with the
 * identifier prefilled from EntityName. On OK it publishes the agreement and an info object reread
 * by id; any other result clears both results and cancels.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("NewServiceLevelAgreement")]
    public sealed class NewServiceLevelAgreementCommand : CreateEntityCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewServiceLevelAgreement; }
        }

        public NewServiceLevelAgreementCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        { }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.AddOnTheFlyServiceLevelAgreement);
        }

        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            ServiceLevelAgreement sla = new ServiceLevelAgreement();
            // EntityName seeds IdentifierName, so text supplied by the caller appears in the
            // dialog.
            sla.IdentifierName = EntityName;

            System.Windows.Forms.DialogResult result;

            // The dialog is disposed as soon as it closes; only its result is kept for the branch
            // below.
            using (SLADialog dlg = new SLADialog(sla, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Adding))
            {
                result = dlg.ShowDialog();
            }

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                NewEntity = sla;
                // RefreshInfoObject looks up sla.Id, so it relies on the id the dialog left on the
                // object.
                NewEntityInfo = RefreshInfoObject(sla.Id);
            }
            else
            {
                // Both results are cleared so that values from an earlier run are not left behind.
                NewEntity = null;
                NewEntityInfo = null;
                args.Cancel = true;
            }
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // Reads the agreement info through the help desk module's service, using the session
            // passed in.
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetServiceLevelAgreementInfo(dbSession, Id);
        }

        #region ICloneable interface implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override object Clone()
        {
            BrariVan.Application.Framework.AOM.ApplicationCommand clone =
                new NewServiceLevelAgreementCommand(Module);

            CloneProperties(clone);

            return clone;
        }

        #endregion ICloneable interface implementation
    }
}
