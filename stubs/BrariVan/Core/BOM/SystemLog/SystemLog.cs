// Stand-in for the product's business objects (BrariVan.Core.BOM.SystemLog): the contexts that system log
// entries are written in.
namespace BrariVan.Core.BOM.SystemLog
{
    public enum Context
    {
        General,
        EmailMonitor
    }
}
