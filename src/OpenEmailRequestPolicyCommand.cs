/*
 * Opens an email request policy for editing, with the policy's integer id serving as the info
 * object. It loads the policy by id through the service; if nothing is found, it reports the id as
 * the missing item. Otherwise it shows the policy dialog and disposes it afterwards, and a result
 * other than OK cancels the command when args is present. Running needs administrator rights and a
 * Receive license, and the command is enabled only when ERM policies are licensed.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("OpenEmailRequestPolicy")]
	public sealed class OpenEmailRequestPolicyCommand : ComboBoxOpenEntityCommand<int, EmailRequestPolicy>
	{
		public OpenEmailRequestPolicyCommand(ApplicationModule module)
			: base(module)
		{
		}

		/// <summary>
		/// Typed name for the inherited InfoObject; for this command the info object is the policy
		/// id.
		/// </summary>
		public int PolicyId
		{
			get { return InfoObject; }
			set { InfoObject = value; }
		}
        public override object Clone()
        {
            OpenEmailRequestPolicyCommand cmd = new OpenEmailRequestPolicyCommand(Module);
            CloneProperties(cmd);
            return cmd;
        }

		#region ApplicationCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.OpenEmailRequestPolicy;
			}
		}

		protected override void AuthorizeCommand()
		{
			ValidateAdministratorAuthorization();

			// The license is validated only after authorization has passed.
			if (IsAuthorized)
			{
				ValidateLicense(LicenseItemName.Receive);
			}
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool result = base.IsEnablingPrerequisiteMet;

				if (result)
				{
					// Checks for the single-policy ERM license rather than the multiple-policy
					// license that the New commands require.
					result = HelpDeskCommon.IsLicensedForERMPolicies;
				}

				return result;
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Returns null when no policy exists for PolicyId, which leads to the message branch.
			EmailRequestPolicy policy = RetrieveBOMObject(PolicyId);

			if (policy == null)
			{
				// No name is available here, so the id is shown as text.
				DisplayItemNotInLookupTableMessage(PolicyId.ToString(), -1);
			}
			else
			{
				System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.None;

                // The using block disposes the dialog even if ShowDialog throws.
                using (EmailRequestPolicyDialog ermpolDialog = new EmailRequestPolicyDialog(policy, EditableObjectChangeType.Open))
				{
                    dlgResult = ermpolDialog.ShowDialog();
                    policy = ermpolDialog.Policy;

					// Any result other than OK, including Cancel or closing the window, marks the
					// command as cancelled.
					if (dlgResult !=  DialogResult.OK)
					{
						if (args != null)
							args.Cancel = true;
					}
				} // dlg IDisposable

			}
		}

		#endregion

		/// <summary>
		/// Loads the full policy for the id through the help desk service.
		/// </summary>
		protected override EmailRequestPolicy GetBOMObject(DBSession dbSession, int policyId)
		{
			return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetEmailRequestPolicy(dbSession, policyId);
		}

        /// <summary>
        /// Returns the id unchanged, since the id itself is the info object.
        /// </summary>
        protected override int GetInfoObject(DBSession dbSession, int id)
        {
            return id;
        }
	} // OpenEmailRequestPolicyCommand
}
