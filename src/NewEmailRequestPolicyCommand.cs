/*
 * Creates a new email request policy through the policy dialog, starting with the name given in
 * EntityName. On OK only NewEntity is set; NewEntityInfo is left as it was. On cancel both are
 * cleared and the command is cancelled. Only administrators may run it, and it is enabled only
 * when multiple ERM policies are licensed. The info object for a policy is simply its integer id.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("NewEmailRequestPolicy")]
	public sealed class NewEmailRequestPolicyCommand : CreateEntityCommand
	{
		public NewEmailRequestPolicyCommand(ApplicationModule module)
			: base(module)
		{
		}
        public override object Clone()
        {
            NewEmailRequestPolicyCommand cmd = new NewEmailRequestPolicyCommand(Module);
            CloneProperties(cmd);
            return cmd;
        }

		#region ApplicationCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.NewEmailRequestPolicy;
			}
		}

		protected override void AuthorizeCommand()
		{
			ValidateAdministratorAuthorization();
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool result = base.IsEnablingPrerequisiteMet;

				if (result)
				{
					result = HelpDeskCommon.IsLicensedForMultipleERMPolicies;
				}

				return result;
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			EmailRequestPolicy policy = new EmailRequestPolicy();
			// Pre-fills the name supplied by the caller, such as text typed into a combo box.
			policy.Name = EntityName;

			EmailRequestPolicyDialog policyDialog = new EmailRequestPolicyDialog(policy, EditableObjectChangeType.New);

			DialogResult result = policyDialog.ShowDialog();

			if (result == DialogResult.OK)
			{
				NewEntity = policy;
			}
			else
			{
				// Cancelling clears both results and flags the command as cancelled.
				NewEntity = null;
				NewEntityInfo = null;
				args.Cancel = true;
			}
		}

		#endregion

        /// <summary>
        /// Uses the id itself as the info object, so no service lookup happens here.
        /// </summary>
        protected override object GetInfoObject(DBSession dbSession, int id)
        {
            return id;
        }
	} // NewEmailRequestPolicyCommand
}
