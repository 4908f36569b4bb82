/*
 * Drives the change management explorer window: it binds the module's commands to this window,
 * then adds its own File, View, Tools and toolbar items on each activation and removes them on
 * deactivation. InitializeCore must run first, because SetUpCommands fills
 * ExplorerCommandObservers, and the Tools setup later looks entries up there by key. The browse
 * panel is created on the first activation and reused, and its selection changes feed the
 * selection count into command validation. The View menu is rebuilt whenever it opens. DisposeCore
 * releases the lazily created panels and unhooks the browser event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrariVan.Core.BOM.ChangeManagement;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.Notification;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class ChangeManagementExplorer : BrariVanApplicationExplorer
	{
		/// <summary>
		/// Settings key handed to the search tool strip panel when it is first created.
		/// </summary>
		private const string SearchToolStripSettingsKey = "ChangeManagementExplorerSearchToolStrip";
		/// <summary>
		/// Created on first activation and kept until disposal; until then it is null, so
		/// BrowseControl returns null and BrowseGrid cannot be read.
		/// </summary>
		private ChangeManagementBrowsePanel _changeManagementBrowser;
        private ChangeManagementExplorerStandardToolStripPanel _standardToolStripPanel;
        private BrariVanSearchToolStripPanel _searchToolStripPanel;
        /// <summary>
        /// Replaced on every View menu rebuild; it is the parent item that the toolbar manager
        /// fills with toolbar entries.
        /// </summary>
        private MenuBarItem _toolbarsMenuItem;
        private UserControl _navigationBarPanel;

		/// <summary>
		/// Created on first read and reused afterwards; InitializeCore hands it to the main
		/// navigation bar.
		/// </summary>
		public override UserControl NavigationBarPanel
		{
		    get
		    {
		        if(_navigationBarPanel == null)
		        {
		            _navigationBarPanel = new ChangeManagementNavigationBar(this);
		        }
		        return _navigationBarPanel; 
		    }
		}

	    internal ChangeManagementExplorer(ApplicationModule module, CommandBarCollection commandBars) : base(module, commandBars)
		{
            // Help topic number used for this explorer.
            HelpContextId = 8051;

		}

        /// <summary>
        /// Commands are wired before the navigation bar is attached, and the navigation item is
        /// found in the main navigation bar by the module's name.
        /// </summary>
        protected override void InitializeCore()
        {
            SetUpCommands();

            var mainNavigationBar = (MainNavigationBar)CommandBars[CommandBarName.MainNavigationBar];
            NavigationBarItem = mainNavigationBar[Module.Name];
            mainNavigationBar.AddContainerControl(NavigationBarItem, NavigationBarPanel);
        }

        /// <summary>
        /// Every block follows one pattern: bind the command to this window, wrap it in a
        /// CommandObserver, add it to ExplorerCommands, and register the observer under a string
        /// key. Later lookups, such as the one in the Tools menu, must use exactly the same key.
        /// </summary>
        private void SetUpCommands()
        {
            //File Menu
            var commandKey = Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewRequestForChangeCommand");
            var newMenuItemCommand = Module.MenuItemsCommands[commandKey];
            newMenuItemCommand.ApplicationWindow = this;
            var newMenuItemObserver = new CommandObserver(newMenuItemCommand);
            ExplorerCommands.Add(newMenuItemCommand);
            ExplorerCommandObservers.Add("NewRequestForChangeCommand", newMenuItemObserver);

            var emailAllActiveDecisionReviewersCommand = Module.Commands["EmailAllActiveDecisionReviewersCommand"];
            emailAllActiveDecisionReviewersCommand.ApplicationWindow = this;
            var emailAllActiveDecisionReviewerCommandObserver =
                new CommandObserver(emailAllActiveDecisionReviewersCommand);
            ExplorerCommands.Add(emailAllActiveDecisionReviewersCommand);
            ExplorerCommandObservers.Add("EmailAllActiveDecisionReviewersCommand", emailAllActiveDecisionReviewerCommandObserver);

            var emailDecisionReviewerCommand = Module.Commands["EmailDecisionReviewerCommand"];
            emailDecisionReviewerCommand.ApplicationWindow = this;
            var emailDecisionReviewerCommandObserver =
                new CommandObserver(emailDecisionReviewerCommand);
            ExplorerCommands.Add(emailDecisionReviewerCommand);
            ExplorerCommandObservers.Add("EmailDecisionReviewerCommand", emailDecisionReviewerCommandObserver);

            var getRequestForChangeFromDataRowCommand = Module.Commands["GetRequestForChangeFromDataRowCommand"];
            getRequestForChangeFromDataRowCommand.ApplicationWindow = this;
            var getRequestForChangeFromDataRowCommandObserver =
                new CommandObserver(getRequestForChangeFromDataRowCommand);
            ExplorerCommands.Add(getRequestForChangeFromDataRowCommand);
            ExplorerCommandObservers.Add("GetRequestForChangeFromDataRowCommand", getRequestForChangeFromDataRowCommandObserver);

            var newChangeManagementPolicyCommand = Module.Commands["NewChangeManagementPolicy"];
            newChangeManagementPolicyCommand.ApplicationWindow = this;
            var newChangeManagementPolicyCommandObserver =
                new CommandObserver(newChangeManagementPolicyCommand);
            ExplorerCommands.Add(newChangeManagementPolicyCommand);
            ExplorerCommandObservers.Add("NewChangeManagementPolicy", newChangeManagementPolicyCommandObserver);

            var openChangeManagementPolicyCommand = Module.Commands["OpenChangeManagementPolicy"];
            openChangeManagementPolicyCommand.ApplicationWindow = this;
            var openChangeManagementPolicyCommandObserver =
                new CommandObserver(openChangeManagementPolicyCommand);
            ExplorerCommands.Add(openChangeManagementPolicyCommand);
            ExplorerCommandObservers.Add("OpenChangeManagementPolicy", openChangeManagementPolicyCommandObserver);

            var openRelatedWorkOrderCommand = Module.Commands["OpenRelatedWorkOrderCommand"];
            openRelatedWorkOrderCommand.ApplicationWindow = this;
            var openRelatedWorkOrderCommandObserver =
                new CommandObserver(openRelatedWorkOrderCommand);
            ExplorerCommands.Add(openRelatedWorkOrderCommand);
            ExplorerCommandObservers.Add("OpenRelatedWorkOrderCommand", openRelatedWorkOrderCommandObserver);

            var openRequestForChangeCommand = Module.Commands["OpenRequestForChangeCommand"];
            openRequestForChangeCommand.ApplicationWindow = this;
            var openRequestForChangeCommandObserver =
                new CommandObserver(openRequestForChangeCommand);
            ExplorerCommands.Add(openRequestForChangeCommand);
            ExplorerCommandObservers.Add("OpenRequestForChangeCommand", openRequestForChangeCommandObserver);

            var printRequestForChangeCommand = Module.Commands["PrintRequestForChangeCommand"];
            printRequestForChangeCommand.ApplicationWindow = this;
            var printRequestForChangeCommandObserver =
                new CommandObserver(printRequestForChangeCommand);
            ExplorerCommands.Add(printRequestForChangeCommand);
            ExplorerCommandObservers.Add("PrintRequestForChangeCommand", printRequestForChangeCommandObserver);

            var reassignDecisionReviewerCommand = Module.Commands["ReassignDecisionReviewerCommand"];
            reassignDecisionReviewerCommand.ApplicationWindow = this;
            var reassignDecisionReviewerCommandObserver =
                new CommandObserver(reassignDecisionReviewerCommand);
            ExplorerCommands.Add(reassignDecisionReviewerCommand);
            ExplorerCommandObservers.Add("ReassignDecisionReviewerCommand", reassignDecisionReviewerCommandObserver);

            var respondToInformationRequestCommand = Module.Commands["RespondToInformationRequestCommand"];
            respondToInformationRequestCommand.ApplicationWindow = this;
            var respondToInformationRequestCommandObserver =
                new CommandObserver(respondToInformationRequestCommand);
            ExplorerCommands.Add(respondToInformationRequestCommand);
            ExplorerCommandObservers.Add("RespondToInformationRequestCommand", respondToInformationRequestCommandObserver);

            var searchRequestForChangesCommand = Module.Commands["SearchRequestForChangesCommand"];
            searchRequestForChangesCommand.ApplicationWindow = this;
            var searchRequestForChangesCommandObserver =
                new CommandObserver(searchRequestForChangesCommand);
            ExplorerCommands.Add(searchRequestForChangesCommand);
            ExplorerCommandObservers.Add("SearchRequestForChangesCommand", searchRequestForChangesCommandObserver);

            var showRequestForChangePreviewCommand = Module.Commands["ShowRequestForChangePreviewCommand"];
            showRequestForChangePreviewCommand.ApplicationWindow = this;
            var showRequestForChangePreviewCommandObserver =
                new CommandObserver(showRequestForChangePreviewCommand);
            ExplorerCommands.Add(showRequestForChangePreviewCommand);
            ExplorerCommandObservers.Add("ShowRequestForChangePreviewCommand", showRequestForChangePreviewCommandObserver);


            // The report command belongs to the administration add-in's reporting module rather
            // than this module, yet it is bound to this window in the same way.
            var selectReportCommand = (ReportingCommand)((ApplicationModule)AdministrationAddIn.Instance.ReportingModule).Commands["SelectReport"];
            selectReportCommand.ApplicationWindow = this;
            var selectReportCommandObserver = new CommandObserver(selectReportCommand);
            ExplorerCommands.Add(selectReportCommand);
            ExplorerCommandObservers.Add("SelectReport", selectReportCommandObserver);
        }

        /// <summary>
        /// Menus and toolbars are added on every activation and removed in DeactivateCore, so the
        /// two methods must stay symmetric. The Edit menu stays hidden while this explorer is
        /// active.
        /// </summary>
        protected override void ActivateCore()
        {
            SetupFileMenuItems(true);
            SetupViewMenuItems(true);
            SetupToolsMenuItems(true);            
            SetupToolbarItems(true);

            SetEditMenuVisible(false);
            
            // On the first activation the browser is created after SetupViewMenuItems has run, so
            // the grid's view items appear only once the View menu is rebuilt as it opens.
            if (_changeManagementBrowser == null)
            {
                _changeManagementBrowser = new ChangeManagementBrowsePanel( this );
                _changeManagementBrowser.ChangeManagementSelectionChange += ChangeManagementBrowser_SelectionChange;
            }       
           
            
        }

        private void ChangeManagementBrowser_SelectionChange(object sender, EditableObjectSelectionChangeEventArgs e)
        {
            // The number of selected rows decides the state of the explorer's commands.
            ValidateCommandsState(e.SelectedObjectIds.Count);
        }

	    /// <summary>
	    /// Reverses ActivateCore: the explorer's items are taken out and the Edit menu is shown
	    /// again.
	    /// </summary>
	    protected override void DeactivateCore()
	    {
            SetupFileMenuItems(false);
            SetupViewMenuItems(false);
            SetupToolsMenuItems(false);
            SetupToolbarItems(false);

	        SetEditMenuVisible(true);
            
	    }

        /// <summary>
        /// When adding, the trailing numbers set the order within File: open, open work order,
        /// separator, print, then report. Removal passes the same item keys, command names and
        /// handlers that registration used.
        /// </summary>
        private void SetupFileMenuItems(bool doAdd)
        {
            var menuBar = (MainMenuBar)CommandBars[CommandBarName.MainMenu];
            var fileMenu = menuBar["File"];

            if (doAdd)
            {
                RegisterMenuItem(fileMenu, "File.OpenRequestForChange", (int)MenuHelpContext.RequestForChange_FileMenu_OpenRequestForChange, Properties.Resources.Open_16x16, "OpenRequestForChangeCommand",
                    openRFCMenuItem_Click, Keys.Control | Keys.O, 1);

                RegisterMenuItem(fileMenu, "File.OpenAssociatedWorkOrder", (int)MenuHelpContext.RequestForChange_FileMenu_OpenAssociatedWorkOrder, 
                    Properties.Resources.GoToWorkOrder, "OpenRelatedWorkOrderCommand", openRelatedWorkOrderMenuItem_Click,
                    Keys.Control | Keys.Shift | Keys.O, 2);

                MenuBarItem printRFCItem = fileMenu.AddSeparator("PrintRFCSeparator",3);

                RegisterMenuItem(fileMenu, "File.PrintRequestsForChange", (int) MenuHelpContext.RequestForChange_FileMenu_PrintRequestsForChange, Properties.Resources.print, "PrintRequestForChangeCommand",
                    printRFCMenuItem_Click, Keys.Control | Keys.P, 4);

                string sortKey = "5";  //Hard code a string for it to sort before Website command
                RegisterMenuItem(fileMenu, "File.PrintReport", (int)MenuHelpContext.CommonToTechnician_PrintReport, 
                    Properties.Resources.printerreport_16, "SelectReport",
                    selectReportMenuItem_Click, Keys.None, sortKey);
               
            }
            else
            {
                UnRegisterMenuItem(fileMenu, "File.OpenRequestForChange", "OpenRequestForChangeCommand", openRFCMenuItem_Click);
                UnRegisterMenuItem(fileMenu, "File.OpenAssociatedWorkOrder", "OpenRelatedWorkOrderCommand", openRelatedWorkOrderMenuItem_Click);

                fileMenu.Remove("PrintRFCSeparator");
                UnRegisterMenuItem(fileMenu, "File.PrintRequestsForChange", "PrintRequestForChangeCommand", printRFCMenuItem_Click);
                UnRegisterMenuItem(fileMenu, "File.PrintReport", "SelectReport", selectReportMenuItem_Click);
            }
            
        }

        private void SetupViewMenuItems(bool doAdd)
        {
            var menuBar = (MainMenuBar)CommandBars[CommandBarName.MainMenu];
            var viewMenu = menuBar["View"];

            // The menu is emptied and its opening handler detached before anything is added. Each
            // call therefore starts from nothing, and the handler stays attached only once, even
            // though this method runs every time the menu opens.
            viewMenu.Items.Clear();
            ( (BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownItems.Clear();
            ( (BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownOpening -= ViewMenu_DropDownOpening;


            if (doAdd)
            {
                // Grid view items are added only once the browser exists.
                if (_changeManagementBrowser != null)
                {
                    ( (BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownItems.AddRange(_changeManagementBrowser.RFCGrid.ViewMenuItems );
                }

                viewMenu.AddSeparator("ViewToolbarsSeparator");

                // A new toolbars item is created on each rebuild, and the field is updated to
                // point at it.
                _toolbarsMenuItem = viewMenu.Add("View.Toolbars", 534);

                // Toolbar entries are filled in by the toolbar manager, and menu metadata and
                // mnemonics are applied only when the parent form is a BrariVanForm.
                _toolbarManager.BuildViewToolbarsMenu((BrariVanToolStripMenuItem)_toolbarsMenuItem.WindowsTag);
                ((BrariVanToolStripMenuItem) viewMenu.WindowsTag).DropDownOpening += ViewMenu_DropDownOpening;

                var form = CommandBars.ParentForm as BrariVanForm;
                if (form != null)
                {
                    form.ApplyMetadata((BrariVanToolStripMenuItem)_toolbarsMenuItem.WindowsTag, _toolbarsMenuItem.MetadataId);
                    ((BrariVanToolStripMenuItem)viewMenu.WindowsTag).AutomaticallyAssignReusableMnemonics(form.AutomaticMnemonics);
                }
                    
            }
        }

        private void SetupToolsMenuItems(bool doAdd)
        {
            var menuBar = (MainMenuBar)CommandBars[CommandBarName.MainMenu];
            var toolsMenu = menuBar["Tools"];

            if (doAdd)
            {
                // The new item's observer joins the one registered in SetUpCommands, so the item's
                // state follows the search command; Ctrl+F triggers it.
                toolsMenu.AddSeparator("SearchSeparator");

                MenuBarItem searchMenuItem = toolsMenu.Add("Tools.SearchRequestForChange", 536, Properties.Resources.search_16x16);
                ExplorerCommandObservers["SearchRequestForChangesCommand"].Add(searchMenuItem.CommandObserver);
                searchMenuItem.Click += searchMenuItem_Click;
                searchMenuItem.ShortcutKeys = Keys.Control | Keys.F;
            }
            else
            {
                // The observer and click handler are detached from the existing item before it is
                // removed, so neither stays attached to a discarded item.
                toolsMenu.Remove("SearchSeparator");
                var searchMenuItem = toolsMenu["Tools.SearchRequestForChange"];
                ExplorerCommandObservers["SearchRequestForChangesCommand"].Remove(searchMenuItem.CommandObserver);
                searchMenuItem.Click -= searchMenuItem_Click;
                toolsMenu.Remove("Tools.SearchRequestForChange");
            }
        }

	    /// <summary>
	    /// Only visibility changes; the Edit menu's items stay in place.
	    /// </summary>
	    private void SetEditMenuVisible(bool show)
        {
            var menuBar = (MainMenuBar)CommandBars[CommandBarName.MainMenu];
            var editMenu = menuBar["Edit"];
            editMenu.Visible = show;
	    }


        private void SetupToolbarItems(bool doAdd)
        {
            // Both panels are built once and reused on later activations. Deactivation only asks
            // the toolbar manager to clean up, and the panels themselves are disposed in
            // DisposeCore.
            if (doAdd)
            {
                if (_standardToolStripPanel == null)
                {
                    _standardToolStripPanel = new ChangeManagementExplorerStandardToolStripPanel(this);
                }
                
                if (_searchToolStripPanel == null)
                {
                    _searchToolStripPanel =
                        new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                    _searchToolStripPanel.SelectedEntitySearchItem = ChangeManagementSearchItems.ChangeRequestSearchItem;
                }

                _toolbarManager.BuildToolbar(_standardToolStripPanel, _searchToolStripPanel);
            }
            else
            {
                _toolbarManager.CleanUp();
            }
        }
        
		/// <summary>
		/// The parent form is closed only when command bars exist; Dispose runs in either case.
		/// </summary>
		protected override void CloseCore()
		{
			if (CommandBars != null)
			{
				CommandBars.ParentForm.Close();
			}

            Dispose();
		}

		public override UserControl BrowseControl
		{
			get { return _changeManagementBrowser; }
		}

		public override object BrowseGrid
		{
            get { return _changeManagementBrowser.RFCGrid; }
		}

		public override EntityCollection Entities
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}	

		public override EntityCollection SelectedEntities
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}
		public override ExplorerViewCollection Views
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

        /// <summary>
        /// Each owned control is disposed and its field cleared, so a repeated call finds nulls and
        /// skips them. The browser's selection event is unhooked before the browser is disposed.
        /// </summary>
        protected override void DisposeCore()
        {
            base.DisposeCore();

            if (_searchToolStripPanel != null)
            {
                _searchToolStripPanel.Dispose();
                _searchToolStripPanel = null;
            }

            if (_standardToolStripPanel != null)
            {
                _standardToolStripPanel.Dispose();
                _standardToolStripPanel = null;
            }

            if (_navigationBarPanel != null)
            {
                _navigationBarPanel.Dispose();
                _navigationBarPanel = null;
            }

            if (_changeManagementBrowser != null)
            {
                _changeManagementBrowser.ChangeManagementSelectionChange -= ChangeManagementBrowser_SelectionChange;
                _changeManagementBrowser.Dispose();
                _changeManagementBrowser = null;
            }
        }


        #region Event Handlers

        #region View Menu Handlers
        /// <summary>
        /// Rebuilds the whole View menu as it opens, which also picks up the grid's current view
        /// items.
        /// </summary>
        private void ViewMenu_DropDownOpening(object sender, EventArgs e)
        {
            SetupViewMenuItems(true);            
        }

        #endregion View Menu

        #region Tools Menu Handlers

        void searchMenuItem_Click(object sender, ItemEventArgs e)
        {
            // Any failure while creating or showing the search dialog is rethrown wrapped in an
            // ApplicationErrorException with the given help desk error code.
            try
            {
                ModuleSearchDialog modSearchForm = new ModuleSearchDialog();
                modSearchForm.EntitySearchItem = ChangeManagementSearchItems.ChangeRequestSearchItem;
                modSearchForm.Show();
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, HelpDeskModuleErrorCode.OpenSearchWorkOrder);
            }
        }

        #endregion Tools Menu Handlers

        #region File Menu Handler

        /// <summary>
        /// These File menu handlers run the command registered under the same name in
        /// SetUpCommands.
        /// </summary>
        private void selectReportMenuItem_Click(object sender, ItemEventArgs e)
        {
            // Print the report.
            this.ExecuteCommand("SelectReport");
        }

        private void printRFCMenuItem_Click(object sender, ItemEventArgs e)
        {
            this.ExecuteCommand("PrintRequestForChangeCommand");
        }

        private void openRelatedWorkOrderMenuItem_Click(object sender, ItemEventArgs e)
        {
            this.ExecuteCommand("OpenRelatedWorkOrderCommand");
        }

        private void openRFCMenuItem_Click(object sender, ItemEventArgs e)
        {
            this.ExecuteCommand("OpenRequestForChangeCommand");
        }

       

        #endregion File Menu

        #endregion Event Handlers

	}
}
