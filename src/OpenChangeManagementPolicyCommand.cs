namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.ChangeManagement;
    using BrariVan.Core.DataAccess;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Utility.Common.Logging;    
    
    /// <summary>
    /// Command for opening an existing change management policy
    /// </summary>
    [CommandHandler("OpenChangeManagementPolicy")]
    public class OpenChangeManagementPolicyCommand: ComboBoxOpenEntityCommand<int, ChangeManagementPolicy>
    {
        #region Accessors
        /// <summary>
        /// Property for accessing the ChangeManagementPolicyId
        /// </summary>
        public virtual int PolicyId
        {
            // PolicyId is stored directly as the base command's info object, so the id the combo
            // box passes in is the same value this getter returns.
            get
            {
                return this.InfoObject;
            }
            set
            {
                this.InfoObject = value;
            }
        }

        /// <summary>
        /// The ErrorCode for this command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code, so it must stay
            // distinct from the other change management commands.
            get { return ChangeManagementModuleErrorCode.OpenChangeManagementPolicyError; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of OpenChangeManagementPolicyCommand
        /// </summary>
        /// <param name="module">HelpDeskModule</param>
        public OpenChangeManagementPolicyCommand(ApplicationModule module)
            :base( module )
        {
        }
        #endregion        

        #region Command Implementation
        /// <summary>
        /// Creates a deep copy of the current object.
        /// </summary>
        /// <returns>The newly cloned ApplicationCommand object</returns>
        public override object Clone() 
        {
            OpenChangeManagementPolicyCommand newObject = new OpenChangeManagementPolicyCommand(base.Module);
            this.CloneProperties(newObject);

            return newObject;
        }            

        /// <summary>
        /// Authorize this Command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Opening a policy needs administrator rights; no narrower operation grants it here.
            ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        /// <param name="sender">The object that generated this command's execution event.</param>
        /// <param name="args">A CommandExecutionEventArgs containing relevant information about this event.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // RetrieveBOMObject goes through GetBOMObject below, so the policy is read fresh from
            // the database on every run.
            ChangeManagementPolicy policy = base.RetrieveBOMObject(this.PolicyId);

            // Only a missing policy is refused; an inactive one still opens, so that it can be
            // viewed and changed.
            if (policy == null)
            {
                this.DisplayItemNotInLookupTableMessage(this.PolicyId.ToString(), HelpDeskResourceStrings.IdChangeManagementPolicy);
                return;
            }
            
            DialogResult result = DialogResult.None;
            using (ChangeManagementPolicyDialog policyDialog = new ChangeManagementPolicyDialog(policy, EditableObjectChangeType.Update))
            {
                result = policyDialog.ShowDialog();        
                // The dialog may hand back a different instance than the one passed in, so the
                // local reference is refreshed before anything else uses it.
                policy = policyDialog.Policy;

                if (result == DialogResult.OK)
                {
                    // Listeners are notified only after the user confirms with OK; a cancelled
                    // edit raises no notification.
                    policyDialog.InvokePolicyNotification(EditableObjectChangeType.Update);
                }
                else if (args != null)
                {
                    // args can be null when the command is run directly, so cancellation is
                    // flagged only when there is someone to tell.
                    args.Cancel = true;
                }
            }
        }
        #endregion

        #region Class Operations
        /// <summary>
        /// Gets the ChangeManagementPolicy object for the corresponding policyId
        /// </summary>
        /// <param name="dbSession">the current database connection</param>
        /// <param name="policyId">PolicyId of the ChangeManagementPolicy</param>
        /// <returns>the ChangeManagementPolicy object for the corresponding policyId</returns>
        protected override ChangeManagementPolicy GetBOMObject( DBSession dbSession, int policyId)
        {
            return HelpDeskAddIn.Instance.ChangeManagementModule.Service.GetChangeManagementPolicy(dbSession, policyId);
        }

        /// <summary>
        /// Required by the ComboBoxOpenEntityCommand
        /// </summary>
        /// <param name="dbSession">the current database connection</param>
        /// <param name="id">PolicyId of the ChangeManagementPolicy</param>
        /// <returns>PolicyId of the ChangeManagementPolicy</returns>
        protected override int GetInfoObject( DBSession dbSession, int id)
        {
            // The info object for this command is the id itself, so nothing needs to be loaded to
            // produce it.
            return id;
        }
        #endregion        
    }

    /// <summary>
    /// Command for opening an existing change management policy from a lookup edit
    /// </summary>
    [CommandHandler("OpenChangeManagementPolicyFromLookupEdit")]
    public class OpenChangeManagementPolicyFromLookupEditCommand : OpenChangeManagementPolicyCommand
    {
        /// <summary>
        /// Property for accessing the ChangeManagementPolicyId
        /// </summary>
        public override int PolicyId
        {
            get
            {
                // In the lookup edit case the info object holds the whole policy rather than an
                // id, so it is cast back through the lookup table base and its Id is read.
                ChangeManagementPolicy policy = 
                    (ChangeManagementPolicy)((OpenLookupTableEntityCommand)this).InfoObject;

                return policy.Id;
            }
            set
            {
                // The id here always comes from the policy object held by the lookup edit, so it
                // cannot be assigned separately.
                throw new NotSupportedException("Cannot set the PolicyID on the OpenChangeManagementPolicyFromLookupEditCommand");
            }
        }

        /// <summary>
        /// Creates an instance of OpenChangeManagementPolicyFromLookupEditCommand
        /// </summary>
        /// <param name="module">ChangeManagementModule</param>
        public OpenChangeManagementPolicyFromLookupEditCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Creates a deep copy of the current object.
        /// </summary>
        /// <returns>The newly cloned ApplicationCommand object</returns>
        public override object Clone()
        {
            OpenChangeManagementPolicyFromLookupEditCommand newObject = new OpenChangeManagementPolicyFromLookupEditCommand(base.Module);
            this.CloneProperties(newObject);

            return newObject;
        }
   }
}
