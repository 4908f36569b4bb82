// Stand-in for the control suite's tab control (DevExpress.XtraTab): a Windows Forms TabControl of
// tab pages that raises SelectedPageChanged with the previous and the new page whenever the selected
// page changes, and can hide its tab headers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    /// <summary>Where a page's image is shown in its header.</summary>
    public enum TabPageImagePosition
    {
        None,
        Near
    }

    /// <summary>Data of SelectedPageChanged: the page that was selected and the one that is.</summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }

        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>A page of a tab control.</summary>
    public class XtraTabPage : TabPage
    {
        /// <summary>The image shown in the page's header.</summary>
        public Image Image { get; set; }
    }

    /// <summary>A tab control (a Windows Forms TabControl).</summary>
    public class XtraTabControl : TabControl
    {
        private XtraTabPage _lastSelected;
        private bool _showTabHeader = true;
        private Size _headerItemSize;

        public XtraTabControl()
        {
            _headerItemSize = ItemSize;
        }

        /// <summary>Raised after another page was selected.</summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>The selected page, or null.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                SelectedTab = value;
                RaiseIfChanged();
            }
        }

        /// <summary>The index of the selected page, or -1.</summary>
        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set
            {
                if (value >= 0 && value < TabPages.Count)
                {
                    SelectedIndex = value;
                    RaiseIfChanged();
                }
            }
        }

        /// <summary>Whether the tab headers are shown; false leaves only the selected page's content.</summary>
        public bool ShowTabHeader
        {
            get { return _showTabHeader; }
            set
            {
                if (_showTabHeader == value)
                {
                    return;
                }
                _showTabHeader = value;
                if (value)
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                    ItemSize = _headerItemSize;
                }
                else
                {
                    _headerItemSize = ItemSize;
                    Appearance = TabAppearance.FlatButtons;
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(0, 1);
                }
            }
        }

        public BorderStyles BorderStylePage { get; set; }

        public BorderStyles TabControlBorderStyle { get; set; }

        public TabPageImagePosition PageImagePosition { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseIfChanged();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RaiseIfChanged();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            // The first page added becomes the selected one, even where the Windows Forms
            // TabControl sets that index only later.
            XtraTabPage current = SelectedTabPage ?? (TabPages.Count > 0 && SelectedIndex <= 0 ? TabPages[0] as XtraTabPage : null);
            if (current == _lastSelected)
            {
                return;
            }
            XtraTabPage previous = _lastSelected;
            _lastSelected = current;
            TabPageChangedEventHandler handler = SelectedPageChanged;
            if (handler != null)
            {
                handler(this, new TabPageChangedEventArgs(previous, current));
            }
        }
    }
}
