// Stand-in for the client's server-mode collection of assets (BrariVan.Application.Framework.WinForms.XPO):
// the assets of the store as rows (AssetID, AssetIdentifier, AssetName, StateId) for lookups.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.Framework.WinForms.XPO
{
    public class AssetInfoXPServerCollectionSource : Component, IListSource
    {
        /// <summary>The fields offered, separated by ';'.</summary>
        public string DisplayableProperties { get; set; }

        public bool ContainsListCollection
        {
            get { return false; }
        }

        /// <summary>The assets of the store, read when asked.</summary>
        public IList GetList()
        {
            DataTable table = new DataTable("AssetInfo");
            table.Columns.Add("AssetID", typeof(int));
            table.Columns.Add("AssetIdentifier", typeof(string));
            table.Columns.Add("AssetName", typeof(string));
            table.Columns.Add("StateId", typeof(int));
            foreach (AssetInfo asset in DataStore.Current.All<AssetInfo>())
            {
                table.Rows.Add(
                    ToInt(Read(asset, "Id")),
                    Convert.ToString(Read(asset, "Identifier") ?? Read(asset, "Name")),
                    Convert.ToString(Read(asset, "Name")),
                    ToInt(Read(asset, "StateId")));
            }
            return table.DefaultView;
        }

        private static object Read(object record, string name)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(record).Find(name, true);
            return property == null ? null : property.GetValue(record);
        }

        private static int ToInt(object value)
        {
            return value == null ? 0 : Convert.ToInt32(value);
        }
    }
}
