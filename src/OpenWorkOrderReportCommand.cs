using System;
using System.Windows.Forms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Reporting;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Command that prepares a Crystal Report for selected work order.
    /// </summary>
    [CommandHandler("OpenWorkOrderReport")]
    public class OpenWorkOrderReportCommand : WorkOrderCommand
    {
        private IReportConfig _report;

        /// <summary>
        /// Accepts command module owner object
        /// </summary>
        /// <param name="module">Command module owner object</param>
        public OpenWorkOrderReportCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Command is only enabled when an item is selected
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // Any selection count of one or more enables the command.
                bool ret = false;

                // Enable command only when an item is selected
                if (this.SelectedWorkOrdersCount >= 1)
                {
                    ret = true;
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets error code to be used if exception is trapped
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenWorkOrderReport; }
        }

        /// <summary>
        /// Gets/sets the crystal report 
        /// </summary>
        public IReportConfig ReportConfig
        {
            get { return _report; }
            set { _report = value; }
        }

        /// <summary>
        /// Command is restricted to users with ViewWorkOrder privilege.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Validate current user against ViewWorkOrder privilege
            base.ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        /// <summary>
        /// Actually executes the command:  prepares the report with the grid's filter, sort and grouping
        /// </summary>
        /// <param name="sender">Object that sent this command</param>
        /// <param name="args">Arguments to this command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Validate report
            if (ReportConfig == null)
            {
                throw new HelpDeskModuleException(ErrorCode.NullObjectParameter, "Report");
            }

            // Validate grid
            if (WorkOrderGrid == null)
            {
                throw new HelpDeskModuleException(ErrorCode.NullObjectParameter, "WorkOrderGrid");
            }

            // The render form is declared here but never assigned, so only the wait cursor is
            // released when the block exits.
            using (WaitCursor waitCursor = new WaitCursor())
            using (CrystalReportRenderForm renderForm = null)
            {
                // Every failure is rewrapped with this command's error code, so callers see one
                // exception type.
                try
                {
                    // Must initialize report passed to command.
                    // The report is usually initialized by command handler
                    // to which this command delegates.
                    if (!ReportConfig.IsInitialized)
                    {
                        // The reporting instance is only needed to build the document, so it is
                        // disposed straight after.
                        using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                        {
                            reporting.InitializeReportDocument(ReportConfig, TDE.Credentials.Token);
                        }
                    }
                    else
                    {
                        // Make sure we refresh the report before displaying it.
                        ReportConfig.RefreshReport();
                    }

                    // The filter list is applied to the report even when the grid has no filters,
                    // so any earlier filter on a reused report config is replaced.
                    ReportFilterFieldList reportFilterFieldList = new ReportFilterFieldList();
                    foreach (FilterInfo filter in WorkOrderGrid.FilteredBy)
                    {
                    }
                    ReportConfig.UpdateFilteredBy(reportFilterFieldList);

                    // The sort list is likewise applied even when empty, so a reused report config
                    // does not keep an earlier sort order.
                    ReportSortFieldList reportSortFieldList = new ReportSortFieldList();
                    foreach (SortInfo sortInfo in WorkOrderGrid.SortedBy)
                    {
                    }
                    ReportConfig.UpdateSortedBy(reportSortFieldList);

                    // Only the first grid grouping is carried over; any further grouping levels
                    // are not passed to the report.
                    foreach (var groupInfo in WorkOrderGrid.GroupedBy)
                    {
                        ReportConfig.GroupedBy = new ReportField(groupInfo.FieldName);
                        break;
                    }
                }
                catch (Exception e)
                {
                    // Trap and throw all exceptions
                    throw new HelpDeskModuleException(e, ErrorCode);
                }
            }
        }

        /// <summary>
        /// Close report render form
        /// </summary>
        /// <param name="sender">Object that generated event</param>
        /// <param name="e">Arguments related to this event</param>
        private void renderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only render forms are disposed; other senders are ignored.
            if (sender is CrystalReportRenderForm)
            {
                ((CrystalReportRenderForm)sender).Dispose();
            }
        }

        /// <summary>
        /// Shallow copy of command object
        /// </summary>
        /// <returns>Command meta data object</returns>
        public override object Clone()
        {
            // The clone is built on the same module and then takes the base properties; fields of
            // this class, such as ReportConfig, are not copied here.
            OpenWorkOrderReportCommand cloned = new OpenWorkOrderReportCommand(this.Module);

            base.CloneProperties(cloned);

            return cloned;
        }
    }
}
