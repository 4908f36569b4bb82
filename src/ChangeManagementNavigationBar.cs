/*
 * A side panel that builds a DevExpress NavBarControl in code for the change-management explorer.
 * Construction runs in a fixed order: InitializeComponent creates the nav bar, BuildNavBarItems
 * fills it, and SetUpCommands registers the finished items with the explorer, so both later steps
 * depend on the earlier ones. The Tasks group holds five items whose clicks run explorer commands
 * looked up by name. The See Also group is filled only for administrators, and its links open
 * panels in the administration console. Every item starts disabled when built, and metadata
 * application is wrapped in BeginUpdate/EndUpdate on the nav bar.
 */
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

using DevExpress.XtraNavBar;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Hosts the nav bar and relays its link clicks to commands owned by the
	/// ChangeManagementExplorer passed to the constructor.
	/// </summary>
	public class ChangeManagementNavigationBar : BrariVanPanel
	{
		/// <summary>
		/// These ids are handed to SetMetadataId for each item or group as it is built; the public
		/// ones are visible to other classes.
		/// </summary>
		public const int NewRFCMetadataId = 5978;
		public const int OpenRFCMetadataId = 5981;
		public const int OpenWOMetadataId = 5980;
		public const int PrintRFCMetadataId = 5979;
        public const int PrintReportMetadataId = 3883;
		private const int TechniciansMetadataId = 5983;
		private const int UsersMetadataId = 5984;

        private const int ChangeManagementPoliciesMetadataId = 5982;
        private const int ChangeManagementTemplatesMetadataId = 5985;
        
        /// <summary>
        /// The explorer supplies both the command table run on click and the observer lists the
        /// task items are added to.
        /// </summary>
        private ChangeManagementExplorer _changeManagementExplorer;

		private BrariVanNavBarItem _changeManagementPoliciesNavBarItem;
        private BrariVanNavBarItem _changeManagementTemplatesNavBarItem;
		private BrariVanNavBarItem _createRFCNavBarItem;
		private BrariVanNavBarItem _openRFCNavBarItem;
		private BrariVanNavBarItem _openWONavBarItem;
		private BrariVanNavBarItem _printRFCNavBarItem;
        private BrariVanNavBarItem _printReportNavBarItem;
		private BrariVanNavBarItem _techniciansNavBarItem;
		private BrariVanNavBarItem _usersNavBarItem;
		/// <summary>
		/// Created in InitializeComponent and filled by BuildNavBarItems. It must exist before
		/// either BuildNavBarItems or the metadata hooks run.
		/// </summary>
		private DevExpress.XtraNavBar.NavBarControl changeManagementBrowseNavBar;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChangeManagementNavigationBar"/> class.
		/// </summary>
		public ChangeManagementNavigationBar( ChangeManagementExplorer changeManagementExplorer )
		{
			this._changeManagementExplorer = changeManagementExplorer;
			InitializeComponent();
			BuildNavBarItems();
			SetUpCommands();
		}

        /// <summary>
        /// Adds each task item to the explorer's observer list stored under the same key as the
        /// command its click handler executes, pairing each item with one command.
        /// </summary>
        private void SetUpCommands()
        {
            // Runs only after BuildNavBarItems, because the item fields are null until then.
            this._changeManagementExplorer.ExplorerCommandObservers[ "NewRequestForChangeCommand" ].Add( _createRFCNavBarItem );
            this._changeManagementExplorer.ExplorerCommandObservers[ "OpenRequestForChangeCommand" ].Add( _openRFCNavBarItem );
            this._changeManagementExplorer.ExplorerCommandObservers[ "OpenRelatedWorkOrderCommand" ].Add( _openWONavBarItem );
            this._changeManagementExplorer.ExplorerCommandObservers[ "PrintRequestForChangeCommand" ].Add( _printRFCNavBarItem );
            this._changeManagementExplorer.ExplorerCommandObservers[ "SelectReport" ].Add( _printReportNavBarItem );
        }

		private void BuildNavBarItems()
		{
			// Clears any groups and items left by the designer so the bar holds only what is built
			// below.
			changeManagementBrowseNavBar.Groups.Clear();
			changeManagementBrowseNavBar.Items.Clear();

			// Task Group stuff
            
            BrariVanNavBarGroup tasksList = BuildNavBarGroup( "tasksNavBarGroup", "Tasks", 427, changeManagementBrowseNavBar );
			// The Tasks group is expanded and later made the active group.
			tasksList.Expanded = true;
			
            // Each task item is built, linked into the Tasks group and given a click handler that
            // runs the matching explorer command.
            _createRFCNavBarItem = BuildNavBarItem("createRFCNavBarItem", "New Solution", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.NewRFC16x16,
                NewRFCMetadataId, changeManagementBrowseNavBar, tasksList);
            _createRFCNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.createRFCNavBarItem_LinkClicked);

            _openRFCNavBarItem = BuildNavBarItem("openRFCNavBarItem", "Delete", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Open_16x16,
                OpenRFCMetadataId, changeManagementBrowseNavBar, tasksList);
            _openRFCNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.openRFCNavBarItem_LinkClicked);

		    _openWONavBarItem = BuildNavBarItem("openWONavBarItem", "New Topic", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.GoToWorkOrder,
		        OpenWOMetadataId, changeManagementBrowseNavBar, tasksList);
		    _openWONavBarItem.LinkClicked += new NavBarLinkEventHandler(this.openWONavBarItem_LinkClicked);

		    _printRFCNavBarItem = BuildNavBarItem("printRFCNavBarItem", "Print Solution", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.print,
		        PrintRFCMetadataId, changeManagementBrowseNavBar, tasksList);
		    _printRFCNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.printRFCNavBarItem_LinkClicked);

		    _printReportNavBarItem = BuildNavBarItem("printReportNavBarItem", "Print Report", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.printerreport_16,
		        PrintReportMetadataId, changeManagementBrowseNavBar, tasksList);
		    _printReportNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.printReportNavBarItem_LinkClicked);

			// See Also Group stuff
		    BrariVanNavBarGroup seeAlsoList = BuildNavBarGroup("seeAlsoNavBarGroup", "See Also", 3754, changeManagementBrowseNavBar);
		    // The See Also group is expanded, but it may be hidden just below.
		    seeAlsoList.Expanded = true;
			BuildSeeAlsoItems( seeAlsoList );
			// A non-administrator gets no See Also items, so the empty group is hidden instead of
			// shown as a bare header.
			if ( seeAlsoList.ItemLinks.Count == 0 )
				seeAlsoList.Visible = false;

			// Makes Tasks the active group after both groups exist.
			changeManagementBrowseNavBar.ActiveGroup = tasksList;
		}

		private void BuildSeeAlsoItems( BrariVanNavBarGroup seeAlsoNavBarGroup )
		{
			// Checked once; non-administrators return at once and the See Also group stays empty.
			bool isAdministrator = TDE.Security.IsAdministrator();
			if ( ! isAdministrator )
				return;

			_techniciansNavBarItem = BuildNavBarItem("techniciansNavBarItem", "Technicians", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.technician_16,
                TechniciansMetadataId, changeManagementBrowseNavBar, seeAlsoNavBarGroup);
            _techniciansNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.techniciansNavBarItem_LinkClicked);

			_usersNavBarItem = BuildNavBarItem("usersNavBarItem", "Users", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.user_16,
                UsersMetadataId, changeManagementBrowseNavBar, seeAlsoNavBarGroup);
            _usersNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.usersNavBarItem_LinkClicked);

            _changeManagementTemplatesNavBarItem = BuildNavBarItem("workOrderTemplates", "Work Order Templates", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.workordernottemp_16,
                ChangeManagementTemplatesMetadataId, changeManagementBrowseNavBar, seeAlsoNavBarGroup);
            _changeManagementTemplatesNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.workOrderTemplatesNavBarItem_LinkClicked);

            _changeManagementPoliciesNavBarItem = BuildNavBarItem("policiesNavBarItem", "Policies", BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.ChangeManagementPolicies_16x16,
                ChangeManagementPoliciesMetadataId, changeManagementBrowseNavBar, seeAlsoNavBarGroup);
            _changeManagementPoliciesNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.policiesNavBarItem_LinkClicked);

            // Items are built disabled, so these assignments are what enable the administrator
            // links.
            _techniciansNavBarItem.Enabled = isAdministrator;
            _usersNavBarItem.Enabled = isAdministrator;
            _changeManagementPoliciesNavBarItem.Enabled = isAdministrator;
            // The templates link is visible only if at least one of the two change-management
            // notification license items is licensed. Its Enabled flag is still set on the next
            // line.
            _changeManagementTemplatesNavBarItem.Visible = TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.ChangeManagementPolicyNotifyReviewers) || TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.ChangeManagementPolicyNotifyTechnician);
            _changeManagementTemplatesNavBarItem.Enabled = isAdministrator;
		}

        /// <summary>
        /// Opens the specified panel in the administration console.
        /// </summary>
        /// <param name="panelName">Panel to open</param>
        private void OpenConfigPanel(string panelName)
        {
            // Looked up by name and cast with as, so a missing command or one of another type
            // makes the click do nothing rather than throw.
            DisplayAdministrationConsole adminConsoleCommand = AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"] as DisplayAdministrationConsole;

            if (adminConsoleCommand != null)
            {
                // The panel name must be set before Execute so the console opens on that panel.
                adminConsoleCommand.PanelToOpenName = panelName;
                adminConsoleCommand.Execute( null );
            }
        }

        private void policiesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("ChangeManagementPoliciesBaseDataPanel");
        }

        private void workOrderTemplatesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("ChangeManagementNotificationsPanel");
        }

        private void usersNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("UserBaseDataConfigurationPanel");
        }

        private void techniciansNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("StaffBaseDataConfigurationPanel");
        }

        /// <summary>
        /// Builds a collapsed group using large icons with text, adds it to the control, then
        /// passes the metadata id to SetMetadataId.
        /// </summary>
        private BrariVanNavBarGroup BuildNavBarGroup( string name, string caption, int metadataId, NavBarControl navBarControl )
        {
            BrariVanNavBarGroup group = new BrariVanNavBarGroup();
            group.Caption = caption;
            group.Expanded = false;
            group.GroupStyle = NavBarGroupStyle.LargeIconsText;
            group.Name = name;
            navBarControl.Groups.Add( group );
            SetMetadataId( group, metadataId );
            return group;
        }

        /// <summary>
        /// Converts the icon to a bitmap so icon resources go through the same builder as images.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem( string name, string caption, Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup )
        {
            return BuildNavBarItem( name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup );
        }

        /// <summary>
        /// The item is added to the control's Items collection and also linked into the group,
        /// since a nav bar item appears in a group only through an item link. It starts disabled
        /// until something enables it.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem( string name, string caption, Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup )
        {
            BrariVanNavBarItem newItem = new BrariVanNavBarItem();
            newItem.Appearance.Options.UseTextOptions = true;
            newItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            newItem.Caption = caption;
            newItem.Name = name;
            newItem.SmallImage = image;
            newItem.Enabled = false;
            navBarControl.Items.Add( newItem );
            navBarGroup.ItemLinks.Add( new NavBarItemLink( newItem ) );
            SetMetadataId( newItem, metadataId );
            return newItem;
        }

		/// <summary>
		/// The key must match the one used in SetUpCommands for this item, so the clicked item and
		/// its observed command stay the same.
		/// </summary>
		public  void createRFCNavBarItem_LinkClicked( object sender, NavBarLinkEventArgs e )
		{
			this._changeManagementExplorer.ExplorerCommands[ "NewRequestForChangeCommand" ].Execute( null );
        }

		public  void openRFCNavBarItem_LinkClicked( object sender, NavBarLinkEventArgs e )
		{
			this._changeManagementExplorer.ExplorerCommands[ "OpenRequestForChangeCommand" ].Execute( null );
		}

		private void openWONavBarItem_LinkClicked( object sender, NavBarLinkEventArgs e )
		{
			this._changeManagementExplorer.ExplorerCommands[ "OpenRelatedWorkOrderCommand" ].Execute( null );
		}

		private void printRFCNavBarItem_LinkClicked( object sender, NavBarLinkEventArgs e )
		{
			this._changeManagementExplorer.ExplorerCommands[ "PrintRequestForChangeCommand" ].Execute( null );
		}

        private void printReportNavBarItem_LinkClicked( object sender, NavBarLinkEventArgs e )
        {
            this._changeManagementExplorer.ExplorerCommands[ "SelectReport" ].Execute( null );
        }

		/// <summary>
		/// Suspends nav bar redrawing while metadata is applied; EndApplyMetadata resumes it, so
		/// the two must stay paired.
		/// </summary>
		protected override void BeginApplyMetadata()
		{
			this.changeManagementBrowseNavBar.BeginUpdate();
		}
		
		protected override void EndApplyMetadata()
		{
			this.changeManagementBrowseNavBar.EndUpdate();
		}

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.changeManagementBrowseNavBar = new DevExpress.XtraNavBar.NavBarControl();
            ( ( System.ComponentModel.ISupportInitialize )( this.changeManagementBrowseNavBar ) ).BeginInit();
            this.SuspendLayout();
            // 
            // changeManagementBrowseNavBar
            // 
            this.changeManagementBrowseNavBar.ActiveGroup = null;
            this.changeManagementBrowseNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changeManagementBrowseNavBar.Location = new System.Drawing.Point( 0, 0 );
            this.changeManagementBrowseNavBar.Name = "changeManagementBrowseNavBar";
            this.changeManagementBrowseNavBar.Size = new System.Drawing.Size( 181, 439 );
            this.changeManagementBrowseNavBar.TabIndex = 0;
            this.changeManagementBrowseNavBar.Text = "navBarControl1";
            this.changeManagementBrowseNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
            //
            // ChangeManagementNavigationBar
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.changeManagementBrowseNavBar );
            this.Name = "ChangeManagementNavigationBar";
            this.Size = new System.Drawing.Size( 181, 439 );
            ConsolidateMetadataIds();
			( ( System.ComponentModel.ISupportInitialize )( this.changeManagementBrowseNavBar ) ).EndInit();
			this.ResumeLayout( false );
		}
		#endregion
	}
}
