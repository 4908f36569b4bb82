// Stand-in for the client's navigation bar items (BrariVan.Application.Framework.WinForms): items and
// groups of a module's navigation bar, an item with a drop down menu, and helpers to find a link.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanNavBarItem : NavBarItem
    {
    }

    public class BrariVanNavBarGroup : NavBarGroup
    {
    }

    /// <summary>A navigation bar item whose click opens a menu.</summary>
    public class BrariVanNavBarDropDown : BrariVanNavBarItem
    {
        public BrariVanNavBarDropDown()
        {
            LinkClicked += OnLinkClickedShowMenu;
        }

        [DefaultValue(null)]
        public BrariVanContextMenuStrip ContextMenuStrip { get; set; }

        private void OnLinkClickedShowMenu(object sender, NavBarLinkEventArgs e)
        {
            if (ContextMenuStrip != null && NavBarControl != null && NavBarControl.IsHandleCreated)
            {
                ContextMenuStrip.Show(NavBarControl, NavBarControl.PointToClient(Cursor.Position));
            }
        }
    }

    /// <summary>Finds the links of navigation bars on screen.</summary>
    public static class BrariVanNavigationBar
    {
        /// <summary>Expands the link's group so that the link is shown.</summary>
        public static void MakeLinkVisible(NavBarItemLink link)
        {
            if (link == null || link.Group == null)
            {
                return;
            }
            link.Group.Expanded = true;
            Control control = FindLinkControl(link);
            if (control != null && link.Item.NavBarControl != null)
            {
                link.Item.NavBarControl.ScrollControlIntoView(control);
            }
        }

        /// <summary>The link's bounds in its navigation bar (empty when it is not shown).</summary>
        public static Rectangle GetLinkRect(NavBarItemLink link)
        {
            Control control = FindLinkControl(link);
            return control == null ? Rectangle.Empty : control.Bounds;
        }

        private static Control FindLinkControl(NavBarItemLink link)
        {
            NavBarControl bar = link == null || link.Item == null ? null : link.Item.NavBarControl;
            if (bar == null)
            {
                return null;
            }
            foreach (Control control in bar.Controls)
            {
                if (control.Tag == link)
                {
                    return control;
                }
            }
            return null;
        }
    }
}
