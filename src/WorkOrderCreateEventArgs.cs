/*
 * Event data for a created work order, holding either the work order object or only its id.
 */
using System;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public class WorkOrderCreateEventArgs : EventArgs
  {
    #region Fields

    private WorkOrder _workOrder;
    private int _workOrderId;

    #endregion

    #region Properties

    public WorkOrder WorkOrder
    {
      get
      {
        return _workOrder;
      }
    }

    /// <summary>
    /// This is 0 when the object was built from a work order, and WorkOrder is null when it was
    /// built from an id, because each constructor sets only one field.
    /// </summary>
    public int WorkOrderId
    {
      get
      {
        return _workOrderId;
      }
    }

    #endregion

    #region Constructors

    public WorkOrderCreateEventArgs(WorkOrder workOrder)
    {
      _workOrder = workOrder;
    }

    public WorkOrderCreateEventArgs(int workOrderId)
    {
      _workOrderId = workOrderId;
    }

    #endregion
  }
}
