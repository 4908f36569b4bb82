/*
 * Opens a new work order template in an editor after checking its type combination. The template
 * is the first command argument when that argument is a WorkOrderTemplate; otherwise it is a new
 * IncidentTemplate. A short-lived database session runs the validity check. When the combination
 * is invalid the user is asked whether to continue, and only OK goes on. Authorization needs the
 * add-work-order operation first, then the templates license.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("NewWorkOrderTemplate")]
    public sealed class NewWorkOrderTemplateCommand : CreateEntityCommand
    {
        /// <summary>
        /// Meta string ids for the caption and message of the invalid-combination prompt, resolved
        /// through HelpDeskCommon.GetMetaString.
        /// </summary>
        private const int InvalidTypeCombinationCaptionId = 6161;
        private const int InvalidTypeCombinationMessageId = 6162;

        public NewWorkOrderTemplateCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {}

        #region CreateEntityCommand overrides

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewWorkOrder; }
        }

        /// <summary>
        /// Check whether current user has the WorkOrder-Add operation for the command.
        /// </summary>
        protected override void AuthorizeCommand()
        {
           ValidateExecutionAuthorization(HelpDeskSecurableOperations.AddWorkOrder);
           // The license is checked only after the operation check passes.
           if(IsAuthorized)
        	   ValidateLicense(BrariVan.Core.Licensing.LicenseItemName.Templates);
        }

        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            using (WaitCursor wc = new WaitCursor())
            {
                Stopwatch stopwatch = new Stopwatch();

                // get work order template
                WorkOrderTemplate wot = null;

                if (ArgumentList != null && ArgumentList.Count > 0)
                {
                    // The as-cast gives null for a non-template argument, which then falls through
                    // to the default below.
                    wot = ArgumentList[0] as WorkOrderTemplate;
                }

                if (wot == null)
                {
                    // default to incident template.
                    wot = new IncidentTemplate();
                }

                //
                // Check for valid type combination
                //
                bool isValidType;

                // A session is opened just for this check. The connected session replaces the
                // variable and is disposed at the end of the using block, and Close in finally
                // runs even if the check throws.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        isValidType = HelpDeskAddIn.Instance.HelpDeskModule.Service.
                            IsValidTypeCombination(dbSession, wot);
                    }
                }
                finally
                {
                    dbSession.Close();
                }

                if (!isValidType)
                {
                    // OKCancel lets the user go on with an invalid combination. Any result other
                    // than OK returns without opening a template and without setting args.Cancel.
                    if (TDE.ShowDialog(HelpDeskCommon.GetMetaString(InvalidTypeCombinationMessageId), HelpDeskCommon.GetMetaString(InvalidTypeCombinationCaptionId),                         
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // create work order
                WorkOrderEntity we = new WorkOrderEntity(wot, EditableObjectChangeType.Adding);

                // Activates the entity in Adding mode so the template opens for editing.
                we.Activate();

                stopwatch.Stop();

                // Timing is logged and shown in the status bar only when timing logging is
                // enabled; the measured time includes the database check and any prompt.
                if (Log.IsTimingLoggingEnabled)
                {
                    string msg = string.Format("New template created");
                    Log.Timing(stopwatch, msg);
                    TDE.ShowStatus(msg + " in " + stopwatch.ElapsedSeconds() + " secs.");
                }
            }
        }

        #endregion CreateEntityCommand overrides

        #region ICloneable interface implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override object Clone()
        {
            BrariVan.Application.Framework.AOM.ApplicationCommand clone =
                new NewWorkOrderTemplateCommand(Module);

            // The clone is a fresh instance over the same Module, with its properties filled by
            // CloneProperties.
            CloneProperties(clone);

            return clone;
        }

        #endregion ICloneable interface implementation
    }
}
