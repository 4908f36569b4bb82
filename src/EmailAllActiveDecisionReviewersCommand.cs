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
    /// Command to email all the active decision reviewers for a RFC.
    /// </summary>
    [CommandHandler("EmailAllActiveDecisionReviewersCommand")]
    public class EmailAllActiveDecisionReviewersCommand : RequestForChangeCommand
    {
        #region Accessors
        /// <summary>
        /// The ErrorCode for this command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code.
            get { return ChangeManagementModuleErrorCode.EmailAllActiveDecisionReviewersError; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of EmailAllActiveDecisionReviewersCommand
        /// </summary>
        /// <param name="module">The ChangeManagementModule instance.</param>
        public EmailAllActiveDecisionReviewersCommand(ApplicationModule module)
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
            EmailAllActiveDecisionReviewersCommand newObject = new EmailAllActiveDecisionReviewersCommand(base.Module);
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
            RequestForChange rfc = null;
            
            // Get the request for change to view
            if (this.ArgumentList != null && this.ArgumentList.Count > 0)
            {
                // Only the first argument is used; if it is not a RequestForChange, rfc stays null
                // and the work order lookup further on goes through decision, which is null here.
                rfc = this.ArgumentList[0] as RequestForChange;
            }

            // Passing a null decision selects the path that mails all active reviewers of the
            // request.
            BuildAndSendMessage(rfc, null);
        }
        #endregion
    }
}
