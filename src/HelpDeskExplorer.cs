/*
 * Hosts the help desk work order explorer inside the technician client. When shown, it merges its
 * own File, Edit, View and Tools menu entries and its toolbars into the shared command bars; when
 * hidden, it takes them back out. SetUpCommands, run from InitializeCore, binds module and
 * reporting commands to this window and stores each one with an observer under a string key. Menu
 * handlers later run commands by those same keys. ActivateCore and DeactivateCore call paired
 * Setup methods with true and false, and their order matters because later steps read menu items
 * and panels that earlier ones create. DisposeCore releases the panels, which are built lazily.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

using BrariVan.Business.HelpDesk.Assignments;
using BrariVan.Business.HelpDesk.Durations;
using BrariVan.Business.HelpDesk.Managers;
using BrariVan.Business.HelpDesk.Reasons;
using BrariVan.Business.HelpDesk.Resolutions;
using BrariVan.Business.HelpDesk.Schedules;
using BrariVan.Business.HelpDesk.Tasks;
using BrariVan.Business.HelpDesk.Teams;
using BrariVan.Business.HelpDesk.Technicians;
using BrariVan.Business.HelpDesk.Types;
using BrariVan.Business.HelpDesk.Urgencies;
using BrariVan.Business.HelpDesk.WorkOrders;

using BrariVan.Business.Reporting;

using BrariVan.Business.Administration.Sites;
using BrariVan.Business.Administration.Regions;
using BrariVan.Business.Administration.Buildings;
using BrariVan.Business.Administration.Locations;
using BrariVan.Business.Administration.Vendors;
using BrariVan.Business.Administration.Contacts;
using BrariVan.Business.Administration.Phones;
using BrariVan.Business.Administration.Workgroups;
using BrariVan.Business.Administration.WorkgroupMembers;
using BrariVan.Business.Administration.CustomFormFields;
using BrariVan.Business.Administration.CostCenters;
using BrariVan.Business.Administration.Suppliers;
using BrariVan.Business.Administration.Classifications;

using BrariVan.Business.ChangeManagement.Cis;
using BrariVan.Business.ChangeManagement.Issues;
using BrariVan.Business.ChangeManagement.Inventories;

using BrariVan.Business.Inventory.Currencies;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Relies on inherited members such as ExplorerCommands, ExplorerCommandObservers, CommandBars
    /// and _toolbarManager, none of which are declared here.
    /// </summary>
    public class HelpDeskExplorer : BrariVanApplicationExplorer
    {
        #region Constants
        /// <summary>
        /// Name passed to the BrariVanSearchToolStripPanel constructor when SetupToolbarItems first
        /// builds the search tool strip.
        /// </summary>
        private const string SearchToolStripSettingsKey = "HelpDeskExplorerSearchToolStrip";
        #endregion

        #region Attributes
        /// <summary>
        /// Work order grid panel. It is null until the first ActivateCore, is then reused across
        /// activations, and is released only in DisposeCore. BrowseGrid and the View menu both read
        /// its grid.
        /// </summary>
        private WorkOrdersBrowsePanel _workOrderBrowser;
        /// <summary>
        /// Standard tool strip, built on first activation. Its NotifyTechnicianDropDown supplies
        /// the two items that are cloned into the Edit menu.
        /// </summary>
        private HelpDeskExplorerStandardToolStripPanel _standardToolStripPanel;
        private HelpDeskExplorerGlobalToolStripPanel _globalToolStripPanel;
        /// <summary>
        /// Search tool strip, created once with the work order search item preselected.
        /// </summary>
        private BrariVanSearchToolStripPanel _searchToolStripPanel;
        /// <summary>
        /// Toolbars entry of the View menu. A new one is created on every SetupViewMenuItems(true)
        /// call and then filled by the toolbar manager.
        /// </summary>
        private MenuBarItem _toolbarsMenuItem;
        #endregion

        #region Methods

        #region Overridden Methods

        /// <summary>
        /// Only sets the help topic; commands, menus and panels are set up later by InitializeCore
        /// and ActivateCore.
        /// </summary>
        internal HelpDeskExplorer(ApplicationModule module, CommandBarCollection commandBars) : base(module, commandBars)
        {
            HelpContextId = HelpContextIDs.HelpDeskexplorer;
        }

        /// <summary>
        /// This method initializes and customizes the navigation pane object.
        /// The following is the first option for customization:
        ///  - Assign to the navigationItem property a NavigationBarItem object to control the way the navigation grid group is displayed.
        /// Options 2 and 3 will not execute if a NavigationBarItem object has been set to the navigationItem property.
        ///  - Add child items to the root navigation node with the childItems property.
        ///  - Assign child item images for all navigational levels with the childImageList property.
        /// Option 2 and 3 are not capable of supporting any expanded child nodes on any level,
        /// however the onSelectionChange event will be raised for all of the child lavel nodes for option 2 and 3.
        /// The selectionChange event will not be raised for expanded child nodes.
        /// </summary>
        protected override void InitializeCore()
        {
            // Commands are registered before anything else so that ActivateCore and the click
            // handlers can find them by key.
            SetUpCommands();
            MainNavigationBar navigationBar = (MainNavigationBar)CommandBars[CommandBarName.MainNavigationBarName];

            // Picks the navigation group registered under the module name, then docks the help
            // desk navigation panel into it. Reading NavigationBarPanel here is what creates that
            // panel.
            NavigationBarItem = navigationBar[Module.Name];

            navigationBar.AddContainerControl(NavigationBarItem, NavigationBarPanel);
        }

        /// <summary>
        /// Each block repeats the same steps: fetch the command, point its ApplicationWindow at
        /// this explorer, wrap it in a CommandObserver, and store both the command and the
        /// observer. The click handlers index ExplorerCommands with these same strings, and the
        /// menu registrations pass them as command names, so renaming one key means renaming every
        /// use of it.
        /// </summary>
        private void SetUpCommands()
        {

            // The two New commands come from MenuItemsCommands under a key built from the console
            // identifier. The rest come from Module.Commands by plain name.
            string commandKey = Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewWorkOrder");
            ApplicationCommand commandObject = Module.MenuItemsCommands[commandKey];
            commandObject.ApplicationWindow = this;
            CommandObserver commandObserver = new CommandObserver(commandObject);
            ExplorerCommands.Add(commandObject);
            ExplorerCommandObservers.Add("NewWorkOrder", commandObserver);

            commandKey = Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewAssignment");
            commandObject = Module.MenuItemsCommands[commandKey];
            commandObject.ApplicationWindow = this;
            commandObserver = new CommandObserver(commandObject);
            ExplorerCommands.Add(commandObject);
            ExplorerCommandObservers.Add("NewAssignment", commandObserver);

            // commandObject still refers to the NewAssignment command at this point, so only that
            // command starts disabled; DeactivateCore disables it again.
            commandObject.Enabled = false;

            // The cast requires the registered entry to be a WorkOrderCommand; any other type
            // throws InvalidCastException here.
            WorkOrderCommand workOrderCommand = (WorkOrderCommand)Module.Commands["OpenWorkOrder"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("OpenWorkOrder", commandObserver);

            workOrderCommand = (WorkOrderCommand)Module.Commands["GoToWorkOrder"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("GoToWorkOrder", commandObserver);

            workOrderCommand = (WorkOrderCommand)Module.Commands["CopyWorkOrder"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("CopyWorkOrder", commandObserver);

            workOrderCommand = (WorkOrderCommand)Module.Commands["DeleteWorkOrder"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("DeleteWorkOrder", commandObserver);

            workOrderCommand = (WorkOrderCommand)Module.Commands["PrintWorkOrder"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("PrintWorkOrder", commandObserver);

            // SelectReport belongs to the reporting module of the administration add-in rather
            // than to this module, but it is bound to this window and stored the same way.
            ReportingCommand reportingCommand = (ReportingCommand)AdministrationAddIn.Instance.ReportingModule.Commands["SelectReport"];
            reportingCommand.ApplicationWindow = (IWindow)this;
            commandObserver = new CommandObserver(reportingCommand);
            ExplorerCommands.Add(reportingCommand);
            ExplorerCommandObservers.Add("SelectReport", commandObserver);

            workOrderCommand = (WorkOrderCommand)Module.Commands["EmailRequestor"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("EmailRequestor", commandObserver);
            
            // The NotifyTechnician and SMSTechnician observers are the two that
            // SetupNotifyTechnicianDropDown later fetches to attach drop-down menu items.
            workOrderCommand = (WorkOrderCommand)Module.Commands["NotifyTechnician"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("NotifyTechnician", commandObserver);

            // short message notification
            workOrderCommand = (WorkOrderCommand)Module.Commands["SMSTechnician"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("SMSTechnician", commandObserver);


            workOrderCommand = (WorkOrderCommand)Module.Commands["AssignToIncident"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("AssignToIncident", commandObserver);

            workOrderCommand = (WorkOrderCommand)Module.Commands["PromoteAssignment"];
            workOrderCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(workOrderCommand);
            ExplorerCommands.Add(workOrderCommand);
            ExplorerCommandObservers.Add("PromoteAssignment", commandObserver);


            // The last three commands are used as plain ApplicationCommand objects, with no cast.
            ApplicationCommand applicationCommand = Module.Commands["SearchWorkOrders"];
            applicationCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(applicationCommand);
            ExplorerCommands.Add(applicationCommand);
            ExplorerCommandObservers.Add("SearchWorkOrders", commandObserver);

            applicationCommand = Module.Commands["AssignTechnician"];
            applicationCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(applicationCommand);
            ExplorerCommands.Add(applicationCommand);
            ExplorerCommandObservers.Add("AssignTechnician", commandObserver);

            applicationCommand = Module.Commands["ChangeWorkOrderStatus"];
            applicationCommand.ApplicationWindow = this;
            commandObserver = new CommandObserver(applicationCommand);
            ExplorerCommands.Add(applicationCommand);
            ExplorerCommandObservers.Add("ChangeWorkOrderStatus", commandObserver);

        }

        /// <summary>
        /// This method is called when this explorer is displayed. The explorer browser will be displayed in its own container
        /// upon calling this method.
        /// </summary>
        protected override void ActivateCore()
        {
            // File, Edit and Tools entries are added before the browser exists because they need
            // only the commands. View and the toolbars come after the browser is created, since
            // View reads the browser grid.
            SetupFileMenuItems(true);
            SetupEditMenuItems(true);
            SetupToolsMenuItems(true);
            // Processes queued window messages before the browser panel is built.
            System.Windows.Forms.Application.DoEvents();

            // The browser and its selection handler are created only once. Later activations reuse
            // them, so the handler is not attached a second time.
            if (_workOrderBrowser == null)
            {
                _workOrderBrowser = new WorkOrdersBrowsePanel(this);
                _workOrderBrowser.WorkOrderSelectionChange += new EventHandler<EditableObjectSelectionChangeEventArgs>(_workOrdersBrowser_WorkOrderSelectionChange);
            }

            // Must follow browser creation, otherwise the grid's view entries are left out of the
            // View menu.
            SetupViewMenuItems(true);
            SetupToolbarItems(true);

            // Must follow SetupEditMenuItems and SetupToolbarItems. It reads the
            // Edit.NotifyTechnician item and the standard tool strip panel that those calls
            // create, and it assigns to the browser created above.
            SetupNotifyTechnicianDropDown(true);

            // Refreshes command states once all menus and toolbars are in place.
            ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Connects the NotifyTechnician and SMSTechnician commands to copies of the standard tool
        /// strip's notify drop-down items under Edit.NotifyTechnician, or detaches them. Items are
        /// matched to commands purely by position: index 0 belongs to NotifyTechnician and index 1
        /// to SMSTechnician, both in the tool strip drop-down and in the Edit submenu.
        /// </summary>
        private void SetupNotifyTechnicianDropDown(bool doAdd)
        {
            BrariVanContextMenuStrip dropDownMenu = _standardToolStripPanel.NotifyTechnicianDropDown;

            BrariVanToolStripMenuItem menu = (BrariVanToolStripMenuItem)((MainMenuBar)CommandBars[CommandBarName.MainMenuBarName]["Edit"]["Edit.NotifyTechnician"]).WindowsTag;

            // The order of this array must match the order of items in NotifyTechnicianDropDown,
            // because the loops pair them by index.
            CommandObserver[] commands = new CommandObserver[] {ExplorerCommandObservers["NotifyTechnician"],ExplorerCommandObservers["SMSTechnician"]  };

            if (doAdd)
            {
                for (int i = 0; i < commands.Length; i++)
                {
                    // Clones each item rather than moving it, so the original stays in the tool
                    // strip drop-down and a copy appears in the Edit submenu. Adding the copy to
                    // the observer ties it to that command.
                    ToolStripItem toolItem = BrariVanToolStripMenuItem.Clone(dropDownMenu.Items[i]);
                    menu.DropDownItems.Add(toolItem);
                    commands[i].Add(toolItem as BrariVanToolStripMenuItem);
                }
                // The browser and the navigation bar receive the original drop-down. The cast
                // holds because the NavigationBarPanel getter only ever creates a
                // HelpDeskNavigationBar.
                _workOrderBrowser.NotifyTechnicianDropDown = dropDownMenu;
                ((HelpDeskNavigationBar)_navigationBarPanel).NotifyTechnicianDropDown = dropDownMenu;
            }
            else
            {
                // Only the observers are detached here. The cloned items go away with
                // Edit.NotifyTechnician itself when SetupEditMenuItems(false) removes it. The
                // index lookup assumes the clones are still the first two entries of the submenu.
                for (int i = 0; i < commands.Length; i++)
                {
                    commands[i].Remove(menu.DropDownItems[i] as BrariVanToolStripMenuItem);
                }              
            }
        }

        /// <summary>
        /// This method is called for an explorer that is currently active and makes it inactive.
        /// </summary>
        protected override void DeactivateCore()
        {
            // Uses the same console-based key as SetUpCommands, so the NewAssignment command stays
            // disabled while this explorer is hidden.
            string commandKey = Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewAssignment");
            ApplicationCommand commandObject = Module.MenuItemsCommands[commandKey];
            commandObject.Enabled = false;

            // Runs before SetupEditMenuItems(false) because it still needs the
            // Edit.NotifyTechnician item that that call removes.
            SetupNotifyTechnicianDropDown(false);

            SetupFileMenuItems(false);
            SetupEditMenuItems(false);
            SetupViewMenuItems(false);
            SetupToolsMenuItems(false);
            SetupToolbarItems(false);
        }

        /// <summary>
        /// Setups the file menu items
        /// </summary>
        /// <param name="doAdd">Indicates if the module has to be added or removed from the menu</param>
        private void SetupFileMenuItems(bool doAdd)
        {
            // Positions 1 to 4 are passed explicitly, so Open, the separator, Print and Select
            // Report appear in that order. The remove branch must name the same keys, command
            // names and handlers.
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MainMenuBarName];
            MenuBarItem fileMenu = menu["File"];

            if (doAdd)
            {
                this.ChangeParentReferenceForMenuItem("OpenWorkOrder", "File");

                RegisterMenuItem(fileMenu, "File.OpenWorkOrder", HelpDeskMenuBarKeys.OpenWorkOrderId, Resources.Open_16x16, "OpenWorkOrder", new EventHandler<ItemEventArgs>(this.openWorkOrderMenuItem_Click), Keys.Control | Keys.O,1);
                
                // The separator is given a name so the remove branch can take it out by key.
                fileMenu.AddSeparator("PrintWorkOrderSeparator",2);
                //Remove File.PrintMenu item from menu and call the helper method off the base class to put this on the top of the menu
                this.ChangeParentReferenceForMenuItem("PrintWorkOrder", "File");
                RegisterMenuItem(fileMenu, "File.PrintDefault", HelpDeskMenuBarKeys.PrintDefaultId, Resources.print, "PrintWorkOrder", new EventHandler<ItemEventArgs>(this.printWorkOrderMenuItem_Click), Keys.Control | Keys.P,3);
                
                // Select Report sits at index 4, directly after the Print entry at 3.
                const int columnReportsFileMenuIndex = 4;

                RegisterMenuItem(fileMenu, "File.PrintReport", HelpDeskMenuBarKeys.PrintReportId, Resources.printerreport_16, "SelectReport", new EventHandler<ItemEventArgs>(this.selectReportMenuItem_Click), Keys.None,columnReportsFileMenuIndex);
            }
            else
            {
                // A new delegate with the same target and method compares equal to the one
                // attached on add, so this detaches the original handler.
                UnRegisterMenuItem(fileMenu, "File.OpenWorkOrder", "OpenWorkOrder", new EventHandler<ItemEventArgs>(this.openWorkOrderMenuItem_Click));

                fileMenu.Remove("PrintWorkOrderSeparator");

                UnRegisterMenuItem(fileMenu, "File.PrintDefault", "PrintWorkOrder", new EventHandler<ItemEventArgs>(this.printWorkOrderMenuItem_Click));

                UnRegisterMenuItem(fileMenu, "File.PrintReport", "SelectReport", new EventHandler<ItemEventArgs>(this.selectReportMenuItem_Click));
            }
        }

        /// <summary>
        /// Setups the edit menu items
        /// </summary>
        /// <param name="doAdd">Indicates if the menu items have to be added or removed</param>
        private void SetupEditMenuItems(bool doAdd)
        {
            // Edit entries pass -1 instead of the explicit positions used in the File menu.
            // Separators and items are added in the order written here.
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MainMenuBarName];
            MenuBarItem editMenu = menu["Edit"];

            if (doAdd)
            {
                RegisterMenuItem(editMenu, "Edit.CopyWorkOrder", HelpDeskMenuBarKeys.CopyWorkOrderId, Resources.workorder_copy, "CopyWorkOrder", new EventHandler<ItemEventArgs>(this.copyWorkOrderMenuItem_Click), Keys.Control | Keys.C, -1);

                editMenu.AddSeparator("DeleteWorkOrderSeparator");
                RegisterMenuItem(editMenu, "Edit.DeleteWorkOrder", HelpDeskMenuBarKeys.DeleteWorkOrderId, Resources.delete, "DeleteWorkOrder",new EventHandler<ItemEventArgs> (this.HelpDeskEditMenu_DeleteWorkOrderClicked), Keys.Delete, -1);

                RegisterMenuItem(editMenu, "Edit.AssignToIncident", HelpDeskMenuBarKeys.AssignToIncidentId, Resources.assigntoincident_16_16x16, "AssignToIncident",new EventHandler<ItemEventArgs>( this.assignToIncidentMenuItem_Click), Keys.Shift | Keys.Control | Keys.A, -1);
                RegisterMenuItem(editMenu, "Edit.PromoteAssignment", HelpDeskMenuBarKeys.PromoteAssignmentId, Resources.PromoteAssignment_16x16, "PromoteAssignment",new EventHandler<ItemEventArgs>( this.promoteAssignmentMenuItem_Click), Keys.Alt | Keys.Control | Keys.P, -1);

                editMenu.AddSeparator("EmailRequestorSeparator");
                RegisterMenuItem(editMenu, "Edit.EmailRequestor", HelpDeskMenuBarKeys.EmailRequestorId, Resources.emailuser_16x16, "EmailRequestor",new EventHandler<ItemEventArgs> (this.emailRequestorMenuItem_Click), Keys.Shift | Keys.Control | Keys.M, -1);
                // Edit.NotifyTechnician is added without a command or click handler; it only holds
                // the submenu that SetupNotifyTechnicianDropDown fills.
                editMenu.Add("Edit.NotifyTechnician", HelpDeskMenuBarKeys.NotifyTechnicianId, Resources.emailtechnician_16_16x16);


                editMenu.AddSeparator("ChangePropertySeparator");
                RegisterMenuItem(editMenu, "Edit.ChangeTechnician", HelpDeskMenuBarKeys.ChangeTechnicianId, Resources.changetechnician_16_16x16, "AssignTechnician",new EventHandler<ItemEventArgs> (this.changeTechnicianMenuItem_Click), Keys.None, -1);
                RegisterMenuItem(editMenu, "Edit.ChangeStatus", HelpDeskMenuBarKeys.ChangeStatusId, Resources.changestatus_16_16x16, "ChangeWorkOrderStatus",new EventHandler<ItemEventArgs> (this.changeWorkOrderStatusMenuItem_Click), Keys.None, -1);

                editMenu.AddSeparator("FindWorkOrderSeparator");
                RegisterMenuItem(editMenu, "Edit.GoToWorkOrder", HelpDeskMenuBarKeys.GoToWorkOrderId, Resources.GoToWorkOrder, "GoToWorkOrder",new EventHandler<ItemEventArgs> (this.goToWorkOrderMenuItem_Click), Keys.Control | Keys.G, -1);
            }
            else
            {
                // Every key added above is removed here, including all four separators and the
                // plain NotifyTechnician item.
                UnRegisterMenuItem(editMenu, "Edit.CopyWorkOrder", "CopyWorkOrder", new EventHandler<ItemEventArgs>(this.copyWorkOrderMenuItem_Click));
                editMenu.Remove("DeleteWorkOrderSeparator");
                UnRegisterMenuItem(editMenu, "Edit.DeleteWorkOrder", "DeleteWorkOrder", new EventHandler<ItemEventArgs>(this.HelpDeskEditMenu_DeleteWorkOrderClicked));
                UnRegisterMenuItem(editMenu, "Edit.AssignToIncident", "AssignToIncident", new EventHandler<ItemEventArgs>(this.assignToIncidentMenuItem_Click));
                UnRegisterMenuItem(editMenu, "Edit.PromoteAssignment", "PromoteAssignment", new EventHandler<ItemEventArgs>(this.promoteAssignmentMenuItem_Click));
                editMenu.Remove("EmailRequestorSeparator");
                UnRegisterMenuItem(editMenu, "Edit.EmailRequestor", "EmailRequestor", new EventHandler<ItemEventArgs>(this.emailRequestorMenuItem_Click));
                editMenu.Remove("Edit.NotifyTechnician");

                editMenu.Remove("ChangePropertySeparator");
                UnRegisterMenuItem(editMenu, "Edit.ChangeTechnician", "AssignTechnician", new EventHandler<ItemEventArgs>(this.changeTechnicianMenuItem_Click));
                UnRegisterMenuItem(editMenu, "Edit.ChangeStatus", "ChangeWorkOrderStatus", new EventHandler<ItemEventArgs>(this.changeWorkOrderStatusMenuItem_Click));
                editMenu.Remove("FindWorkOrderSeparator");
                UnRegisterMenuItem(editMenu, "Edit.GoToWorkOrder", "GoToWorkOrder", new EventHandler<ItemEventArgs>(this.goToWorkOrderMenuItem_Click));
            }
        }

        /// <summary>
        /// Setups the view menu items
        /// </summary>
        /// <param name="doAdd">Indicates if the module has to be added or removed from the menu</param>
        private void SetupViewMenuItems(bool doAdd)
        {
            // Unlike the other menus, View is rebuilt from scratch on each call. Both the item
            // list and the underlying drop-down are cleared first, so the false branch simply
            // leaves the menu empty.
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MainMenuBarName];
            MenuBarItem viewMenu	    = menu["View"];

	    
            viewMenu.Items.Clear();
            ((BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownItems.Clear();
            ((BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownOpening-=new EventHandler(ViewMenu_DropDownOpening);

            // The DropDownOpening handler was removed above before being added back below.
            // Repeated calls, including those made from ViewMenu_DropDownOpening itself, therefore
            // leave exactly one subscription.
            if (doAdd)
            {
	        
                // Grid view entries come first. Before the browser exists they are skipped, and
                // only the separator and the Toolbars entry are shown.
                if (_workOrderBrowser != null)
	                 ((BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownItems.AddRange(_workOrderBrowser.WorkOrderGrid.ViewMenuItems);
                	

	            viewMenu.AddSeparator("ViewToolbarsSeparator");
	            // Creates a new Toolbars item on every rebuild and lets the toolbar manager fill
	            // its submenu.
	            _toolbarsMenuItem = viewMenu.Add("View.Toolbars", 534);
	            _toolbarManager.BuildViewToolbarsMenu((BrariVanToolStripMenuItem)_toolbarsMenuItem.WindowsTag);
                ((BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownOpening+=new EventHandler(ViewMenu_DropDownOpening);
                BrariVanForm parentForm = this.CommandBars.ParentForm as BrariVanForm;
                // Metadata and mnemonics are applied only when the parent form is a BrariVanForm;
                // otherwise the menu is left without them.
                if(parentForm != null)
                {
                    parentForm.ApplyMetadata(((BrariVanToolStripMenuItem)_toolbarsMenuItem.WindowsTag), this._toolbarsMenuItem.MetadataId);
                    ((BrariVanToolStripMenuItem)viewMenu.WindowsTag).AutomaticallyAssignReusableMnemonics(parentForm.AutomaticMnemonics);
                }
	        }

        }

        /// <summary>
        /// Setups the tools menu items
        /// </summary>
        /// <param name="doAdd">Indicates if the module has to be added or removed from the menu</param>
        private void SetupToolsMenuItems(bool doAdd)
        {
            // Adds the search entry after a separator on activation and removes both on
            // deactivation.
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MainMenuBarName];
            MenuBarItem toolsMenu = menu["Tools"];

            if (doAdd)
            {
                toolsMenu.AddSeparator("SearchSeparator");
                RegisterMenuItem(toolsMenu, "Tools.Search", HelpDeskMenuBarKeys.SearchWorkOrdersId, Resources.search_16x16, "SearchWorkOrders",new EventHandler<ItemEventArgs> (this.searchWorkOrdersMenuItem_Click), Keys.Control | Keys.F, -1);
            }
            else
            {
                toolsMenu.Remove("SearchSeparator");
                UnRegisterMenuItem(toolsMenu, "Tools.Search", "SearchWorkOrders", new EventHandler<ItemEventArgs>(this.searchWorkOrdersMenuItem_Click));
                
            }
        }

        /// <summary>
        /// Creates and adds or removes the toolbar items
        /// </summary>
        /// <param name="doAdd">Indicates if the module has to be added or removed from the menu</param>
        private void SetupToolbarItems(bool doAdd)
        {
            // Panels are created only on the first activation and are reused afterwards;
            // deactivation only cleans up the toolbar manager, and DisposeCore releases the
            // panels.
            if (doAdd)
            {
                if (_standardToolStripPanel == null)
                    _standardToolStripPanel = new HelpDeskExplorerStandardToolStripPanel(this);

                if (_searchToolStripPanel == null)
                {
                    _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                    // The work order search item is set only when the panel is first built.
                    _searchToolStripPanel.SelectedEntitySearchItem = HelpDeskSearchItems.WorkOrderSearchItem;
                }
                
                if (_globalToolStripPanel == null)
                    _globalToolStripPanel = new HelpDeskExplorerGlobalToolStripPanel();

                // The array order sets the toolbar order: standard, then search, then global.
                _toolbarManager.BuildToolbar(new BrariVanToolStripPanel[] { _standardToolStripPanel, _searchToolStripPanel, _globalToolStripPanel });
            }
            else
                _toolbarManager.CleanUp();
        }

        protected override void CloseCore()
        {
            // Closes the hosting form first, then releases this explorer.
            this.ParentForm.Close();
            Dispose();
        }

        protected override void DisposeCore()
        {
            // Base cleanup runs first. Each panel is then disposed and its field set to null, so a
            // second call finds nothing left to dispose.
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

            if (_globalToolStripPanel != null)
            {
                _globalToolStripPanel.Dispose();
                _globalToolStripPanel = null;
            }

            if (_navigationBarPanel != null)
            {
                _navigationBarPanel.Dispose();
                _navigationBarPanel = null;
            }

            if (_workOrderBrowser != null)
            {
                // The selection handler is detached before the browser is disposed, so the browser
                // no longer refers back to this explorer.
                _workOrderBrowser.WorkOrderSelectionChange -= new EventHandler<EditableObjectSelectionChangeEventArgs>(_workOrdersBrowser_WorkOrderSelectionChange);
                _workOrderBrowser.Dispose();
                _workOrderBrowser = null;
            }
        }
        #endregion
        #endregion // Methods        

        #region Properties

        # region Overridden Properties

        private UserControl _navigationBarPanel;

        /// <summary>
        /// Builds the HelpDeskNavigationBar on first read and returns the same instance afterwards.
        /// InitializeCore reads it, and SetupNotifyTechnicianDropDown relies on the field being set
        /// by then.
        /// </summary>
        public override UserControl NavigationBarPanel
        {
            get
            {
                if (_navigationBarPanel == null)
                {
                    _navigationBarPanel = new HelpDeskNavigationBar(this);
                }

                return _navigationBarPanel;
            }
        }

        public override UserControl BrowseControl
        {
            // Null until ActivateCore first runs.
            get { return _workOrderBrowser; }
        }

        public override object BrowseGrid
        {
            // Reads the grid through the browser, so it needs ActivateCore to have created the
            // browser already.
            get { return _workOrderBrowser.WorkOrderGrid; }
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


        
        #endregion
        #endregion // Properties


        #region Adjust command state
        private void ViewMenu_DropDownOpening(object sender, EventArgs e)
        {
            //By rebuilding the view menu, we'll be able to put the mnemonics in MRU order
            SetupViewMenuItems(true);
        }

        void _workOrdersBrowser_WorkOrderSelectionChange(object sender, EditableObjectSelectionChangeEventArgs e)
        {
            // Passes the count of selected work orders so that command states follow the grid
            // selection.
            ValidateCommandsState(e.SelectedObjectIds.Count);
        }
        #endregion

        #region Menu Item Click Handlers
        #region File Menu
       private void openWorkOrderMenuItem_Click(object sender, ItemEventArgs e)
        {
            // Runs the stored command by key with a null argument; the other click handlers below
            // follow the same pattern.
            ExplorerCommands["OpenWorkOrder"].Execute(null);
        }
        #endregion
        #region Edit Menu

        private void goToWorkOrderMenuItem_Click(object sender, ItemEventArgs e)
        {
            // Attached to Edit.GoToWorkOrder, which also has the Ctrl+G shortcut.
            ExplorerCommands["GoToWorkOrder"].Execute(null);
        }
        #endregion																				


     
        #endregion

        #region Context Menu
		 private void HelpDeskEditMenu_EditWorkOrderClicked(object sender, EventArgs e)
        {
            ExplorerCommands["OpenWorkOrder"].Execute(null);
        }

        private void HelpDeskEditMenu_DeleteWorkOrderClicked(object sender, EventArgs e)
        {
            // Attached to the Edit menu Delete entry in SetupEditMenuItems.
            ExplorerCommands["DeleteWorkOrder"].Execute(null);
        }
        #endregion

        #region Client/Main Frame Toolbar Items 
        private void HelpDeskAddIn_WorkOrderDetailClicked(object sender, EventArgs e)
        {
            ExplorerCommands["OpenWorkOrder"].Execute(null);
        }

        private void HelpDeskMenu_NewWorkOrderClicked(object sender, EventArgs e)
        {
            ExplorerCommands["NewWorkOrder"].Execute(null);
        }

        private void HelpDeskMenu_NewAssignmentClicked(object sender, EventArgs e)
        {
            ExplorerCommands["NewAssignment"].Execute(null);
        }
        #endregion

        private void printWorkOrderMenuItem_Click(object sender, ItemEventArgs e)
        {
            // Attached to File.PrintDefault, which also has the Ctrl+P shortcut.
            ExplorerCommands["PrintWorkOrder"].Execute(null);
        }

        private void selectReportMenuItem_Click(object sender, ItemEventArgs e)
        {
            // Attached to File.PrintReport, and runs the command that comes from the reporting
            // module.
            ExplorerCommands["SelectReport"].Execute(null);
        }

        private void copyWorkOrderMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["CopyWorkOrder"].Execute(null);
        }

        private void createWorkOrderMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["NewWorkOrder"].Execute(null);
        }
        
        private void emailRequestorMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["EmailRequestor"].Execute(null);
        }

        private void changeTechnicianMenuItem_Click(object sender, ItemEventArgs e)
        {
            // The Change Technician menu entry maps to the AssignTechnician command.
            ExplorerCommands["AssignTechnician"].Execute(null);
        }

        private void changeWorkOrderStatusMenuItem_Click(object sender, ItemEventArgs e)
        {
            // The Change Status menu entry maps to the ChangeWorkOrderStatus command.
            ExplorerCommands["ChangeWorkOrderStatus"].Execute(null);
        }

        private void assignToIncidentMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["AssignToIncident"].Execute(null);
        }

        private void promoteAssignmentMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["PromoteAssignment"].Execute(null);
        }
        
        #region Specialized Menu Items
        /// <summary>
        /// Opens a new search dialog, preset to work order search, on each click. Any exception is
        /// rethrown wrapped in ApplicationErrorException with the OpenSearchWorkOrder error code.
        /// </summary>
        private void searchWorkOrdersMenuItem_Click(object sender, ItemEventArgs e)
        {
            try
            {
                ModuleSearchDialog workOrderSearch = new ModuleSearchDialog();

                workOrderSearch.EntitySearchItem = HelpDeskSearchItems.WorkOrderSearchItem;
                workOrderSearch.Show();
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, HelpDeskModuleErrorCode.OpenSearchWorkOrder);
            }
        }        

        #endregion
    }
}
