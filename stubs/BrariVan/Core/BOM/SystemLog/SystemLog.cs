// Stand-in for the product's business objects (BrariVan.Core.BOM.SystemLog).

namespace BrariVan.Core.BOM.SystemLog
{
    public enum Context
    {
    }
}
