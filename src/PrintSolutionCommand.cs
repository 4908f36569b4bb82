using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Represents an action that prints the currently displayed solution.
    /// </summary>
    [CommandHandler("PrintSolution")]
    public sealed class PrintSolutionCommand : SolutionCommand
    {
        /// <summary>
        /// The report key to located the solution preview report
        /// </summary>
        public const string SolutionsPrintingReportKey = "SOL_solution.rpt";

        /// <summary>
        /// The solution column of the report
        /// </summary>
        private const string SolutionIdReportColumn = "SOLUTION.SOLUTIONID";

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        protected override ErrorCode ErrorCode
        {
            get { return SolutionsModuleErrorCode.PrintSolution; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintSolutionCommand" /> class.
        /// </summary>
        /// <param name="module">The module.</param>
        public PrintSolutionCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region AOM Override Methods

        /// <summary>
        /// Authorizes the command before it is run.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is enabling prerequisite met.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabling prerequisite met; otherwise, <c>false</c>.
        /// </value>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool prerequisiteMet = false;
                // The command is enabled only when the selection differs from the no-selection
                // marker.
                prerequisiteMet = SelectedSolutionId == SolutionsCommon.NoSolutionSelectedId ? false : true;
                return prerequisiteMet;
            }
        }

        /// <summary>
        /// Invokes the command code
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Arguments containing event-specific data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                // The report is filtered by matching the solution id column against the selected
                // solution.
                AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(
                    SolutionsPrintingReportKey, SolutionIdReportColumn, SelectedSolutionId);
            }
            catch (Exception ex)
            {
                // Logged here because the exception is rewrapped with this command's error code.
                Log.Error(ex);
                throw new HelpDeskAddInException(ex, ErrorCode);
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Gets the clone.
        /// </summary>
        /// <returns>ApplicationCommand.</returns>
        public override object Clone()
        {
            // A clone gets a fresh instance on the same module, then copies the shared command
            // properties.
            PrintSolutionCommand command = new PrintSolutionCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion
    }
}
