// Stand-in for the control suite's navigation bar (DevExpress.XtraNavBar): a scrolling Panel that
// shows each visible group as a header followed by LinkLabels for its visible, linked items. Clicking
// an enabled link raises the item's LinkClicked with that link.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    /// <summary>How a group shows its links.</summary>
    public enum NavBarGroupStyle
    {
        /// <summary>
        /// The library's NavBarGroupStyle enum has more values than these three; this stub declares
        /// only Default, SmallIconsText and LargeIconsText.
        /// </summary>
        Default,
        SmallIconsText,
        LargeIconsText
    }

    /// <summary>Data of LinkClicked: the link that was clicked.</summary>
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    /// <summary>An item (a command) of a navigation bar, shown through its links in groups.</summary>
    public class NavBarItem : Component
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private readonly List<NavBarItemLink> _links = new List<NavBarItemLink>();
        private string _caption = string.Empty;
        private bool _enabled = true;
        private bool _visible = true;
        private Image _smallImage;

        public NavBarItem()
        {
            Name = string.Empty;
        }

        /// <summary>Raised when one of the item's links is clicked while the item is enabled.</summary>
        public event NavBarLinkEventHandler LinkClicked;

        public string Name { get; set; }

        /// <summary>The navigation bar the item was added to, or null.</summary>
        public NavBarControl NavBarControl { get; internal set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? string.Empty;
                Changed();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Changed();
            }
        }

        public Image SmallImage
        {
            get { return _smallImage; }
            set
            {
                _smallImage = value;
                Changed();
            }
        }

        /// <summary>
        /// This stub returns the appearance object but never reads it when it builds or paints link
        /// labels, so changes to it do not show. In the library, an item's appearance affects how
        /// its links are drawn.
        /// </summary>
        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>The links that show this item, one per group it was linked into.</summary>
        public IList<NavBarItemLink> Links
        {
            get { return _links.AsReadOnly(); }
        }

        internal void AddLink(NavBarItemLink link)
        {
            if (!_links.Contains(link))
            {
                _links.Add(link);
            }
        }

        /// <summary>Raises LinkClicked for a link of this item when the item is enabled.</summary>
        internal void OnLinkClicked(NavBarItemLink link)
        {
            if (!_enabled)
            {
                return;
            }
            NavBarLinkEventHandler handler = LinkClicked;
            if (handler != null)
            {
                handler(this, new NavBarLinkEventArgs(link));
            }
        }

        private void Changed()
        {
            foreach (NavBarItemLink link in _links)
            {
                if (link.Group != null && link.Group.NavBarControl != null)
                {
                    link.Group.NavBarControl.ShowItem(this);
                    return;
                }
            }
        }
    }

    /// <summary>The appearance of an item inside one group.</summary>
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; private set; }

        /// <summary>The group that shows the link, or null.</summary>
        public NavBarGroup Group { get; internal set; }

        public string Caption
        {
            get { return Item == null ? string.Empty : Item.Caption; }
        }

        public bool Enabled
        {
            get { return Item != null && Item.Enabled; }
        }

        public bool Visible
        {
            get { return Item != null && Item.Visible; }
        }

        /// <summary>Clicks the link: raises the item's LinkClicked when it is enabled.</summary>
        public void PerformClick()
        {
            if (Item != null)
            {
                Item.OnLinkClicked(this);
            }
        }
    }

    /// <summary>The links of a group.</summary>
    public class NavBarItemLinkCollection : IEnumerable<NavBarItemLink>, IEnumerable
    {
        private readonly List<NavBarItemLink> _links = new List<NavBarItemLink>();
        private readonly NavBarGroup _group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public int Count
        {
            get { return _links.Count; }
        }

        public NavBarItemLink this[int index]
        {
            get { return _links[index]; }
        }

        public NavBarItemLink Add(NavBarItemLink link)
        {
            if (link != null && !_links.Contains(link))
            {
                _links.Add(link);
                link.Group = _group;
                if (link.Item != null)
                {
                    link.Item.AddLink(link);
                }
                _group.Changed();
            }
            return link;
        }

        public IEnumerator<NavBarItemLink> GetEnumerator()
        {
            return _links.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A captioned group of links.</summary>
    public class NavBarGroup : Component
    {
        private readonly NavBarItemLinkCollection _itemLinks;
        private string _caption = string.Empty;
        private bool _expanded = true;
        private bool _visible = true;

        public NavBarGroup()
        {
            _itemLinks = new NavBarItemLinkCollection(this);
            Name = string.Empty;
            GroupStyle = NavBarGroupStyle.Default;
        }

        public string Name { get; set; }

        /// <summary>The navigation bar the group was added to, or null.</summary>
        public NavBarControl NavBarControl { get; internal set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? string.Empty;
                Changed();
            }
        }

        /// <summary>Whether the group's links are shown.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Changed();
            }
        }

        /// <summary>
        /// GroupStyle is only stored here; ShowContent lays out every group as the same column of
        /// text links whatever the style. In the library, the style decides whether links appear as
        /// small or large icons with text.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }

        public NavBarItemLinkCollection ItemLinks
        {
            get { return _itemLinks; }
        }

        internal void Changed()
        {
            if (NavBarControl != null)
            {
                NavBarControl.ShowContent();
            }
        }
    }

    /// <summary>The groups of a navigation bar.</summary>
    public class NavBarGroupCollection : IEnumerable<NavBarGroup>, IEnumerable
    {
        private readonly List<NavBarGroup> _groups = new List<NavBarGroup>();
        private readonly NavBarControl _owner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _groups.Count; }
        }

        public NavBarGroup this[int index]
        {
            get { return _groups[index]; }
        }

        public NavBarGroup Add(NavBarGroup group)
        {
            if (group != null && !_groups.Contains(group))
            {
                _groups.Add(group);
                group.NavBarControl = _owner;
                _owner.ShowContent();
            }
            return group;
        }

        public void Clear()
        {
            foreach (NavBarGroup group in _groups)
            {
                group.NavBarControl = null;
            }
            _groups.Clear();
            _owner.ActiveGroup = null;
            _owner.ShowContent();
        }

        public IEnumerator<NavBarGroup> GetEnumerator()
        {
            return _groups.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The items of a navigation bar.</summary>
    public class NavBarItemCollection : IEnumerable<NavBarItem>, IEnumerable
    {
        private readonly List<NavBarItem> _items = new List<NavBarItem>();
        private readonly NavBarControl _owner;

        internal NavBarItemCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public NavBarItem this[int index]
        {
            get { return _items[index]; }
        }

        public NavBarItem Add(NavBarItem item)
        {
            if (item != null && !_items.Contains(item))
            {
                _items.Add(item);
                item.NavBarControl = _owner;
            }
            return item;
        }

        public void Clear()
        {
            foreach (NavBarItem item in _items)
            {
                item.NavBarControl = null;
            }
            _items.Clear();
            _owner.ShowContent();
        }

        public IEnumerator<NavBarItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A navigation bar of groups of links, over a scrolling Panel.</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        private readonly NavBarGroupCollection _groups;
        private readonly NavBarItemCollection _items;
        private NavBarGroup _activeGroup;
        private int _updateDepth;
        private bool _dirty;

        public NavBarControl()
        {
            _groups = new NavBarGroupCollection(this);
            _items = new NavBarItemCollection(this);
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public NavBarGroupCollection Groups
        {
            get { return _groups; }
        }

        public NavBarItemCollection Items
        {
            get { return _items; }
        }

        /// <summary>The group the user works in; null when there are no groups.</summary>
        public NavBarGroup ActiveGroup
        {
            get { return _activeGroup; }
            // The setter only stores the value. It does not lay out again, and no
            // ActiveGroupChanged event exists to raise, unlike the library, which raises one when
            // the active group changes.
            set { _activeGroup = value; }
        }

        /// <summary>The painting style.</summary>
        public BaseViewInfoRegistrator View { get; set; }

        public void BeginUpdate()
        {
            _updateDepth++;
        }

        public void EndUpdate()
        {
            if (_updateDepth > 0 && --_updateDepth == 0 && _dirty)
            {
                ShowContent();
            }
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        /// <summary>Shows an item's new caption, image or state on its links, laying out again when its visibility changed.</summary>
        internal void ShowItem(NavBarItem item)
        {
            if (_updateDepth > 0 || _dirty)
            {
                ShowContent();
                return;
            }
            foreach (NavBarItemLink link in item.Links)
            {
                if (link.Group == null || link.Group.NavBarControl != this || !link.Group.Visible || !link.Group.Expanded)
                {
                    continue;
                }
                LinkLabel label = null;
                foreach (Control control in Controls)
                {
                    if (control.Tag == link)
                    {
                        label = control as LinkLabel;
                    }
                }
                if ((label != null) != link.Visible)
                {
                    ShowContent();
                    return;
                }
                if (label != null)
                {
                    label.Text = link.Caption;
                    label.Enabled = link.Enabled;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Each link's image is drawn left of its label (Mono's LinkLabel draws its text from its left edge, under
        /// an image of its own).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Control control in Controls)
            {
                NavBarItemLink link = control.Tag as NavBarItemLink;
                Image image = link == null ? null : link.Item.SmallImage;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, control.Left - image.Width - 2, control.Top + (control.Height - image.Height) / 2);
                }
            }
        }

        /// <summary>Lays out group headers and links again.</summary>
        internal void ShowContent()
        {
            _dirty = true;
            if (_updateDepth > 0)
            {
                return;
            }
            _dirty = false;
            SuspendLayout();
            try
            {
                List<Control> old = new List<Control>();
                foreach (Control control in Controls)
                {
                    if (control.Tag is NavBarItemLink || control.Tag is NavBarGroup)
                    {
                        old.Add(control);
                    }
                }
                foreach (Control control in old)
                {
                    Controls.Remove(control);
                    control.Dispose();
                }
                int top = 4;
                foreach (NavBarGroup group in _groups)
                {
                    if (!group.Visible)
                    {
                        continue;
                    }
                    Label header = new Label();
                    header.Text = group.Caption;
                    header.Font = new Font(Font, FontStyle.Bold);
                    header.Location = new Point(4, top);
                    header.AutoSize = true;
                    header.Tag = group;
                    header.Click += (sender, e) => ((NavBarGroup)((Control)sender).Tag).Expanded = !((NavBarGroup)((Control)sender).Tag).Expanded;
                    Controls.Add(header);
                    top += header.PreferredHeight + 4;
                    if (!group.Expanded)
                    {
                        continue;
                    }
                    foreach (NavBarItemLink link in group.ItemLinks)
                    {
                        if (!link.Visible)
                        {
                            continue;
                        }
                        LinkLabel label = new LinkLabel();
                        label.Text = link.Caption;
                        label.Enabled = link.Enabled;
                        label.AutoSize = true;
                        label.Location = new Point(12 + (link.Item.SmallImage == null ? 0 : link.Item.SmallImage.Width + 2), top);
                        label.Tag = link;
                        label.LinkClicked += (sender, e) => ((NavBarItemLink)((Control)sender).Tag).PerformClick();
                        Controls.Add(label);
                        top += Math.Max(label.PreferredHeight, 18) + 2;
                    }
                    top += 6;
                }
            }
            finally
            {
                ResumeLayout();
            }
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>Base of the navigation bar's painting styles.</summary>
    public class BaseViewInfoRegistrator
    {
    }

    /// <summary>The explorer-bar painting style.</summary>
    public class XPExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator
    {
    }
}
