/*
 * Carries the outcome of one work order for display. Both constructors forward the summary text,
 * outcome, reason and description to OutcomeSummary, while Id and Summary are plain settable
 * values.
 */
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This class represents the OuputSummary for non asset merge reports...
    /// </summary>
    public class SimpleWorkOrderOutcomeSummary : OutcomeSummary
    {
        private int _id = 0;
        private string _summary;

        public string Summary
        {
            get { return _summary; }
            set { _summary = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Reads workOrder.Summary, so a null work order throws before the base constructor runs.
        /// The constructors never set Summary or Id here, so they stay null and 0 until assigned.
        /// </summary>
        public SimpleWorkOrderOutcomeSummary(WorkOrder workOrder, Outcome outcome, Reason reason, string description)
            : base(workOrder.Summary, outcome, reason, description)
        {
            
        }
        public SimpleWorkOrderOutcomeSummary(string workOrderSummary, Outcome outcome, Reason reason, string description)
            : base(workOrderSummary, outcome, reason, description)
        {

        }
    }
}
