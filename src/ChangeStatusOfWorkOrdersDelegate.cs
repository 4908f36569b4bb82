using System;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// A delegate for the ChangeStatusOfWorkOrders method.  
  /// This method gets invoked as a result of changing the 
  /// status of work orders. 
  /// </summary>
  /// <param name="selectedWorkOrderIds">The selected work orders whose status will be changed.</param>
  /// <param name="dbSession">An instanced DBSession</param>
  /// <param name="newWorkOrderStatus">The new WorkOrderStatus to be assigned to the selectedWorkOrders.</param>
  /// <param name="workOrderNote">A WorkOrderNote that contains the User's Note about the change of 
  /// WorkOrderStatus.</param>
  /// <param name="dateCompleted">A DateTime that represents when the new WorkOrderStatus will be considered complete.</param>
  public delegate void ChangeStatusOfWorkOrdersDelegate(IdCollection selectedWorkOrderIds,
    DBSession dbSession, WorkOrderStatus newWorkOrderStatus, WorkOrderNote workOrderNote, DateTime dateCompleted);
}
