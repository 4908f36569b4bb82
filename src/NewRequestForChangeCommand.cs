namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Core.BOM;
    using BrariVan.Core.DataAccess;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.ChangeManagement;
    using BrariVan.Business.HelpDesk;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Core.Configuration;

    /// <summary>
    /// Represents a command for creating new requests for change.
    /// </summary>
    [CommandHandler("NewRequestForChangeCommand")]
    public class NewRequestForChangeCommand : CreateEntityCommand
    {
        /// <summary>
        /// These ids select resource strings through GetMetaString; they are not message text.
        /// </summary>
        private const int HelpDeskNotAuthorizedCaptionId = 6931;
        private const int HelpDeskNotAuthorizedMessageId = 6930;

        #region Accessors      

        /// <summary>
        /// The ErrorCode that associated with this command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return ChangeManagementModuleErrorCode.NewRequestForChangeError; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the NewRequestForChangeCommand class.
        /// </summary>
        /// <param name="module">The Change Management module.</param>
        public NewRequestForChangeCommand(ApplicationModule module)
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
            // Starting this command only requires permission to view requests for change;
            // permission to add work orders is checked when it runs.
            ValidateExecutionAuthorization(ChangeManagementSecurableOperations.ViewRequestForChange);
        }

        /// <summary>
        /// Creates a deep copy of this command
        /// </summary>
        /// <returns>Cloned Object</returns>
        public override object Clone()
        {
            NewRequestForChangeCommand newObject = new NewRequestForChangeCommand(this.Module);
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
            // Every new request creates a work order, so a user who cannot add work orders is
            // stopped before any dialog opens.
            if (TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.AddWorkOrder) == false)
            {
                TDE.ShowDialog(HelpDeskCommon.GetMetaString(HelpDeskNotAuthorizedMessageId), HelpDeskCommon.GetMetaString(HelpDeskNotAuthorizedCaptionId));
                return;
            }

            // Prompt for the policy and summary.
            ChangeManagementPolicySelectionDialog dialog = new ChangeManagementPolicySelectionDialog();
            // Cancelling the selection dialog ends the command before a work order is created.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Create a workOrder
            WorkOrder workOrder = HelpDeskCommon.CreateNewWorkOrder(new Incident());

            // Create a new WorkOrderEntity with the ChangeManagementPolicy already filled out.
            WorkOrderEntity entity = new WorkOrderEntity(workOrder, EditableObjectChangeType.Add, dialog.Policy);
            // The entity is activated before the summary is set, because activation overwrites the
            // summary.
            entity.Activate();

            // Set its summary.
            // Ugly hack, but WorkOrderEntity re-writes the summary from the work order, and we need to set the summary.
            workOrder.Summary = " ";
            // A different value is assigned first, most likely so that the final assignment counts
            // as a real change.
            workOrder.Summary = dialog.Summary;
        }
        #endregion
    }
}
