/*
 * Prints the selected work orders through the shared reporting module. It uses a fixed report key
 * and filters the report's work-order id column by the selected ids. Any failure is logged and
 * then rethrown as a HelpDeskAddInException carrying this command's error code.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

using TdeErrorCode = BrariVan.Application.Framework.AOM.CommandErrorCode;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("PrintWorkOrder")]
    public sealed class PrintWorkOrderCommand : WorkOrderCommand
    {
        /// <summary>
        /// This is public, so other code can refer to the same report key.
        /// </summary>
        public const string WorkOrderPrintingReportKey = "HD_wo.rpt";
        /// <summary>
        /// This report column is matched against SelectedWorkOrderIds.
        /// </summary>
        private const string WorkOrderIdReportColumn = "TASKS.WOID";

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.PrintWorkOrder; }
        }

        public PrintWorkOrderCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnabled = false;

                // Any non-empty selection enables printing.
                if (SelectedWorkOrdersCount >= 1)
                {
                	isEnabled = true;
                }

                return isEnabled;
            }
        }

        public override object Clone()
        {
            var command = new PrintWorkOrderCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
			try
			{
				AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(WorkOrderPrintingReportKey, WorkOrderIdReportColumn, SelectedWorkOrderIds);
			}
			catch (Exception ex)
			{
				// The original exception is logged before it is wrapped, so its details are kept
				// even if the wrapper is handled elsewhere.
				Log.Error(ex);
				throw new HelpDeskAddInException(ex, ErrorCode);
			}
        }
    }
}
