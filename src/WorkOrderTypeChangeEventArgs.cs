/*
 * Event data for a change to a work order type, exposing the edited object as a WorkOrderType
 * along with a parent id that can be set.
 */
using ComponentModel = System.ComponentModel;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public class WorkOrderTypeChangeEventArgs : EditableObjectChangeEventArgs
  {
    #region Fields

    private int _parentId;

    #endregion

    #region Properties

    public WorkOrderType WorkOrderType
    {
      get
      {
        // A null object gives null, and a non-null object of another type makes the cast throw.
        return (WorkOrderType)EditableObject;
      }
    }

    public int ParentId
    {
      get
      {
        return _parentId;
      }
      set
      {
        _parentId = value;
      }
    }

    #endregion

    #region Constructor

    public WorkOrderTypeChangeEventArgs(WorkOrderType workOrderType, EditableObjectChangeType editableObjectChangeType) : base(workOrderType, editableObjectChangeType) 
    {
      // The parent id always starts at 0, and callers can change it afterwards through the setter.
      ParentId = 0;
    }

    #endregion
  }
}
