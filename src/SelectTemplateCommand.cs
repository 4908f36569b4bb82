using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Implements a BrariVan! command that selects a selected issue template.
    /// </summary>
    [CommandHandler("SelectTemplate")]
    public sealed class SelectTemplateCommand : WorkOrderCommand
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SelectTemplateCommand class.
        /// </summary>
        /// <param name="module">The ApplicationModule that the command belongs to.</param>
        public SelectTemplateCommand(ApplicationModule module) : base(module) {}

        #endregion

        #region Properties

        private IncidentTemplate _template;
        public IncidentTemplate Template
        {
            get { return _template; }
            private set { _template = value; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.ApplyTemplate; }
        }

        #endregion

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool result = false;

                // Do not allow Select Template when there are no work orders in the database matching the current filter.
                if (SelectedWorkOrdersCount == 1 && CanModifySelectedWorkOrder == true)
                {
                    result = true;

                    // Stays enabled for a single modifiable work order unless the detail window is
                    // showing an Assignment.
                    WorkOrderDetailWindow detailWindow = base.ApplicationWindow as WorkOrderDetailWindow;
                    if (detailWindow != null && detailWindow.WorkOrder is Assignment)
                    {   // Do not allow Select Template to be applied to child records.
                        result = false;
                    }

                }

                return result;
            }
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
            ValidateLicense(LicenseItemName.Templates);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            ApplyTemplateDialog dialog = new ApplyTemplateDialog();

            WorkOrder currentIssue = GetCurrentWorkOrder();
            // For an Assignment, templates that carry assignments are hidden so the result cannot
            // hold nested assignments.
            dialog.HideTemplatesWithAssignments = currentIssue is Assignment;

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Stored for a later step; this command does not apply the template itself.
                Template = dialog.Template;
            }
            else
            {
                // Cancelling the dialog cancels the command, and Template keeps its previous
                // value.
                args.Cancel = true;
            }
            dialog.Dispose();
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this command.
        /// </summary>
        /// <returns>A copy of this command.</returns>
        public override object Clone()
        {
            SelectTemplateCommand clone = new SelectTemplateCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion

    }   // End Class SelectTemplateCommand
}
