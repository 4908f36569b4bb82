/*
 * Opens every selected work order in its own editor. The items may be WorkOrder objects or bare
 * ids. Before opening more than a threshold number of items, the user is asked to confirm. Any
 * failure while opening is rethrown as an ApplicationErrorException.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;

using TdeErrorCode = BrariVan.Application.Framework.AOM.CommandErrorCode;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("OpenWorkOrder")]
	public sealed class OpenWorkOrderCommand : WorkOrderCommand
	{
	    private const int _WarnOnEditingManyRowsMessageMetadataId = 4944;
        private const int _WarnOnEditingManyRowsMessageTitleMetadataId = 4943;
        /// <summary>
        /// The warning appears only for counts strictly above this value: 6 selected items prompt,
        /// 5 do not.
        /// </summary>
        private const int _WarnOnEditingManyRowsThreshold = 5;

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenWorkOrder; }
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnabled = false;

                // Enabled for any non-empty selection, including one that mixes unsaved items.
                if (SelectedWorkOrdersCount >= 1)
                {
                    isEnabled = true;
                }

                return isEnabled;
            }
        }

        public OpenWorkOrderCommand(ApplicationModule module)
			: base(module)
		{
		}

        protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);                      
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            System.Collections.IList selectedWorkOrders = SelectedWorkOrders;
            // When no work order objects are available, the list of ids is iterated instead, and
            // its entries are unboxed as int below.
            if (selectedWorkOrders == null)
            {
                selectedWorkOrders = SelectedWorkOrderIds;
            }
            
            if (selectedWorkOrders.Count > _WarnOnEditingManyRowsThreshold)
            {
                // The count shown in the message comes from SelectedWorkOrderIds, while the
                // threshold test uses the list that is actually iterated.
                DialogResult warningResult = HelpDeskAddIn.ShowDialog(
                    _WarnOnEditingManyRowsMessageMetadataId,
                    _WarnOnEditingManyRowsMessageTitleMetadataId,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    SelectedWorkOrderIds.Count);

                // Only an explicit No stops the command; Yes continues to open every item.
                if (warningResult == DialogResult.No)
                {
                    return;
                }
            }
            
            using (new WaitCursor())
            {
                try
                {
                    foreach (object workOrderID in selectedWorkOrders)
                    {
                        // Each entry is either a WorkOrder, opened by its Id, or a boxed int id.
                        // Any other type makes the cast throw, and the exception is wrapped below.
                        if (workOrderID is WorkOrder)
                        {
                            HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder((workOrderID as WorkOrder).Id);
                        }
                        else
                        {
                            HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder((int)workOrderID);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The first exception ends the loop, so work orders after the failing one are
                    // not opened.
                    throw new ApplicationErrorException(exception,
                        TdeErrorCode.InvalidPropertyValue, Data);
                }
            }
		}

        public override object Clone()
		{
		    var command = new OpenWorkOrderCommand(Module);
			CloneProperties(command);
			return command;
		}
	}
}
