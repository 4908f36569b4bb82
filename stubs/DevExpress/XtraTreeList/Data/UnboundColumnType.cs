// Stand-in for the control suite's tree list data types (DevExpress.XtraTreeList.Data).
namespace DevExpress.XtraTreeList.Data
{
    /// <summary>Value type of a tree list column that is not bound to a data field.</summary>
    public enum UnboundColumnType
    {
        Bound,
        String
    }
}
