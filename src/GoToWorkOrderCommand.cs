/*
 * Asks the user for a work order number, checks through the help desk service whether it may be
 * opened, and then opens it or explains why not. The prompt runs in a loop: after an "insufficient
 * rights" or "not found" result the dialog is shown again, filled in with the number just tried,
 * so the user can correct it. Cancelling the dialog ends the command. A failure reason other than
 * those two leaves the loop without any message.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>Represents the GoToWorkOrder command</summary>
	[CommandHandler("GoToWorkOrder")]
	public sealed class GoToWorkOrderCommand : WorkOrderCommand
	{
		/// <summary>
		/// Localized title and text for the "work order not found" message; the text is a format
		/// string that receives the work order id.
		/// </summary>
		private const int	WorkOrderNotFoundDialogTitleMetadataId	= 6358;
		private const int	WorkOrderNotFoundDialogTextMetadataId	= 6359;

		public GoToWorkOrderCommand(ApplicationModule module)
			: base(module)
		{
		}

		#region ApplicationCommand Members

		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			OpenWorkOrderFailureReason openFailureReason = OpenWorkOrderFailureReason.None;

			// -1 marks "no id entered yet", so the first dialog opens empty and later ones show
			// the last id tried.
			int workOrderId = -1;
			bool reshowDialog;

			do
			{
				// Reset on every pass so that only a handled failure below brings the dialog back.
				reshowDialog = false;

				using (GoToWorkOrderDialog dlg = new GoToWorkOrderDialog())
				{
					if (workOrderId != -1)
						dlg.WorkOrderId = workOrderId;

					if (dlg.ShowDialog() == DialogResult.OK)
					{
						//Get the Id of the Work Order selected by the User
						workOrderId = dlg.WorkOrderId;

						//Check if the User has sufficient Rights to open the Work Order
						bool canOpenWorkOrder;
						// A short-lived session opened with the current credentials serves only
						// the permission check and is closed before the work order is opened.
						using (DBSession dbSession = DBSession.OpenNew(TDE.Credentials))
						{
							using (dbSession.Connect())
							{
								// Returns whether the work order may be opened and, when it may
								// not, reports the reason through openFailureReason.
								canOpenWorkOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.VerifyOpenWorkOrderAction(dbSession, workOrderId, out openFailureReason);
							}
						}

						if (canOpenWorkOrder)
						{
							using (new WaitCursor())
							{
								// Open Work Order
								HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder(workOrderId);
							}
							// Leaves the do-while loop at once after a successful open.
							break;
						}
						else
						{
							// Any reason not matched below leaves reshowDialog false, so the loop
							// ends quietly.
							switch(openFailureReason)
							{
								case OpenWorkOrderFailureReason.InsufficientRights:
									//Display Insufficient Rights message
									TDE.ShowErrorDialog(HelpDeskModuleErrorCode.InsufficientRights, workOrderId);
									reshowDialog = true;

									break;
					
								case OpenWorkOrderFailureReason.NotFound:
									// Work Order Not Found
									ILocalizer localizer = Localization.GetDefaultLocalizer();
									// The not-found text is formatted with the id, e.g. id 42 is
									// inserted where the format string places it.
									TDE.ShowDialog(string.Format(localizer[WorkOrderNotFoundDialogTextMetadataId], workOrderId),
										localizer[WorkOrderNotFoundDialogTitleMetadataId], 
										MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									reshowDialog = true;
									break;
							}
						}
					}
				}					//GoToWorkOrderDialog

			} while (reshowDialog);
		}

		/// <summary>Clone the object.</summary>
		/// <returns>A new copy of the object.</returns>
		public override object Clone()
		{
			GoToWorkOrderCommand clone = new GoToWorkOrderCommand(Module);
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
				return HelpDeskModuleErrorCode.FindWorkOrder;
			}
		}

		#endregion
	}
}
