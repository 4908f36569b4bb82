/*
 * Extends the simple outcome summary with requestor, assigned technician, status text and a
 * numeric type indicator, all plain settable values. Both constructors pass straight through to
 * the string constructor of SimpleWorkOrderOutcomeSummary.
 */
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This class represents the OuputSummary for non asset merge reports...
    /// </summary>
    public class WorkOrderOutcomeSummary : SimpleWorkOrderOutcomeSummary
    {
        /// <summary>
        /// Starts at 0 and no constructor sets it, so it stays 0 until a caller assigns it after
        /// construction.
        /// </summary>
        private int _typeIndicator = 0;
        private string _requestor;
        private string _assignedTechnician;
        private string _status;

        public int TypeIndicator
        {
            get { return _typeIndicator; }
            set { _typeIndicator = value; }
        }
        
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string AssignedTechnician
        {
            get { return _assignedTechnician; }
            set { _assignedTechnician = value; }
        }

        public string Requestor
        {
            get { return _requestor; }
            set { _requestor = value; }
        }



        /// <summary>
        /// Passes workOrder.Summary, not the work order itself, to the base string constructor, so
        /// a null work order throws here.
        /// </summary>
        public WorkOrderOutcomeSummary(WorkOrder workOrder, Outcome outcome, Reason reason, string description)
            : base(workOrder.Summary, outcome, reason, description)
        {
            
        }
        public WorkOrderOutcomeSummary(string workOrderSummary, Outcome outcome, Reason reason, string description)
            : base(workOrderSummary, outcome, reason, description)
        {

        }
    }
}
