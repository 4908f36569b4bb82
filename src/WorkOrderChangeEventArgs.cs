/*
 * Event data for a change to a work order, built either from the work order object or from just
 * its id.
 */
using ComponentModel = System.ComponentModel;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public class WorkOrderChangeEventArgs : EditableObjectChangeEventArgs
  {
    #region Fields

    private int _workOrderId;

    #endregion

    #region Properties

    public WorkOrder WorkOrder
    {
      get
      {
        return (WorkOrder)EditableObject;
      }
    }

    /// <summary>
    /// Returns the attached work order's id when there is one. Otherwise it falls back to the
    /// stored id, which stays 0 when the object constructor was given null.
    /// </summary>
    public int WorkOrderId
    {
      get
      {
        if (WorkOrder == null)
        {
          return _workOrderId;
        }
        else
        {
          return WorkOrder.Id;
        }
      }
    }

    #endregion

    #region Constructor

    public WorkOrderChangeEventArgs(WorkOrder workOrder, EditableObjectChangeType editableObjectChangeType) : base(workOrder, editableObjectChangeType) { }

    public WorkOrderChangeEventArgs(int workOrderId, EditableObjectChangeType editableObjectChangeType) : base(null, editableObjectChangeType) 
    {
      _workOrderId = workOrderId;
    }

    #endregion
  }
}
