using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Reads one work order on a background thread, so that HelpDeskModule can fetch an order
    /// ahead of the user opening it (PreFetchWorkOrder) and hand it over later (GetWorkOrder).
    /// </summary>
    internal class WorkOrderRetriever : IThreadWorkItem
    {
        private readonly int _workOrderId;
        // Written by the worker thread and read by the UI thread, which waits on the worker's
        // handle only while this is still null.
        private volatile WorkOrder _workOrder;

        public WorkOrderRetriever(int workOrderId)
        {
            _workOrderId = workOrderId;
        }

        /// <summary>
        /// The id of the work order this retriever reads.
        /// </summary>
        public int WorkOrderId
        {
            get { return _workOrderId; }
        }

        /// <summary>
        /// The work order read, or null while the read is running (or when it failed).
        /// </summary>
        public WorkOrder WorkOrder
        {
            get { return _workOrder; }
        }

        /// <summary>
        /// Reads the order the same way as HelpDeskModule's own read: in a short-lived session of
        /// its own, locked, because GetWorkOrder hands it to an editor opened in modify mode in
        /// place of a locked read.
        /// </summary>
        public void Execute()
        {
            _workOrder = HelpDeskAddIn.Instance.HelpDeskModule.RetrieveWorkOrder(_workOrderId, true);
        }
    }
}
