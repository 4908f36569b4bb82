/*
 * Shows an HTML preview of the selected work order in the work order grid's HTML renderer and is
 * registered as the "ShowWorkOrderPreview" command handler. Each run holds a lock per instance. It
 * clears the preview when nothing is selected, and otherwise fetches the HTML for the first
 * selected id through the help desk service on a newly opened session and renders it. A failure is
 * rendered into the same preview as the exception message and logged, and the opened session is
 * closed in the finally block. The command is enabled only when exactly one work order is
 * selected.
 */
using System;
using Keyoti.RapidSpell;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Grid;
using BrariVan.Application.Framework.WinForms.Grid.XtraGrid;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Reporting;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Utility.Common.Logging;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("ShowWorkOrderPreview")]
    public sealed class ShowWorkOrderPreviewCommand : WorkOrderCommand
    {
        #region Constructors
        public ShowWorkOrderPreviewCommand(ApplicationModule module)
            : base(module)
        {

        }
        #endregion

        /// <summary>
        /// Used as the parameter name in the exception thrown when the grid is missing.
        /// </summary>
        public static readonly string WorkOrderGridName = "WorkOrderGrid";

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.ShowWorkOrderPreview; }
        }

        /// <summary>
        /// Each instance, clones included, gets its own lock object, so only runs on the same
        /// instance wait for each other.
        /// </summary>
        object _executionLock = new object();

        protected override void AuthorizeCommand()
        {
            // Execution requires the view work order permission.
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool enabled = false;

                // Zero or several selected work orders both leave the command disabled.
                if (SelectedWorkOrdersCount == 1)
                {
                    enabled = true;
                }

                return enabled;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Both the try path and the catch path set Result to false, so it stays true only on
            // the early return and on the null grid throw.
            this.Result = true;

            lock (_executionLock)
            {
                if (WorkOrderGrid == null)
                {
                    throw new HelpDeskAddInException(ErrorCode.NullObjectParameter, WorkOrderGridName);
                }

                #region Validate input

                // With no selection, a blank preview replaces whatever an earlier run rendered.
                if (SelectedWorkOrdersCount == 0)
                {
                    //No WOs, Render a blank HTML preview to clear whatever is in the window now.
                    WorkOrderGrid.HtmlRenderer.RenderBlankPreview();
                    return;
                }

                #endregion

                using (new WaitCursor())
                {
                    // The session is created before the try so the finally can reach it; Connect's
                    // return value replaces it, so the using disposes the connected session and
                    // the finally then closes that same object.
                    DBSession session = DBSession.OpenNew(TDE.Credentials);
                    string html = string.Empty;

                    try
                    {
                        using (session = session.Connect())
                        {
                            // Only the first selected id is previewed, which matches the
                            // one-selection enabling rule.
                            html = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPreview(session, SelectedWorkOrderIds[0]);
                            this.RenderPreview(html);
                            this.Result = false;
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any exception from fetching or rendering ends up here instead of
                        // propagating to the caller.
                        this.RenderErrorMessage(exception);
                        this.Result = false;
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
        }

        public override object Clone()
        {

            // The clone is built on the same module and gets its state from CloneProperties.
            ShowWorkOrderPreviewCommand clone = new ShowWorkOrderPreviewCommand(this.Module);
            CloneProperties(clone);

            return clone;
        }

        private void RenderErrorMessage(Exception ex)
        {
            //Catch all exceptions. When an exception happens during the call to get the HTML from the BO we want to remove everything that might currently
            //be possibly setup and render the exception instead.
            this.RenderPreview(ex.Message);
            // The exception is logged after its message has been rendered.
            Log.Error(ex);
        }

        private void RenderPreview(string html)
        {
            // RawHtml must be set before Render, which draws whatever RawHtml holds at that
            // moment.
            this.WorkOrderGrid.HtmlRenderer.RawHtml = html;
            this.WorkOrderGrid.HtmlRenderer.Render();
        }
    }
}
