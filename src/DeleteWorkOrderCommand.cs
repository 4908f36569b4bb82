/*
 * Deletes one or more selected help-desk work orders. Ids are gathered from the selected ids or,
 * failing that, from the selected work order objects. The actual deletion is done through
 * ShowDeleteDialog under a wait cursor. The command is cancelled when there is nothing to delete
 * or when ShowDeleteDialog reports failure.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using TdeErrorCode = BrariVan.Application.Framework.AOM.CommandErrorCode;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("DeleteWorkOrder")]
	public sealed partial class DeleteWorkOrderCommand : WorkOrderCommand
	{
	    private const int WorkOrdersOpenInEditorsDialogCaptionMetadataId = 1418;
	    private const int WorkOrdersOpenInEditorsDialogMessageMetadataId = 1419;

		protected override ErrorCode ErrorCode
		{
            get { return HelpDeskModuleErrorCode.DeleteWorkOrder; }
        }

        public DeleteWorkOrderCommand(ApplicationModule module)
			: base(module)
		{
		}

        protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.DeleteWorkOrder);            
		}

        /// <summary>
        /// A multiple selection enables the command without any per-item check. A single selection
        /// also needs CanDeleteSelectedWorkOrder; with no selection the command stays disabled.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
                bool isEnabled = false;

                if (SelectedWorkOrdersCount > 1)
                {
                    isEnabled = true;
                }
                else if(SelectedWorkOrdersCount == 1 && CanDeleteSelectedWorkOrder)
                {
                    isEnabled = true;
                }

				return isEnabled;
            }
        }

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            IdCollection selectedWorkOrderIds = GetWorkOrderIds();
            
            if (null == selectedWorkOrderIds)
		    {
                // An explicit exception is thrown here instead of letting a later dereference
                // fail.
                throw new NullReferenceException("selectedWorkOrderIds is null");
            }
            else if (selectedWorkOrderIds.Count == 0)
            {
                // An empty selection cancels the command without showing any dialog.
                args.Cancel = true;
                return;
            }

            using (new WaitCursor())
            {
                // ShowDeleteDialog returns true if the deletion was successful
                if (!ShowDeleteDialog(selectedWorkOrderIds))
                {
                    args.Cancel = true;
                }
            }
		}

        /// <summary>
        /// Prefers the selected id list when it has entries. Otherwise it builds a new list from
        /// the selected work order objects, skipping null entries, and it may return an empty list.
        /// </summary>
        IdCollection GetWorkOrderIds()
        {
            // Select the workorder ids we want to delete - first try to delete selected ids if available,
            // otherwise try to delete selected workorders
            IdCollection workOrderIdsToDelete;

            if (SelectedWorkOrderIds != null && SelectedWorkOrderIds.Count > 0)
            {
                workOrderIdsToDelete = SelectedWorkOrderIds;
            }
            else
            {
                IdCollection workOrderIds = new IdCollection();
                if (SelectedWorkOrders != null && SelectedWorkOrders.Count > 0)
                {
                    foreach (WorkOrder wo in SelectedWorkOrders)
                    {
                        if (null != wo)
                        {
                            workOrderIds.Add(wo.Id);
                        }
                    }
                }

                workOrderIdsToDelete = workOrderIds;
            }

            return workOrderIdsToDelete;
        }

		/// <summary>
		/// Builds a new command on the same module and lets CloneProperties transfer state onto it.
		/// </summary>
		public override object Clone()
		{
		    var command = new DeleteWorkOrderCommand(Module);
			CloneProperties(command);
			return command;
		}
	}
}
