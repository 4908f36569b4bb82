/*
 * Creates a priority on the fly. Authorization accepts either an administrator or the
 * add-on-the-fly-priority operation. ExecuteCore opens a priority dialog in Adding mode, prefilled
 * with EntityName. On OK it publishes the priority as NewEntity and an info object reread by its
 * id as NewEntityInfo; any other result clears both and cancels.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("NewPriority")]
    public sealed class NewPriorityCommand : CreateEntityCommand
    {
        public NewPriorityCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        { }


        #region ICloneable interface implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override object Clone()
        {
            BrariVan.Application.Framework.AOM.ApplicationCommand clone =
                new NewPriorityCommand(Module);

            CloneProperties(clone);

            return clone;
        }

        #endregion ICloneable interface implementation


        #region CreateEntityCommand class overrides

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewPriority; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(HelpDeskSecurableOperations.AddOnTheFlyPriority);
        }

        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            Priority priority = new Priority();
            // EntityName seeds the name, so text supplied by the caller appears in the dialog.
            priority.Name = EntityName;

            PriorityDialog dlg = new PriorityDialog(priority, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Adding);
            System.Windows.Forms.DialogResult result = dlg.ShowDialog();

            // Only OK counts as created. RefreshInfoObject looks up priority.Id, so it relies on
            // the id the dialog left on the object.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                NewEntity = priority;
                NewEntityInfo = RefreshInfoObject(priority.Id);
            }
            else
            {
                // Both results are cleared so that values from an earlier run are not left behind.
                NewEntity = null;
                NewEntityInfo = null;
                args.Cancel = true;
            }
        }

        /// <summary>
        /// Reads the priority info record through the administration module's service, using the
        /// session passed in.
        /// </summary>
        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return Administration.AdministrationAddIn.Instance.AdministrationModule.Service.GetPriorityInfo(dbSession, Id);
        }

        #endregion CreateEntityCommand class overrides
    }
}
