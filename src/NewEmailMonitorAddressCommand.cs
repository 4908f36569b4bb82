/*
 * Creates a new email monitor address by showing the address dialog for an empty object. On OK the
 * new object and its summary info, read again by id, become the command's new entity. On cancel
 * both are cleared and the command is cancelled. Running requires administrator rights or a
 * specific help desk operation, plus a Receive license. The command is enabled only when multiple
 * ERM policies are licensed.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("NewEmailMonitorAddress")]
	public sealed class NewEmailMonitorAddressCommand : CreateEntityCommand
	{
		public NewEmailMonitorAddressCommand(ApplicationModule module)
			: base(module)
		{
		}
        public override object Clone()
        {
            NewEmailMonitorAddressCommand cmd = new NewEmailMonitorAddressCommand(Module);
            CloneProperties(cmd);
            return cmd;
        }

		#region ApplicationCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.NewEmailMonitorAddress;
			}
		}

		protected override void AuthorizeCommand()
		{
			// Passes for an administrator or for a user granted the on-the-fly email monitor
			// address operation.
			ValidateAdministratorAuthorizationOrOperation(HelpDeskSecurableOperations.AddOnTheFlyEmailMonitorAddress);
			
			// The license is checked only when authorization already passed, so an unauthorized
			// user is turned away before any license check.
			if (IsAuthorized)
			{
				ValidateLicense(LicenseItemName.Receive);
			}
		}

		/// <summary>
		/// Enabled only when the inherited conditions hold and the multiple-ERM-policy license is
		/// present; the license is not checked if the inherited test fails.
		/// </summary>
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
			EmailMonitorAddress policy = new EmailMonitorAddress();
			// The dialog edits the new object in place, so after OK its fields and Id are read
			// from that same object.
			EmailMonitorAddressDialog dlg = new EmailMonitorAddressDialog(policy, EditableObjectChangeType.New);
			DialogResult result = dlg.ShowDialog();

			if (result == DialogResult.OK)
			{
				NewEntity = policy;
				// Fetches summary info for the new address by its Id so the caller gets both the
				// full object and its info.
				NewEntityInfo = RefreshInfoObject(policy.Id);
			}
			else
			{
				// Both results are cleared so a cancelled run leaves no stale entity behind.
				NewEntity = null;
				NewEntityInfo = null;

                args.Cancel = true;
			}
		}

		#endregion

        /// <summary>
        /// Loads the EmailMonitorAddressInfo for an id through the help desk service.
        /// </summary>
        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetEmailMonitorAddressInfo(dbSession, Id);
        }
	} // NewEmailMonitorAddressCommand
}
