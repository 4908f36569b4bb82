using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>Gets the current work order BOM entity from the active form.</summary>
	[CommandHandler("GetCurrentEntity")]
	public sealed class GetCurrentEntityCommand : WorkOrderCommand
	{
		/// <summary>Gets the application/framework specific error code for this operation.</summary>
		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.GetCurrentEntity;
			}
		}

		public GetCurrentEntityCommand(ApplicationModule module)
			: base(module)
		{
		}

		#region Public Properties

		/// <summary>Gets the result of the command.</summary>
		public WorkOrder Result
		{
			get { return (WorkOrder)_result; }
			set { _result = value; }
		}

		#endregion

		/// <summary>
		/// Returning the current work order needs only view rights, not modify rights.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
		}

		/// <summary>
		/// Result holds whatever GetCurrentWorkOrder returns; the getter casts it back to
		/// WorkOrder.
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			this.Result = GetCurrentWorkOrder();
		}

		#region ApplicationCommand Clone Support

		/// <summary>Clone the object.</summary>
		/// <returns>A new copy of the object.</returns>
		public override object Clone()
		{
			GetCurrentEntityCommand clone = new GetCurrentEntityCommand(Module);
			CloneProperties(clone);

			return clone;
		}

		#endregion
	}
}
