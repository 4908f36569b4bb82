/*
 * Event data for copying a work order: the source id, plus the new work orders' ids held by the
 * base class.
 */
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public class WorkOrderCopyEventArgs : MultiWorkOrderEventArgs
  {
    #region Fields

    private int _sourceWorkOrderId;

    #endregion

    #region Properties

    public int SourceWorkOrderId
    {
      get
      {
        return _sourceWorkOrderId;
      }
      set
      {
        _sourceWorkOrderId = value;
      }
    }

    #endregion
    #region Constructors

    /// <summary>
    /// A null collection is accepted, and the base property turns it into an empty one on read.
    /// </summary>
    public WorkOrderCopyEventArgs(int sourceWorkOrderId, IdCollection newWorkOrderIds) : base (newWorkOrderIds)
    {
      SourceWorkOrderId = sourceWorkOrderId;
    }

    #endregion
  }
}
