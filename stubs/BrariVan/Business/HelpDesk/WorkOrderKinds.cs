// Stand-in for the help desk's work order kinds as its views give them (BrariVan.Business.HelpDesk): the
// value of a work order row's "WorkOrderTypeId" column.
namespace BrariVan.Business.HelpDesk
{
    /// <summary>The kind of work order in a row's WorkOrderTypeId column.</summary>
    public enum WorkOrderTypeId
    {
        Incident = 1,
        Assignment = 2
    }

    /// <summary>The same kinds under the name that older callers use.</summary>
    public enum WorkOrderTypes
    {
        Incident = WorkOrderTypeId.Incident,
        Assignment = WorkOrderTypeId.Assignment
    }
}
