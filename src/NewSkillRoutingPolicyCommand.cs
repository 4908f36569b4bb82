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
    /// This command adds a new skill routing policy.
    /// </summary>
    [CommandHandler("NewSkillRoutingPolicy")]
    public sealed class NewSkillRoutingPolicyCommand : CreateEntityCommand
    {
        /// <summary>
        /// Gets error code to be used if exception is trapped
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewSkillRoutingPolicy; }
        }

        /// <summary>
        /// Accepts command module owner object
        /// </summary>
        /// <param name="module">Command module owner object</param>
        public NewSkillRoutingPolicyCommand(ApplicationModule module)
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
        /// Actually executes the command:  adds a new skill routing policy.
        /// </summary>
        /// <param name="sender">Object that sent this command</param>
        /// <param name="args">Arguments to this command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            SkillRoutingPolicy newPolicy = new SkillRoutingPolicy();

            newPolicy.Name = this.EntityName;

            // The search-dialog path ignores the dialog result and leaves NewEntity unset.
            if (sender is ModuleSearchDialog)
            {
                SkillRoutingPolicyDetailWindow detailForm = new SkillRoutingPolicyDetailWindow(newPolicy, EditableObjectChangeType.Add);
                detailForm.ShowDialog();
            }
            else
            {
                using (SkillRoutingPolicyDetailWindow detailForm = new SkillRoutingPolicyDetailWindow(newPolicy, EditableObjectChangeType.Add))
                {
                    DialogResult result = detailForm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // NewEntity is set only on OK. On cancel both entity fields are cleared
                        // and args must be non-null.
                        this.NewEntity = newPolicy;
                    }
                    else
                    {
                        this.NewEntity = null;
                        this.NewEntityInfo = null;
                        args.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// In the case of skill routing policy, this just returns the ID.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override object GetInfoObject(DBSession dbSession, int id)
        {
            // The id itself serves as the info object for skill routing policies.
            return id;
        }

        /// <summary>
        /// Shallow copy of command object
        /// </summary>
        /// <returns>Command meta data object</returns>
        public override object Clone()
        {
            NewSkillRoutingPolicyCommand cloned = new NewSkillRoutingPolicyCommand(this.Module);

            this.CloneProperties(cloned);

            return cloned;
        }
    }
}
