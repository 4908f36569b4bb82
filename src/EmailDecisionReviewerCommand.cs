namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Core.BOM;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.BOM.ChangeManagement;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Application.Framework.Controls.Data.DataSources.DynamicLists;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;

    /// <summary>
    /// Command to email a Decision Reviewer for a RFC.
    /// </summary>
    [CommandHandler("EmailDecisionReviewerCommand")]
    public class EmailDecisionReviewerCommand : RequestForChangeCommand
    {
        #region Accessors
        /// <summary>
        /// The ErrorCode for this command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code.
            get { return ChangeManagementModuleErrorCode.EmailDecisionReviewerError; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of EmailDecisionReviewerCommand
        /// </summary>
        /// <param name="module">The ChangeManagementModule instance.</param>
        public EmailDecisionReviewerCommand(ApplicationModule module)
            : base(module)
        {
        }
        #endregion

        #region Command Implementation
        /// <summary>
        /// Creates a deep copy of this command
        /// </summary>
        /// <returns>Cloned Object</returns>
        public override object Clone()
        {
            EmailDecisionReviewerCommand newObject = new EmailDecisionReviewerCommand(base.Module);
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
            Decision decision = null;

            // Get the decision to review
            if (this.ArgumentList != null && this.ArgumentList.Count > 0)
            {
                // Only the first argument is used, and a non-Decision argument leaves decision
                // null.
                decision = this.ArgumentList[0] as Decision;
            }

            // The request is taken from the decision itself, so no rfc is passed here.
            BuildAndSendMessage(null, decision);
        }
        #endregion
    }
}
