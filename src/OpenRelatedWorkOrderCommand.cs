namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    using BrariVan.Business.ChangeManagement;
    using BrariVan.Business.HelpDesk;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.ChangeManagement;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;

    /// <summary>
    /// Command for opening a work order that's related to a request for change
    /// </summary>
    [CommandHandler("OpenRelatedWorkOrderCommand")]
    public class OpenRelatedWorkOrderCommand : RequestForChangeCommand
    {
        #region Accessors
        /// <summary>
        /// The ErrorCode for this command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code.
            get { return ChangeManagementModuleErrorCode.OpenRelatedWorkOrderError; }
        }

        /// <summary>
        /// A bool indicating whether or not enabling prerequisites are met such that command should be in enabled state.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // The command is enabled only when a request is selected and the user can also
                // view work orders.
                return (SelectedRequestForChangesCount > 0 && TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ViewWorkOrder)) ? true : false;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of OpenRelatedWorkOrderCommand
        /// </summary>
        /// <param name="module">Change Managmenet Module</param>
        public OpenRelatedWorkOrderCommand(ApplicationModule module)
            : base(module)
        {
        }
        #endregion

        #region Command Implementation

        /// <summary>
        /// Authorize this Command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Opening the request only requires view rights; the work order's own permissions are
            // applied when it opens.
            ValidateAdministratorAuthorizationOrOperation(ChangeManagementSecurableOperations.ViewRequestForChange);
        }

        /// <summary>
        /// Creates a deep copy of the current object.
        /// </summary>
        /// <returns>The newly cloned ApplicationCommand object</returns>
        public override object Clone()
        {
            OpenRelatedWorkOrderCommand newObject = new OpenRelatedWorkOrderCommand(base.Module);
            this.CloneProperties(newObject);

            return newObject;
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        /// <param name="sender">The object that generated this command's execution event.</param>
        /// <param name="args">A CommandExecutionEventArgs containing relevant information about this event.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Use the first one for now
            // View work order
            if (SelectedRequestForChangesCount > 0)
            {
                // Open up the RFC first
                RequestForChange rfc = ChangeManagementModule.GetRequestForChange(this.SelectedRequestForChangeIds[0]);
                // Only the first selected request is used; if it can't be found, nothing opens.
                if (rfc != null)
                {
                    //Now open the existing work order
                    HelpDeskCommon.OpenWorkOrder(rfc.WorkOrderId);
                }                
            }
        }
        #endregion
    }
}
