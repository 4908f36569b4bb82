/*
 * Opens an incident template by passing the Id from its summary info to the help desk module's
 * work order opener, under a wait cursor. Only administrators may run it. Both lookup overrides
 * return null, so execution depends entirely on IncidentTemplateInfo having been set before the
 * command runs.
 */
using BrariVan.Application.Framework.AOM;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("OpenIncidentTemplate")]
	public sealed class OpenIncidentTemplateCommand : ComboBoxOpenEntityCommand<IncidentTemplateInfo, IncidentTemplate>
	{
		private OpenWorkOrderTemplateCommand _openWorkOrderTemplateCommand;

		public OpenIncidentTemplateCommand(ApplicationModule module)
			: base(module)
		{
			_openWorkOrderTemplateCommand = new OpenWorkOrderTemplateCommand(module);
		}

		/// <summary>
		/// Typed name for the inherited InfoObject; ExecuteCore reads its Id, so a null value fails
		/// there with a NullReferenceException.
		/// </summary>
		public IncidentTemplateInfo IncidentTemplateInfo
		{
			get { return InfoObject; }
			set { InfoObject = value; }
		}

        public override object Clone()
        {
            OpenIncidentTemplateCommand cmd = new OpenIncidentTemplateCommand(Module);
            CloneProperties(cmd);
            return cmd;
        }

		#region ApplicationCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.OpenIncidentTemplate;
			}
		}

		/// <summary>
		/// Only administrators may open incident templates.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateAdministratorAuthorization();
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			using (WaitCursor waitCursor = new WaitCursor())
			{
				// The template id is handed to the same opener used for work orders.
				HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder(IncidentTemplateInfo.Id);
			}
		}

		#endregion

		/// <summary>
		/// Returns null instead of querying the service; execution does not load a full template.
		/// </summary>
		protected override IncidentTemplate GetBOMObject(DBSession dbSession, IncidentTemplateInfo tInfoObject)
		{
			return null;
		}

		/// <summary>
		/// Returns null for every id; no info object is loaded through this command.
		/// </summary>
		protected override IncidentTemplateInfo GetInfoObject(DBSession dbSession, int id)
		{
			return null;
		}
	} // OpenIncidentTemplateCommand
}
