/*
 * Command execution event data that adds a settable collection of work order ids to the named
 * arguments. The ids stay null until a caller assigns them.
 */
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class WorkOrderEventArgs : CommandExecutionEventArgs
    {
        private IdCollection _workOrderIds;

        public WorkOrderEventArgs(string name) : base(name)
        {

        }


        public IdCollection WorkOrderIds
        {
            get { return _workOrderIds; }
            set { _workOrderIds = value; }
        }
    } 
}
