/*
 * Prints the work order types, subtypes and categories report through the administration add-in's
 * reporting module. It passes the report key, the task type id column and a new, empty
 * IdCollection. Any exception is logged and rethrown wrapped with this command's error code. The
 * command is always enabled and requires administrator rights.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Localization;
using BrariVan.Utility.Common.Logging;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("PrintWorkOrderTypes")]
    public sealed class PrintWorkOrderTypesCommand : WorkOrderCommand
    {
        /// <summary>
        /// Public so that other code can refer to the same report key.
        /// </summary>
        public const string WorkOrderTypesReportKey = "HD_TypesSubtypesCategories.rpt";
        /// <summary>
        /// Report column passed to the reporting module with the id collection.
        /// </summary>
        private const string TaskTypeIdReportColumn = "TASKTYPE.TYPEID";

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.PrintWorkOrder; }
        }

        public PrintWorkOrderTypesCommand(ApplicationModule module)
            : base(module)
        {
        }


        protected override void AuthorizeCommand()
        {
            // All users that have admin module rights (part of user rights if not explorer contact) can open base data.
            base.ValidateAdministratorAuthorization();
        }


        /// <summary>
        /// Enabling depends on no selection, so the getter returns true unconditionally.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return true;
            }
        }

        public override object Clone()
        {
            PrintWorkOrderTypesCommand newPrintWorkOrderTypesCommand = new PrintWorkOrderTypesCommand(Module);
            CloneProperties(newPrintWorkOrderTypesCommand);

            return newPrintWorkOrderTypesCommand;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                // Built empty; no ids are added before the call.
                IdCollection allReport = new IdCollection();

                AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(WorkOrderTypesReportKey, TaskTypeIdReportColumn, allReport);

            }
            catch (Exception ex)
            {
                // The failure is logged before wrapping, so the original exception is kept in the
                // log.
                Log.Error(ex);
                // The original exception is kept as the inner exception, tagged with the
                // PrintWorkOrder error code.
                throw new HelpDeskAddInException(ex, ErrorCode);
            }
        }//Execute
    }
}
