using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>Represents a command that is used to delete records from the WorkOrderTemplate table.</summary>
	public partial class DeleteWorkOrderTemplateCommand : ApplicationCommand
	{
		private const int WorkOrdersOpenInEditorsDialogCaptionMetadataId	= 1418;
		private const int WorkOrdersOpenInEditorsDialogMessageMetadataId	= 1419;

		public DeleteWorkOrderTemplateCommand(ApplicationModule module)
			: base(module)
		{
		}

		#region ApplicationCommand Members
		/// <summary>
		/// The arguments must really be WorkOrderEventArgs; any other type makes the cast below
		/// throw.
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			WorkOrderEventArgs deleteArgs = (WorkOrderEventArgs)(object)args;
			BrariVan.Core.BOM.IdCollection workOrderIds = deleteArgs.WorkOrderIds;

			// An empty selection cancels the command at once, so no dialog is shown and nothing is
			// deleted.
			if (workOrderIds.Count == 0)
			{
				args.Cancel = true;
				return;
			}

			// The wait cursor stays up while the delete dialog is prepared and shown.
			using (new WaitCursor())
			{
				// Cancelling or declining the dialog marks the command as cancelled so callers
				// treat it as not done.
				if (ShowDeleteDialog(workOrderIds) == false)
					args.Cancel = true;
			}
		}

		/// <summary>Clone the object.</summary>
		/// <returns>A new copy of the object.</returns>
		public override object Clone()
		{
			DeleteWorkOrderTemplateCommand clone = new DeleteWorkOrderTemplateCommand(Module);
			CloneProperties(clone);

			return clone;
		}

		#endregion

		#region ApplicationCommand Members

		/// <summary>Gets the application/framework specific error code for this operation.</summary>
		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.DeleteWorkOrderTemplate;
			}
		}

		#endregion
	}
}
