using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class DeleteWorkOrderTemplateCommand
    {
        /// <summary>
        /// Templates are work orders: they go through the work orders' delete dialog.
        /// </summary>
        private bool ShowDeleteDialog(IdCollection workOrderIds)
        {
            return DeleteWorkOrderCommand.ShowDeleteDialog(workOrderIds);
        }
    }
}
