// Stand-in for the client's audit trail ("auto log") view (BrariVan.Application.Framework): a list of a
// record's history entries, shown as the configuration items say; reference entries open as links.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;

namespace BrariVan.Application.Framework
{
    /// <summary>
    /// How an auto log item is shown.
    /// </summary>
    [Flags]
    public enum AutoLogPresentationMode
    {
        Data = 1,
        Header = 2,
        Content = 4,
        Prefix = 8,
        Label = 16,
        Hidden = 32,
        DocumentLink = 64,
        NotificationDetailLink = 128
    }

    /// <summary>
    /// Whether an auto log item is a field value or a reference to another record (by id).
    /// </summary>
    public enum AutoLogItemType
    {
        Field,
        Reference
    }

    /// <summary>
    /// Arguments of a click on a link of the auto log: the item ("Table.Field") and the id it refers to.
    /// </summary>
    public class AutoLogHyperLinkEventArgs : EventArgs
    {
        public AutoLogHyperLinkEventArgs(string entryFullName, int entryId)
        {
            EntryFullName = entryFullName;
            EntryId = entryId;
        }

        public string EntryFullName { get; private set; }

        public int EntryId { get; private set; }
    }

    /// <summary>
    /// Shows auto log entries: one row per entry that is not hidden (date, user, item, value).
    /// </summary>
    public class AutoLogControl : BrariVanPanel
    {
        private readonly ListView _list = new ListView();
        private readonly Dictionary<string, ItemConfiguration> _configuration = new Dictionary<string, ItemConfiguration>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _hiddenFields = new List<string>();
        private AutoLogEntryCollection _dataSource;

        public AutoLogControl()
        {
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add("Date", 130);
            _list.Columns.Add("User", 120);
            _list.Columns.Add("Item", 160);
            _list.Columns.Add("Value", 240);
            _list.ItemActivate += List_ItemActivate;
            Controls.Add(_list);
        }

        public event EventHandler<AutoLogHyperLinkEventArgs> HyperLinkClicked;

        /// <summary>
        /// The items ("Table.Field") that are never shown.
        /// </summary>
        public List<string> HiddenFields
        {
            get { return _hiddenFields; }
        }

        public AutoLogEntryCollection DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Fill();
            }
        }

        public void AddConfigurationItem(string itemName, AutoLogPresentationMode mode)
        {
            AddConfigurationItem(itemName, mode, AutoLogItemType.Field, -1, -1);
        }

        public void AddConfigurationItem(string itemName, AutoLogPresentationMode mode, AutoLogItemType itemType)
        {
            AddConfigurationItem(itemName, mode, itemType, -1, -1);
        }

        public void AddConfigurationItem(string itemName, AutoLogPresentationMode mode, AutoLogItemType itemType, int order)
        {
            AddConfigurationItem(itemName, mode, itemType, order, -1);
        }

        /// <summary>
        /// A label item: shown with the label of the given id instead of its value.
        /// </summary>
        public void AddConfigurationItem(string itemName, AutoLogPresentationMode mode, int order, int labelMetadataId)
        {
            AddConfigurationItem(itemName, mode, AutoLogItemType.Field, order, labelMetadataId);
        }

        private void AddConfigurationItem(string itemName, AutoLogPresentationMode mode, AutoLogItemType itemType, int order, int labelMetadataId)
        {
            _configuration[itemName] = new ItemConfiguration(mode, itemType, order, labelMetadataId);
            Fill();
        }

        private void Fill()
        {
            _list.BeginUpdate();
            _list.Items.Clear();
            if (_dataSource != null)
            {
                foreach (AutoLogEntry entry in _dataSource)
                {
                    ItemConfiguration configuration;
                    _configuration.TryGetValue(entry.ItemName ?? string.Empty, out configuration);
                    if (_hiddenFields.Contains(entry.ItemName) || (configuration != null && (configuration.Mode & AutoLogPresentationMode.Hidden) != 0))
                    {
                        continue;
                    }
                    string value = entry.Value;
                    if (configuration != null && (configuration.Mode & AutoLogPresentationMode.Label) != 0 && configuration.LabelMetadataId >= 0)
                    {
                        value = Localizer.GetLabelLocalized(configuration.LabelMetadataId);
                    }
                    var item = new ListViewItem(new[]
                    {
                        entry.Date.ToString("g", CultureInfo.CurrentCulture),
                        entry.UserName,
                        entry.ItemName,
                        value
                    });
                    item.Tag = entry;
                    _list.Items.Add(item);
                }
            }
            _list.EndUpdate();
        }

        private void List_ItemActivate(object sender, EventArgs e)
        {
            if (_list.SelectedItems.Count == 0)
            {
                return;
            }
            var entry = (AutoLogEntry)_list.SelectedItems[0].Tag;
            ItemConfiguration configuration;
            int id;
            if (_configuration.TryGetValue(entry.ItemName ?? string.Empty, out configuration)
                && configuration.ItemType == AutoLogItemType.Reference
                && int.TryParse(entry.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                EventHandler<AutoLogHyperLinkEventArgs> handler = HyperLinkClicked;
                if (handler != null)
                {
                    handler(this, new AutoLogHyperLinkEventArgs(entry.ItemName, id));
                }
            }
        }

        private sealed class ItemConfiguration
        {
            public ItemConfiguration(AutoLogPresentationMode mode, AutoLogItemType itemType, int order, int labelMetadataId)
            {
                Mode = mode;
                ItemType = itemType;
                Order = order;
                LabelMetadataId = labelMetadataId;
            }

            public AutoLogPresentationMode Mode { get; private set; }

            public AutoLogItemType ItemType { get; private set; }

            public int Order { get; private set; }

            public int LabelMetadataId { get; private set; }
        }
    }
}
