// Stand-in for the client's tool strips, menus and their items (BrariVan.Application.Framework.WinForms).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanToolStrip : ToolStrip, ISupportInitialize, IMetadataHost, System.Configuration.IPersistComponentSettings
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        /// <summary>Whether the strip holds the global (not module specific) commands.</summary>
        [DefaultValue(false)]
        public bool IsGlobal { get; set; }

        public string SettingsKey { get; set; }

        [DefaultValue(-1)]
        public int ToolStripMetadataId { get; set; }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }

        /// <summary>Restores which items the user has hidden, stored under <see cref="SettingsKey"/>.</summary>
        public void LoadComponentSettings()
        {
            string stored = ToolStripSettings.Get(SettingsKey);
            if (stored == null)
            {
                return;
            }
            HashSet<string> hidden = new HashSet<string>(stored.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (ToolStripItem item in Items)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    item.Available = !hidden.Contains(item.Name);
                }
            }
        }

        bool System.Configuration.IPersistComponentSettings.SaveSettings
        {
            get { return !string.IsNullOrEmpty(SettingsKey); }
            set { }
        }

        void System.Configuration.IPersistComponentSettings.ResetComponentSettings()
        {
            ToolStripSettings.Set(SettingsKey, null);
        }

        /// <summary>Stores which items are hidden under <see cref="SettingsKey"/>.</summary>
        public void SaveComponentSettings()
        {
            List<string> hidden = new List<string>();
            foreach (ToolStripItem item in Items)
            {
                if (!string.IsNullOrEmpty(item.Name) && !item.Available)
                {
                    hidden.Add(item.Name);
                }
            }
            ToolStripSettings.Set(SettingsKey, string.Join(";", hidden.ToArray()));
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>The per user settings of tool strips, kept for the process.</summary>
    internal static class ToolStripSettings
    {
        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public static string Get(string key)
        {
            string value;
            lock (Values)
            {
                return key != null && Values.TryGetValue(key, out value) ? value : null;
            }
        }

        public static void Set(string key, string value)
        {
            if (key == null)
            {
                return;
            }
            lock (Values)
            {
                Values[key] = value;
            }
        }
    }

    public class BrariVanMenuStrip : MenuStrip, IMetadataHost
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        /// <summary>Gives an item of this menu its metadata id.</summary>
        public void SetMetadataId(ToolStripItem item, int metadataId)
        {
            _metadataIds.Add(new MetadataLeaf { ThisComponent = item, Id = metadataId });
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }
    }

    public class BrariVanStatusStrip : StatusStrip, IMetadataHost
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }
    }

    public class BrariVanContextMenuStrip : ContextMenuStrip, IMetadataHost, IMetadataContainable
    {
        public void AutomaticallyAssignReusableMnemonics(bool automaticMnemonics)
        {
            if (automaticMnemonics)
            {
                MetadataUtility.AssignMnemonics(Items);
            }
        }

        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public BrariVanContextMenuStrip()
        {
        }

        public BrariVanContextMenuStrip(IContainer container)
            : base(container)
        {
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }
    }

    public class BrariVanToolStripMenuItem : ToolStripMenuItem, IMetadataContainable
    {
        /// <summary>A copy of a menu item (its text, image, shortcut, state and click) for another menu.</summary>
        public static ToolStripItem Clone(ToolStripItem item)
        {
            if (item == null)
            {
                return null;
            }
            if (item is ToolStripSeparator)
            {
                return new ToolStripSeparator { Name = item.Name };
            }
            BrariVanToolStripMenuItem copy = new BrariVanToolStripMenuItem
            {
                Name = item.Name,
                Text = item.Text,
                Image = item.Image,
                Enabled = item.Enabled,
                Visible = item.Available,
                Tag = item.Tag,
                ToolTipText = item.ToolTipText
            };
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                copy.ShortcutKeys = menuItem.ShortcutKeys;
                copy.Checked = menuItem.Checked;
            }
            ToolStripItem original = item;
            copy.Click += delegate { original.PerformClick(); };
            return copy;
        }

        /// <summary>Gives the items of the drop down mnemonics where they have none.</summary>
        public void AutomaticallyAssignReusableMnemonics(bool automaticMnemonics)
        {
            if (automaticMnemonics)
            {
                MetadataUtility.AssignMnemonics(DropDownItems);
            }
        }

        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        /// <summary>Gives an item of this menu its metadata id.</summary>
        public void SetMetadataId(ToolStripItem item, int metadataId)
        {
            _metadataIds.Add(new MetadataLeaf { ThisComponent = item, Id = metadataId });
        }
    }

    public class BrariVanToolStripButton : ToolStripButton
    {
        /// <summary>The version of the item's layout, compared with stored settings.</summary>
        public int Version { get; set; }
    }

    public class BrariVanToolStripStatusLabel : ToolStripStatusLabel
    {
    }

    public class BrariVanToolStripDropDownButton : ToolStripDropDownButton
    {
        public int Version { get; set; }
    }

    public class BrariVanToolStripSplitButton : ToolStripSplitButton, System.Configuration.IPersistComponentSettings
    {
        private bool _saveSettings = true;

        public BrariVanToolStripSplitButton()
        {
            DropDownItemClicked += OnDropDownItemClickedRemember;
        }

        /// <summary>Whether the last chosen item becomes the default item and is remembered.</summary>
        [DefaultValue(true)]
        public bool SaveSettings
        {
            get { return _saveSettings; }
            set { _saveSettings = value; }
        }

        public string SettingsKey { get; set; }

        /// <summary>Makes the remembered item the default item again.</summary>
        public void LoadComponentSettings()
        {
            string name = ToolStripSettings.Get(SettingsKey);
            if (name != null && DropDownItems.ContainsKey(name))
            {
                DefaultItem = DropDownItems[name];
            }
        }

        void System.Configuration.IPersistComponentSettings.SaveComponentSettings()
        {
            if (_saveSettings && DefaultItem != null)
            {
                ToolStripSettings.Set(SettingsKey, DefaultItem.Name);
            }
        }

        void System.Configuration.IPersistComponentSettings.ResetComponentSettings()
        {
            ToolStripSettings.Set(SettingsKey, null);
        }

        /// <summary>Runs the default item's click before ButtonClick, as the .NET Framework does (Mono raises ButtonClick alone).</summary>
        protected override void OnButtonClick(EventArgs e)
        {
            if (DefaultItem != null)
            {
                DefaultItem.PerformClick();
            }
            base.OnButtonClick(e);
        }

        private void OnDropDownItemClickedRemember(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_saveSettings && e.ClickedItem != null)
            {
                DefaultItem = e.ClickedItem;
                ToolStripSettings.Set(SettingsKey, e.ClickedItem.Name);
            }
        }
    }

    /// <summary>A panel that hosts one tool strip of an explorer or window.</summary>
    public class BrariVanToolStripPanel : UserControl, IMetadataHost
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        /// <summary>The tool strip that this panel shows.</summary>
        public virtual BrariVanToolStrip ToolStrip
        {
            get { return null; }
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        /// <summary>Whether <see cref="ApplyMetadata"/> has run.</summary>
        protected bool IsMetadataApplied { get; set; }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }

        /// <summary>Whether the current user may customize the strip.</summary>
        protected virtual bool CanCustomize()
        {
            return true;
        }

        /// <summary>Applies the labels of the panel's metadata.</summary>
        protected virtual void ApplyMetadata()
        {
            IsMetadataApplied = true;
        }

        /// <summary>Releases what the panel holds of its strip (the items' handlers).</summary>
        protected void CleanupPanelResources()
        {
            BrariVanToolStrip strip = ToolStrip;
            if (strip != null)
            {
                strip.SaveComponentSettings();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsMetadataApplied)
            {
                ApplyMetadata();
            }
        }
    }
}
