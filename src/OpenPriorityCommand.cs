/*
 * Opens an existing priority, given as a PriorityInfo, for editing; only administrators are
 * authorized. ExecuteCore retrieves the full Priority through the base class. If none comes back
 * it shows a not-in-lookup-table message and stops; otherwise it shows a priority dialog in
 * Modifying mode. On OK it reloads ModifiedInfoObject by id so the caller gets the saved values.
 * GetBOMObject and GetInfoObject supply the base class with the administration module's
 * conversions.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("OpenPriority")]
    public sealed class OpenPriorityCommand : ComboBoxOpenEntityCommand<PriorityInfo, Priority>
    {
        public OpenPriorityCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        { }

        /// <summary>
        /// Typed access to the base InfoObject. ExecuteCore reads it, so it must be set before the
        /// command runs.
        /// </summary>
        public PriorityInfo PriorityInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        #region ICloneable interface implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override object Clone()
        {
            BrariVan.Application.Framework.AOM.ApplicationCommand clone =
                new OpenPriorityCommand(Module);

            CloneProperties(clone);

            return clone;
        }

        #endregion ICloneable interface implementation

        #region OpenEntityCommand<TInfo, TModel> class overrides

        #region Template overrides

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenPriority; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            Priority priority = RetrieveBOMObject(PriorityInfo);

            // A null result means no Priority could be obtained. The message uses
            // PriorityInfo.Name together with a lookup table id that is passed as given.
            if (priority == null)
            {
                DisplayItemNotInLookupTableMessage(PriorityInfo.Name, 2761);
                return;
            }

            PriorityDialog dlg = new PriorityDialog(priority, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Modifying);
            System.Windows.Forms.DialogResult result = dlg.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Reloads the info object by id so that edits saved in the dialog reach the
                // caller.
                ModifiedInfoObject = RetrieveInfoObject(priority.Id);
            }
            else if (args != null)
            {
                args.Cancel = true;
            }
        }

        #endregion Template overrides

        protected override Priority GetBOMObject(DBSession dbSession, PriorityInfo tInfoObject)
        {
            // Converts the info object into the full Priority within the session supplied.
            return Administration.AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override PriorityInfo GetInfoObject(DBSession dbSession, int id)
        {
            // Reads the priority info by id; ExecuteCore uses it after a confirmed edit.
            return Administration.AdministrationAddIn.Instance.AdministrationModule.Service.GetPriorityInfo(dbSession, id);
        }
        #endregion OpenEntityCommand<TInfo, TModel> class overrides
    }
}
