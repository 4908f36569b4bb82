// Stand-in for the client's tab controls (BrariVan.Application.Framework.WinForms): tab pages that each
// hold one panel, a tab control of them, and a pair of tab controls side by side (main and secondary)
// whose pages can be found, brought to the top and flashed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A tab page that holds one panel.</summary>
    public class BrariVanTabPage : XtraTabPage
    {
        public BrariVanTabPage()
        {
        }

        public BrariVanTabPage(string text, string name, BrariVanPanel panel)
        {
            Text = text;
            Name = name;
            Panel = panel;
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                Controls.Add(panel);
            }
        }

        /// <summary>The panel of the page.</summary>
        [Browsable(false)]
        public BrariVanPanel Panel { get; private set; }

        /// <summary>The caption of the page's tab.</summary>
        public string Label
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>Whether the tab shows an icon when the page has invalid values.</summary>
        public bool PageShowsInvalidIcon { get; set; }
    }

    public class BrariVanTabControl : XtraTabControl, System.Configuration.IPersistComponentSettings
    {
        public BrariVanTabControl()
        {
            TabSelectionMenuVisible = true;
        }

        /// <summary>Raised when the control is made small (its pages hidden).</summary>
        public event EventHandler Minimize;

        /// <summary>Raised when the control is made full size again.</summary>
        public event EventHandler Maximize;

        public bool AutoSaveSettings { get; set; }

        public bool UseUserSettings { get; set; }

        public string UserSettingsKey { get; set; }

        public bool TabSelectionMenuVisible { get; set; }

        /// <summary>The page selected when the settings name none.</summary>
        public string PreferredTabPageName { get; set; }

        /// <summary>Whether the control is minimized.</summary>
        [Browsable(false)]
        public bool IsMinimized { get; private set; }

        /// <summary>Adds a page (and selects it when asked).</summary>
        public void AddPage(BrariVanTabPage page, bool select)
        {
            if (page == null)
            {
                return;
            }
            TabPages.Add(page);
            if (select)
            {
                SelectedTabPage = page;
            }
        }

        /// <summary>Whether the page of the given name is selected and the control is not minimized.</summary>
        public bool IsPageVisible(string pageName)
        {
            XtraTabPage page = SelectedTabPage;
            return !IsMinimized && page != null && page.Name == pageName;
        }

        /// <summary>Selects the page that the stored settings (or <see cref="PreferredTabPageName"/>) name.</summary>
        public void LoadComponentSettings()
        {
            string stored = UseUserSettings ? ToolStripSettings.Get(UserSettingsKey) : null;
            string name = stored ?? PreferredTabPageName;
            if (!string.IsNullOrEmpty(name) && TabPages.ContainsKey(name))
            {
                SelectedTab = TabPages[name];
            }
        }

        /// <summary>Stores the selected page (even when the control does not use user settings, when forced).</summary>
        public void SaveComponentSettings(bool force)
        {
            if (SelectedTab != null && (UseUserSettings || force))
            {
                ToolStripSettings.Set(UserSettingsKey, SelectedTab.Name);
            }
        }

        bool System.Configuration.IPersistComponentSettings.SaveSettings
        {
            get { return AutoSaveSettings; }
            set { AutoSaveSettings = value; }
        }

        string System.Configuration.IPersistComponentSettings.SettingsKey
        {
            get { return UserSettingsKey; }
            set { UserSettingsKey = value; }
        }

        void System.Configuration.IPersistComponentSettings.ResetComponentSettings()
        {
            ToolStripSettings.Set(UserSettingsKey, null);
        }

        /// <summary>Stores the selected page under <see cref="UserSettingsKey"/>.</summary>
        public void SaveComponentSettings()
        {
            if (SelectedTab != null && UseUserSettings)
            {
                ToolStripSettings.Set(UserSettingsKey, SelectedTab.Name);
            }
        }

        /// <summary>Hides (or shows again) the pages, raising Minimize or Maximize.</summary>
        internal void SetMinimized(bool minimized)
        {
            if (IsMinimized == minimized)
            {
                return;
            }
            IsMinimized = minimized;
            EventHandler handler = minimized ? Minimize : Maximize;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (IsMinimized)
            {
                SetMinimized(false);
            }
        }
    }

    /// <summary>Two tab controls side by side; a page lives in one of them.</summary>
    public class BrariVanTabControlPair : UserControl
    {
        /// <summary>Which of the two controls.</summary>
        public enum TabControlsPresent
        {
            Main,
            Secondary
        }

        private readonly SplitContainer _split;
        private readonly BrariVanTabControl _main;
        private readonly BrariVanTabControl _secondary;
        private int _mainControlWidthPercentage = 50;

        public BrariVanTabControlPair()
        {
            _split = new SplitContainer { Dock = DockStyle.Fill, Name = "splitContainer" };
            _main = new BrariVanTabControl { Dock = DockStyle.Fill, Name = "mainTabControl" };
            _secondary = new BrariVanTabControl { Dock = DockStyle.Fill, Name = "secondaryTabControl" };
            _split.Panel1.Controls.Add(_main);
            _split.Panel2.Controls.Add(_secondary);
            Controls.Add(_split);
        }

        [Browsable(false)]
        public BrariVanTabControl MainTabControl
        {
            get { return _main; }
        }

        [Browsable(false)]
        public BrariVanTabControl SecondaryTabControl
        {
            get { return _secondary; }
        }

        /// <summary>The share of the width that the main control takes.</summary>
        public int MainControlWidthPercentage
        {
            get { return _mainControlWidthPercentage; }
            set
            {
                _mainControlWidthPercentage = Math.Max(1, Math.Min(99, value));
                ApplySplit();
            }
        }

        public string UserSettingsKey { get; set; }

        /// <summary>Adds a page to one of the controls.</summary>
        public void AddPage(BrariVanTabPage page, TabControlsPresent tabControl)
        {
            (tabControl == TabControlsPresent.Main ? _main : _secondary).AddPage(page, false);
        }

        /// <summary>Selects the page of the given name (in whichever control holds it) and shows that control.</summary>
        public void FindAndPopPage(string pageName)
        {
            PopPageToTop(pageName);
        }

        public void PopPageToTop(string pageName)
        {
            foreach (BrariVanTabControl control in new[] { _main, _secondary })
            {
                if (!string.IsNullOrEmpty(pageName) && control.TabPages.ContainsKey(pageName))
                {
                    control.SelectedTab = control.TabPages[pageName];
                    control.SetMinimized(false);
                    return;
                }
            }
        }

        /// <summary>Selects the page that holds the panel.</summary>
        public void PopPageToTop(BrariVanPanel panel)
        {
            TabPage page = panel == null ? null : panel.Parent as TabPage;
            if (page != null)
            {
                PopPageToTop(page.Name);
            }
        }

        /// <summary>Draws attention to a page (its tab shows a mark until it is selected).</summary>
        public void FlashPage(string pageName)
        {
            foreach (BrariVanTabControl control in new[] { _main, _secondary })
            {
                if (!string.IsNullOrEmpty(pageName) && control.TabPages.ContainsKey(pageName))
                {
                    TabPage page = control.TabPages[pageName];
                    if (control.SelectedTab != page && !page.Text.EndsWith(" *", StringComparison.Ordinal))
                    {
                        page.Text += " *";
                        EventHandler clear = null;
                        clear = delegate
                        {
                            if (control.SelectedTab == page)
                            {
                                if (page.Text.EndsWith(" *", StringComparison.Ordinal))
                                {
                                    page.Text = page.Text.Substring(0, page.Text.Length - 2);
                                }
                                control.SelectedIndexChanged -= clear;
                            }
                        };
                        control.SelectedIndexChanged += clear;
                    }
                    return;
                }
            }
        }

        /// <summary>A menu with an item per page that brings the page to the top.</summary>
        public ContextMenuStrip GetTabMenu(IContainer container)
        {
            ContextMenuStrip menu = container == null ? new ContextMenuStrip() : new ContextMenuStrip(container);
            menu.Opening += delegate
            {
                menu.Items.Clear();
                foreach (BrariVanTabControl control in new[] { _main, _secondary })
                {
                    foreach (TabPage page in control.TabPages)
                    {
                        string name = page.Name;
                        ToolStripMenuItem item = new ToolStripMenuItem(page.Text) { Name = name };
                        item.Click += delegate { PopPageToTop(name); };
                        menu.Items.Add(item);
                    }
                }
            };
            return menu;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplit();
        }

        private void ApplySplit()
        {
            if (_split == null || _split.Width <= 0)
            {
                return;
            }
            int distance = _split.Width * _mainControlWidthPercentage / 100;
            if (distance > _split.Panel1MinSize && distance < _split.Width - _split.Panel2MinSize)
            {
                _split.SplitterDistance = distance;
            }
        }
    }
}
