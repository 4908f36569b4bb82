/*
 * Builds a side panel that hosts a DevExpress NavBarControl with a Tasks group of five command
 * links for a SolutionsExplorer. The constructor keeps the explorer, runs the designer setup that
 * creates the nav bar, rebuilds its groups and items in code, and then registers each item with
 * the explorer's observer list for the matching command name. Every link click is routed back to
 * the explorer's ExplorerCommands by name. Edit and Delete act on the topic instead when no
 * solution is selected.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using DockStyle = System.Windows.Forms.DockStyle;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SolutionsNavigationBar : BrariVanPanel
    {
        #region Constants

        /// <summary>
        /// Each item or group is tagged with one of these IDs through SetMetadataId in
        /// BuildNavBarItem and BuildNavBarGroup.
        /// </summary>
        public const int NewTopicMetadataId = 1824;
        public const int NewSolutionMetadataId = 1825;
        public const int OpenSolutionMetadataId = 1826;
        public const int DeleteSolutionMetadataId = 1827;
        public const int PrintSolutionMetadataId = 1828;

        #endregion

        #region Constructors

        public SolutionsNavigationBar(SolutionsExplorer solutionsExplorer)
        {
            _solutionsExplorer = solutionsExplorer;

            // This must run first because it creates solutionsBrowseNavBar, which BuildNavBarItems
            // clears and fills.
            InitializeComponent();

            BuildNavBarItems();
            // This comes after BuildNavBarItems because the item fields are still null until that
            // method assigns them.
            SetUpCommands();
        }

        #endregion

        #region Methods

        private void SetUpCommands()
        {
            // The observer keys match the command names the click handlers run. OpenTopic and
            // DeleteTopic, which Edit and Delete can fall back to, get no observer here.
            _solutionsExplorer.ExplorerCommandObservers["NewTopic"].Add(_createTopicNavBarItem);
            _solutionsExplorer.ExplorerCommandObservers["NewSolution"].Add(_createSolutionNavBarItem);
            _solutionsExplorer.ExplorerCommandObservers["Edit"].Add(_editSolutionNavBarItem);
            _solutionsExplorer.ExplorerCommandObservers["Delete"].Add(_deleteSolutionNavBarItem);
            _solutionsExplorer.ExplorerCommandObservers["PrintSolution"].Add(_printSolutionNavBarItem);
        }

        private void BuildNavBarItems()
        {
            // Clearing both collections means the groups and items built below are the only ones
            // in the control.
            solutionsBrowseNavBar.Groups.Clear();
            solutionsBrowseNavBar.Items.Clear();

            // Groups get metadata IDs given inline: 427 for Tasks, 3754 for See Also, and -1 for
            // Search.
            BrariVanNavBarGroup tasksNavBarGroup = BuildNavBarGroup("tasksNavBarGroup", "Tasks", 427, solutionsBrowseNavBar);
            tasksNavBarGroup.Expanded = true;

            _createTopicNavBarItem = BuildNavBarItem("newTopicNavBarItem", "New Topic", Resources.newtopic_16_16x16, NewTopicMetadataId, solutionsBrowseNavBar, tasksNavBarGroup);
            _createTopicNavBarItem.LinkClicked += createTopicNavBarItem_LinkClicked;

            _createSolutionNavBarItem = BuildNavBarItem("newSolutionNavBarItem", "New Solution", Resources.newsolution_16_16x16, NewSolutionMetadataId, solutionsBrowseNavBar, tasksNavBarGroup);
            _createSolutionNavBarItem.LinkClicked += createSolutionNavBarItem_LinkClicked;

            _editSolutionNavBarItem = BuildNavBarItem("editSolutionNavBarItem", "Edit", Resources.Open_16x16, OpenSolutionMetadataId, solutionsBrowseNavBar, tasksNavBarGroup);
            _editSolutionNavBarItem.LinkClicked += editSolutionNavBarItem_LinkClicked;

            _deleteSolutionNavBarItem = BuildNavBarItem("deleteSolutionNavBarItem", "Delete", Resources.delete, DeleteSolutionMetadataId, solutionsBrowseNavBar, tasksNavBarGroup);
            _deleteSolutionNavBarItem.LinkClicked += deleteSolutionNavBarItem_LinkClicked;

            _printSolutionNavBarItem = BuildNavBarItem("printSolutionNavBarItem", "Print Solution", Resources.print, PrintSolutionMetadataId, solutionsBrowseNavBar, tasksNavBarGroup);
            _printSolutionNavBarItem.LinkClicked += printSolutionNavBarItem_LinkClicked;

            BrariVanNavBarGroup seeAlsoNavBarGroup = BuildNavBarGroup("seeAlsoNavBarGroup", "See Also", 3754, solutionsBrowseNavBar);
            // No links are added to this group or to Search in this method, so both checks find
            // zero links and both groups end up hidden.
            if (seeAlsoNavBarGroup.ItemLinks.Count == 0)
            {
                seeAlsoNavBarGroup.Visible = false;
            }

            BrariVanNavBarGroup searchNavBarGroup = BuildNavBarGroup("searchNavBarGroup", "Search", -1, solutionsBrowseNavBar);
            if (searchNavBarGroup.ItemLinks.Count == 0)
            {
                searchNavBarGroup.Visible = false;
            }

            // Tasks is made the active group so it shows first, even though the other two groups
            // are hidden.
            solutionsBrowseNavBar.ActiveGroup = tasksNavBarGroup;
        }

        /// <summary>
        /// The group is created collapsed with small-icon text style, and it is added to the
        /// control before its metadata ID is set.
        /// </summary>
        private BrariVanNavBarGroup BuildNavBarGroup(string name, string caption, int metadataId, NavBarControl navBarControl)
        {
            var g = new BrariVanNavBarGroup();

            g.Caption = caption;
            g.Expanded = false;
            g.GroupStyle = NavBarGroupStyle.SmallIconsText;
            g.Name = name;

            navBarControl.Groups.Add(g);

            SetMetadataId(g, metadataId);

            return g;
        }

        /// <summary>
        /// Icon resources are turned into bitmaps with ToBitmap and then passed to the Image
        /// overload.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
        }

        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            // The item is centre-aligned only because UseTextOptions is switched on. Without it,
            // HAlignment would be ignored.
            var i = new BrariVanNavBarItem();

            i.Appearance.Options.UseTextOptions = true;
            i.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            i.Caption = caption;
            i.Name = name;
            i.SmallImage = image;

            // Every item starts disabled, and no code in this class enables it.
            i.Enabled = false;

            // The item is put in the control's Items collection, and a NavBarItemLink to it is put
            // in the group. That link is what shows the item inside the group.
            navBarControl.Items.Add(i);
            navBarGroup.ItemLinks.Add(new NavBarItemLink(i));

            SetMetadataId(i, metadataId);

            return i;
        }

        #endregion

        #region Event Handlers

        public void createTopicNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _solutionsExplorer.ExplorerCommands["NewTopic"].Execute();
        }

        public void createSolutionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The new-solution command gets a null second argument and the explorer's current
            // topic from SolutionsCommon. This lets the solution be created under that topic.
            var solutionCommandExecutionEventArgs = new SolutionCommandExecutionEventArgs("NewSolution", null, SolutionsCommon.GetCurrentTopic(_solutionsExplorer));

            _solutionsExplorer.ExplorerCommands["NewSolution"].Execute(null, solutionCommandExecutionEventArgs);
        }

        private void editSolutionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // With no solution selected, the click is taken as acting on the current topic and
            // runs OpenTopic instead of Edit.
            if (_solutionsExplorer.SolutionsBrowsePanel.SelectedSolution == null)
            {
                _solutionsExplorer.ExplorerCommands["OpenTopic"].Execute();
            }
            else
            {
                _solutionsExplorer.ExplorerCommands["Edit"].Execute();
            }
        }

        private void deleteSolutionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // This uses the same rule as Edit: with no selected solution, DeleteTopic runs in
            // place of Delete.
            if (_solutionsExplorer.SolutionsBrowsePanel.SelectedSolution == null)
            {
                _solutionsExplorer.ExplorerCommands["DeleteTopic"].Execute();
            }
            else
            {
                _solutionsExplorer.ExplorerCommands["Delete"].Execute();
            }
        }

        private void printSolutionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _solutionsExplorer.ExplorerCommands["PrintSolution"].Execute();
        }

        #endregion

        #region Declarations

        /// <summary>
        /// This is set once in the constructor. Command execution and observer registration both go
        /// through it.
        /// </summary>
        private readonly SolutionsExplorer _solutionsExplorer;

        private BrariVanNavBarItem _createTopicNavBarItem;
        private BrariVanNavBarItem _createSolutionNavBarItem;
        private BrariVanNavBarItem _editSolutionNavBarItem;
        private BrariVanNavBarItem _deleteSolutionNavBarItem;
        private BrariVanNavBarItem _printSolutionNavBarItem;
        private IContainer components;
        private NavBarControl solutionsBrowseNavBar;

        #endregion

        #region Designer Code

#region Component Designer generated code
/// <summary>
/// This override and EndApplyMetadata wrap metadata application in BeginUpdate and EndUpdate. That
/// holds back nav bar repaints until the changes are done.
/// </summary>
protected override void BeginApplyMetadata()
{
	this.solutionsBrowseNavBar.BeginUpdate();
}

protected override void EndApplyMetadata()
{
	this.solutionsBrowseNavBar.EndUpdate();
}

/// <summary>
/// Clean up any resources being used.
/// </summary>
protected override void Dispose( bool disposing )
{
	// Components are disposed only on an explicit Dispose, not on finalization. The base class
	// always runs.
	if( disposing )
	{
		if( components != null )
		{
			components.Dispose();
		}
		
	}
	base.Dispose( disposing );
	
}

/// <summary>
/// Here ConsolidateMetadataIds runs before EndInit on the nav bar, while layout is still suspended.
/// </summary>
private void InitializeComponent( )
{
	this.components = new System.ComponentModel.Container();
	this.solutionsBrowseNavBar = new DevExpress.XtraNavBar.NavBarControl();
	((System.ComponentModel.ISupportInitialize)(this.solutionsBrowseNavBar)).BeginInit();

	this.SuspendLayout();
	
	// 
	// solutionsBrowseNavBar
	// 
	this.solutionsBrowseNavBar.ActiveGroup = null;
	this.solutionsBrowseNavBar.Dock = DockStyle.Fill;
	this.solutionsBrowseNavBar.Location = new System.Drawing.Point(0, 0);
	this.solutionsBrowseNavBar.Name = "solutionsBrowseNavBar";
	this.solutionsBrowseNavBar.Size = new System.Drawing.Size(181, 439);
	this.solutionsBrowseNavBar.TabIndex = 0;
	this.solutionsBrowseNavBar.Text = "navBarControl1";
	this.solutionsBrowseNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
	// 
	// SolutionsNavigationBar
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F); 
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
	this.Controls.Add(this.solutionsBrowseNavBar); 
	this.Name = "SolutionsNavigationBar"; 
	this.Size = new System.Drawing.Size(181, 439); 
	ConsolidateMetadataIds();

	((System.ComponentModel.ISupportInitialize)(this.solutionsBrowseNavBar)).EndInit();

	this.ResumeLayout(false);
}
#endregion

		#endregion
	}
}
