using System.Collections;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public sealed partial class DeleteWorkOrderCommand
    {
        /// <summary>
        /// Shows the delete dialog for the work orders and returns true when the user deleted them. Work
        /// orders that are open in a window can't be deleted: the user is told to close them first.
        /// The dialog extends the selection with the incidents and assignments related to it.
        /// </summary>
        internal static bool ShowDeleteDialog(IdCollection workOrderIds)
        {
            foreach (int workOrderId in workOrderIds)
            {
                if (TDE.FindOpenedEditor(WorkOrderDetailWindow.BuildWindowIdentifier(workOrderId)) != null)
                {
                    HelpDeskAddIn.Instance.ShowDialog(WorkOrdersOpenInEditorsDialogMessageMetadataId,
                        WorkOrdersOpenInEditorsDialogCaptionMetadataId, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            using (DeleteWorkOrderDialog dialog = new DeleteWorkOrderDialog(workOrderIds, GetAssignmentIncidentRelations))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// The rows [assignmentId, incidentId] of every incident that the selection holds, or that an
        /// assigment of the selection belongs to.
        /// </summary>
        private static IList GetAssignmentIncidentRelations(DBSession dbSession, IdCollection workOrderIds)
        {
            var service = HelpDeskAddIn.Instance.HelpDeskModule.Service;
            ArrayList relations = new ArrayList();
            IdCollection incidentIds = new IdCollection();
            foreach (int workOrderId in workOrderIds)
            {
                Assignment assignment = service.GetWorkOrder(dbSession, workOrderId, false) as Assignment;
                int incidentId = assignment == null ? workOrderId : assignment.ParentIncidentId;
                if (incidentIds.Contains(incidentId))
                {
                    continue;
                }
                incidentIds.Add(incidentId);
                foreach (Assignment child in service.FindAllAssignments(dbSession, incidentId))
                {
                    relations.Add(new object[] { child.Id, incidentId });
                }
            }
            return relations;
        }
    }
}
