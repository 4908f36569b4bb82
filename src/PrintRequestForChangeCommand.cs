namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    using BrariVan.Business.ChangeManagement;
    using BrariVan.Core.BOM;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;    
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;

    /// <summary>
    /// Prints the selected requests for change.
    /// </summary>
    [CommandHandler("PrintRequestForChangeCommand")]
    public class PrintRequestForChangeCommand : RequestForChangeCommand
    {
        /// <summary>
        /// The report is filtered on this column, so it must name the id field used in the report.
        /// </summary>
        private const string RFCIdReportColumn = "ChangeRequest.ChangeRequestId";

        /// <summary>
        /// The location of the Rpt file to use in the Reporting Service
        /// </summary>
        public const string RFCPrintingReportKey = "CM_RFC.rpt";

        #region Accessors
        /// <summary>
        /// The ErrorCode for this command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code.
            get { return ChangeManagementModuleErrorCode.PrintRequestForChangeError; }
        }
       #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of PrintRequestForChangeCommand
        /// </summary>
        /// <param name="module">The parent module of this command.</param>
        public PrintRequestForChangeCommand(ApplicationModule module)
            : base(module)
        {
        }
        #endregion

        #region Command Implementation
        /// <summary>
        /// A bool indicating whether or not enabling prerequisites are met such that command should be in enabled state.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            // Printing is enabled when one or more requests are selected, and all of them are
            // printed.
            get { return (this.SelectedRequestForChangesCount >= 1) ? true : false; }
        }

        /// <summary>
        /// Authorize this Command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(ChangeManagementSecurableOperations.ViewRequestForChange);
        }

        /// <summary>
        /// Creates a deep copy of this command
        /// </summary>
        /// <returns>Cloned Object</returns>
        public override object Clone()
        {
            PrintRequestForChangeCommand newObject = new PrintRequestForChangeCommand(this.Module);
            this.CloneProperties(newObject);

            return newObject;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The object that generated this command's execution event.</param>
        /// <param name="args">A CommandExecutionEventArgs containing relevant information about this event.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Print the reports 
            try
            {
                // All selected ids are passed in a single call, so one report covers the whole
                // selection.
                AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(RFCPrintingReportKey, RFCIdReportColumn, this.SelectedRequestForChangeIds);
            }
            catch (Exception e)
            {
                Log.Error(e);
                // Any failure is logged and then rethrown under this command's error code, so the
                // caller sees only one exception type.
                throw new HelpDeskAddInException(e, this.ErrorCode);
            }
        }
        #endregion
    }
}
