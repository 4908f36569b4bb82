using System.Windows.Forms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This command adds a new lifecycle policy.
    /// </summary>
    [CommandHandler("NewLifecyclePolicy")]
    public sealed class NewLifecyclePolicyCommand : CreateEntityCommand
    {
        /// <summary>
        /// Set by the caller before execution and cleared after the dialog, so the SLA binding
        /// applies to one run only.
        /// </summary>
        ServiceLevelAgreement _boundToSLA = null;

        /// <summary>
        /// Gets or sets the SLA 
        /// </summary>
        public ServiceLevelAgreement BoundToSLA
        {
            get { return _boundToSLA; }
            set { _boundToSLA = value; }
        }
        /// <summary>
        /// Gets error code to be used if exception is trapped
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewLifecyclePolicy; }
        }

        /// <summary>
        /// Accepts command module owner object
        /// </summary>
        /// <param name="module">Command module owner object</param>
        public NewLifecyclePolicyCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Command is restricted to users with Administrator privilege
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Validate current user against administrator privilege
            this.ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// Actually executes the command:  adds a new lifecycle policy.
        /// </summary>
        /// <param name="sender">Object that sent this command</param>
        /// <param name="args">Arguments to this command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            WorkOrderLifecyclePolicy newPolicy = new WorkOrderLifecyclePolicy(true);

            newPolicy.Name = this.EntityName;

            // From the search dialog the window is shown without disposal and without the SLA
            // binding, and its result does not set NewEntity.
            if (sender is ModuleSearchDialog)
            {
                LifecyclePolicyDetailWindow detailForm = new LifecyclePolicyDetailWindow(newPolicy, EditableObjectChangeType.Add);
                detailForm.ShowDialog();
            }
            else
            {
                using (LifecyclePolicyDetailWindow detailForm = new LifecyclePolicyDetailWindow(newPolicy, EditableObjectChangeType.Add))
                {
                    // The SLA must be assigned before ShowDialog so the window sees it while the
                    // user edits.
                    detailForm.BoundToSLA = _boundToSLA;
                    DialogResult result = detailForm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.NewEntity = newPolicy;
                    }
                    else
                    {
                        this.NewEntity = null;
                        this.NewEntityInfo = null;
                        // Args is dereferenced without a null check, so this path requires
                        // non-null args.
                        args.Cancel = true;
                    }
                    // Cleared on both OK and cancel so a later run does not reuse this SLA.
                    _boundToSLA = null;
                }
            }
        }

        /// <summary>
        /// In the case of lifecycle policy, this just returns the ID.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override object GetInfoObject(DBSession dbSession, int id)
        {
            // Policies have no separate info object, so the id itself stands in for it.
            return id;
        }

        /// <summary>
        /// Shallow copy of command object
        /// </summary>
        /// <returns>Command meta data object</returns>
        public override object Clone()
        {
            NewLifecyclePolicyCommand cloned = new NewLifecyclePolicyCommand(this.Module);

            this.CloneProperties(cloned);

            return cloned;
        }
    }
}
