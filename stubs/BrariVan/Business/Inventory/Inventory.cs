// Stand-in for the product's inventory service (BrariVan.Business.Inventory): assets kept in the in-memory store.
using System;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Inventory
{
    /// <summary>Record kinds of the inventory in the store.</summary>
    internal static class InventoryKinds
    {
        public const string Asset = "Asset";
    }

    /// <summary>The inventory service that <see cref="InventoryFactory.GetInstance"/> hands out.</summary>
    public class Inventory : IDisposable
    {
        internal Inventory(Credentials credentials)
        {
            Credentials = credentials;
        }

        public Credentials Credentials { get; private set; }

        public void Dispose()
        {
        }

        public Asset GetAsset(DBSession dbSession, int? assetId)
        {
            return assetId.HasValue ? Records.Get<Asset>(dbSession, InventoryKinds.Asset, assetId.Value) : null;
        }

        public AssetInfo GetAssetInfo(DBSession dbSession, int assetId)
        {
            return Records.Info<AssetInfo>(GetAsset(dbSession, assetId));
        }
    }

    /// <summary>Hands out inventory service instances for a signed-in user.</summary>
    public static class InventoryFactory
    {
        public static Inventory GetInstance(Credentials credentials)
        {
            ServerSeed.Ensure(credentials);
            return new Inventory(credentials);
        }
    }
}
