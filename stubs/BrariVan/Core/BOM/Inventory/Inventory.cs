// Stand-in for the product's business objects (BrariVan.Core.BOM.Inventory).

namespace BrariVan.Core.BOM.Inventory
{
    public class Asset
    {
    }

    public class AssetInfo
    {
    }
}
