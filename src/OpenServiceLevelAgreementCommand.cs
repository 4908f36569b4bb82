/*
 * Opens an existing service level agreement, given as its info object, for editing; only
 * administrators are authorized. ExecuteCore retrieves the full agreement through the base class.
 * If none comes back it shows a not-in-lookup-table message using the agreement's Identifier and
 * stops. Otherwise an SLA dialog opens in Modifying mode and is disposed when it closes. On OK,
 * ModifiedInfoObject is reloaded by id. GetBOMObject and GetInfoObject supply the base class with
 * the help desk module's conversions.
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
    [CommandHandler("OpenServiceLevelAgreement")]
    public sealed class OpenServiceLevelAgreementCommand : ComboBoxOpenEntityCommand<ServiceLevelAgreementInfo, ServiceLevelAgreement>
    {
        /// <summary>
        /// Lookup table name id passed to the not-found message.
        /// </summary>
        private const int SLALookupTableNameId = 3889;

        public OpenServiceLevelAgreementCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        { }

        /// <summary>
        /// Typed access to the base InfoObject. ExecuteCore reads it, so it must be set before the
        /// command runs.
        /// </summary>
        public ServiceLevelAgreementInfo ServiceLevelAgreementInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        #region ICloneable interface implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override object Clone()
        {
            BrariVan.Application.Framework.AOM.ApplicationCommand clone =
                new OpenServiceLevelAgreementCommand(Module);

            CloneProperties(clone);

            return clone;
        }

        #endregion ICloneable interface implementation

        #region OpenEntityCommand<TInfo, TModel> class overrides

        #region Template overrides

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenServiceLevelAgreement; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            ServiceLevelAgreement sla = RetrieveBOMObject(ServiceLevelAgreementInfo);

            if (sla == null)
            {
                // The message uses Identifier, not a display name, to say which agreement was
                // missing.
                DisplayItemNotInLookupTableMessage(ServiceLevelAgreementInfo.Identifier, SLALookupTableNameId);
                return;
            }

            System.Windows.Forms.DialogResult result;

            // The dialog is disposed as soon as it closes; only its result is kept for the branch
            // below.
            using (SLADialog dlg = new SLADialog(sla, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Modifying))
            {
                result = dlg.ShowDialog();
            }

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Reloads the info object by id so that edits saved in the dialog reach the
                // caller.
                ModifiedInfoObject = RetrieveInfoObject(sla.Id);
            }
            else if (args != null)
            {
                args.Cancel = true;
            }
        }

        #endregion Template overrides

        protected override ServiceLevelAgreement GetBOMObject(DBSession dbSession, ServiceLevelAgreementInfo tInfoObject)
        {
            // Converts the info object into the full agreement within the session supplied.
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override ServiceLevelAgreementInfo GetInfoObject(DBSession dbSession, int id)
        {
            // Reads the agreement info by id; ExecuteCore uses it after a confirmed edit.
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetServiceLevelAgreementInfo(dbSession, id);
        }
        #endregion OpenEntityCommand<TInfo, TModel> class overrides
    }
}
