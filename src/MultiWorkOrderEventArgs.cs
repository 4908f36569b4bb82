/*
 * Event data that carries a collection of work order ids, created lazily so that a read never
 * returns null.
 */
using System;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public class MultiWorkOrderEventArgs : EventArgs
  {
    #region Fields

    private IdCollection _workOrderIds;

    #endregion

    #region Properties

    public IdCollection WorkOrderIds
    {
      get
      {
        if (_workOrderIds == null)
        {
          _workOrderIds = new IdCollection();
        }

        return _workOrderIds;
      }
      set
      {
        // Null may be assigned here; the next read then puts a new empty collection in its place.
        _workOrderIds = value;
      }
    }

    #endregion

    #region Constructors

    public MultiWorkOrderEventArgs() { }

    public MultiWorkOrderEventArgs(IdCollection workOrderIds)
    {
      WorkOrderIds = workOrderIds;
    }

    #endregion
  }
}
