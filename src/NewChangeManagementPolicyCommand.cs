namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.ChangeManagement;
    using BrariVan.Core.BOM.Rules;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Utility.Common;

    /// <summary>
    /// Represents a command for creating new change management policies.
    /// </summary>
    [CommandHandler("NewChangeManagementPolicy")]
    public class NewChangeManagementPolicyCommand : CreateEntityCommand
    {
        #region Accessors
        /// <summary>
        /// The ErrorCode that associated with this command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code.
            get { return ChangeManagementModuleErrorCode.NewChangeManagementPolicyError; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the NewChangeManagementPolicyCommand class.
        /// </summary>
        /// <param name="module">The Change Management module.</param>
        public NewChangeManagementPolicyCommand(ApplicationModule module)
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
            // Check that the current user has the superuser status or the specific permission to add onthedynamiclistitems.
            ValidateAdministratorAuthorizationOrOperation(ChangeManagementModuleSecurableOperations.AddOnTheFlyChangeManagementPolicy);
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        /// <param name="sender">The object that generated this command's execution event.</param>
        /// <param name="args">A CommandExecutionEventArgs containing relevant information about this event.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Retrieve the new ChangeManagement policy.
            ChangeManagementPolicy policy = HelpDeskAddIn.Instance.ChangeManagementModule.Service.BuildChangeManagementPolicy();
            
            //Set the name of the policy
            policy.Name = this.EntityName;

            // When opened from the search dialog the result is not recorded and the dialog is not
            // disposed here.
            if (sender is ModuleSearchDialog)
            {
                // Launch the change management policy dialog.
                ChangeManagementPolicyDialog dialog = new ChangeManagementPolicyDialog(policy, EditableObjectChangeType.Add);
                dialog.ShowDialog();
            }
            else
            {
                using (ChangeManagementPolicyDialog dialog = new ChangeManagementPolicyDialog(policy, EditableObjectChangeType.Add))
                {
                    DialogResult result = dialog.ShowDialog();

                    if (result == DialogResult.OK)
                        this.NewEntity = policy;
                    else
                    {
                        // Both the entity and its info are cleared so that the caller sees no
                        // partial result after a cancel; args is assumed not to be null on this
                        // path.
                        this.NewEntity = null;
                        this.NewEntityInfo = null;
                        args.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Required by the CreateEntityCommand
        /// </summary>
        /// <param name="dbSession">the current database connection</param>
        /// <param name="id">PolicyId of the ChangeManagementPolicy</param>
        /// <returns>PolicyId of the ChangeManagementPolicy</returns>
        protected override object GetInfoObject(DBSession dbSession, int id)
        {
            // The info object is the new policy's id itself.
            return id;
        }

        /// <summary>
        /// Creates a deep copy of this command
        /// </summary>
        /// <returns>Cloned Object</returns>
        public override object Clone()
        {
            NewChangeManagementPolicyCommand newObject = new NewChangeManagementPolicyCommand(this.Module);
            this.CloneProperties(newObject);

            return newObject;
        }
        #endregion
    }
}
