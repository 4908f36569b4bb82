/*
 * Event data pairing a work order with a solution. Both are set only by the constructor, which
 * stores them without checking for null.
 */
using System;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.HelpDesk.Searches;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SolutionInsertEventArgs : EventArgs
    {
        #region Properties

        public WorkOrder WorkOrder { get; private set; }

        public Solution Solution { get; private set; }
        #endregion

        public SolutionInsertEventArgs(WorkOrder workOrder, Solution solution)
        {
            WorkOrder = workOrder;
            Solution = solution;
        }
    }
}
