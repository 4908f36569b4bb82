/*
 * Opens an existing email monitor address for editing, starting from its summary info. It loads
 * the full address from that info; if none comes back, it shows a "not in lookup table" message
 * using the address name. Otherwise it shows the edit dialog, and on OK it reloads the summary by
 * id into ModifiedInfoObject. GetBOMObject converts info to the full object through the service,
 * and GetInfoObject loads info by id. Administrator rights are required, and the command is always
 * enabled.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("OpenEmailMonitorAddress")]
	public sealed class OpenEmailMonitorAddressCommand : ComboBoxOpenEntityCommand<EmailMonitorAddressInfo, EmailMonitorAddress>
	{
		/// <summary>
		/// Metadata id of the localized message used when the selected address no longer exists.
		/// </summary>
		private const int EmailMonitorAddressIsDeletedMetadataId = 6053;

        public OpenEmailMonitorAddressCommand(ApplicationModule module)
			: base(module)
		{
		}

		/// <summary>
		/// Typed name for the inherited InfoObject; it must be set before execution because
		/// ExecuteCore reads its Name and uses it to load the address.
		/// </summary>
		public EmailMonitorAddressInfo EmailMonitorAddressInfo
		{
			get { return InfoObject; }
			set { InfoObject = value; }
		}

        public override object Clone()
        {
            OpenEmailMonitorAddressCommand cmd = new OpenEmailMonitorAddressCommand(Module);
            CloneProperties(cmd);
            return cmd;
        }
        
		#region ApplicationCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.OpenEmailMonitorAddress;
			}
		}

		protected override void AuthorizeCommand()
		{
			ValidateAdministratorAuthorization();
		}

		/// <summary>
		/// Always returns true, so the inherited enabling conditions are not consulted.
		/// </summary>
		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				return true;
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// A null result means no address could be loaded for this info, which is handled
			// below.
			EmailMonitorAddress emailMonitorAddress = RetrieveBOMObject(EmailMonitorAddressInfo);

			if (emailMonitorAddress == null)
			{
				// Reports the missing item by the name shown to the user rather than by id.
				DisplayItemNotInLookupTableMessage(EmailMonitorAddressInfo.Name, EmailMonitorAddressIsDeletedMetadataId);
			}
			else
			{
				EmailMonitorAddressDialog dlg = new EmailMonitorAddressDialog(emailMonitorAddress, EditableObjectChangeType.Open);
				DialogResult result = dlg.ShowDialog();

				if (result == DialogResult.OK)
				{
					// Reloads the summary after saving so the caller can refresh the combo box
					// entry with the edited values.
					ModifiedInfoObject = RetrieveInfoObject(emailMonitorAddress.Id);
				}
				else if (args != null)
				{
					// args is checked first because the command can be run with null args.
					args.Cancel = true;
				}
			}
		}

		#endregion

		/// <summary>
		/// Converts the info object into the full EmailMonitorAddress through the help desk
		/// service.
		/// </summary>
		protected override EmailMonitorAddress GetBOMObject(DBSession dbSession, EmailMonitorAddressInfo tInfoObject)
		{
			return HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(dbSession, tInfoObject);
		}

		/// <summary>
		/// Fetches summary info for an id, used when reloading after an edit.
		/// </summary>
		protected override EmailMonitorAddressInfo GetInfoObject(DBSession dbSession, int id)
		{
			return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetEmailMonitorAddressInfo(dbSession, id);
		}
	} // OpenEmailMonitorAddressCommand
}
