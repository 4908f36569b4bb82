// Stand-in for the product's business objects (BrariVan.Core.BOM.Inventory): assets.
namespace BrariVan.Core.BOM.Inventory
{
    public class Asset : LockableBusinessObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored asset.</summary>
    public class AssetInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }
}
