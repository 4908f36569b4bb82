/*
 * Abstract base for commands that insert content into a work order resolution note. It requires
 * the modify-work-order right and decides when the command is enabled. With two or more work
 * orders selected it is enabled without checking each one. With exactly one selected, that order
 * must be modifiable. With none, it is disabled.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>Represents the Insert Into Resolution command</summary>
	public abstract class InsertIntoResolutionNoteCommand : WorkOrderCommand
	{
		#region Construction & Destruction

		public InsertIntoResolutionNoteCommand(ApplicationModule module)
			: base(module)
		{
		}

		#endregion

		#region ApplicationCommand Members

		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool result = false;

				if (SelectedWorkOrdersCount > 1)
				{
					result = true;
				}
				else if ((SelectedWorkOrdersCount == 1) && (CanModifySelectedWorkOrder == true))
				{
					result = true;
				}

				return result;
			}
		}

		#endregion
	}
}
