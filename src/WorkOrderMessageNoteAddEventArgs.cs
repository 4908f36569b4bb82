/*
 * Change event data for an email message note on a work order. The work order is exposed through
 * the base editable object, and its id is also kept in a field so it can still be read if that
 * object is null.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class WorkOrderMessageNoteAddEventArgs : EditableObjectChangeEventArgs
    {
        private EmailMessageWorkOrderNote _emailMessageWorkOrderNote;
        private int _workOrderId;
        
        public WorkOrder WorkOrder
        {
            get
            {
                // The constructor hands the work order to the base as its editable object; a
                // different object there would make this cast throw.
                return (WorkOrder)this.EditableObject;
            }
        }

        public int WorkOrderId
        {
            get
            {
                // Falls back to the id captured at construction.
                if(WorkOrder == null)
                {
                    return this._workOrderId;
                }
                return this.WorkOrder.Id;
            }
        }

        public EmailMessageWorkOrderNote EmailMessageWorkOrderNote
        {
            get
            {
                return this._emailMessageWorkOrderNote;
            }
        }

        public WorkOrderMessageNoteAddEventArgs(EmailMessageWorkOrderNote emailMessageWorkOrderNote, WorkOrder workOrder, EditableObjectChangeType editableObjectChangeType)
                : base(workOrder,editableObjectChangeType)
        {
            // The id is read from workOrder here, so a null work order throws before the event
            // args exist.
            _workOrderId = workOrder.Id;
            _emailMessageWorkOrderNote = emailMessageWorkOrderNote;
        }
    }
}
