/*
 * Acts as the explorer window of the solutions module, tying the module's commands to menus,
 * toolbars and the navigation bar. At initialization it binds each module command to this window
 * and adds an observer for it under the same name that ExecuteCommand uses later. Activation adds
 * the menu items and toolbars, creates the browse panel the first time, and revalidates command
 * states; deactivation removes the menu items and toolbars again. The Open and Delete handlers
 * pick a topic or a solution command depending on whether the browse panel has a selected
 * solution. Close and dispose release the panels this class created lazily.
 */
using System;
using System.Windows.Forms;

using BrariVan.Core.BOM;

using BrariVan.Application.Framework;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class SolutionsExplorer : BrariVanApplicationExplorer
	{

		// toolstrip panels
		private SolutionsExplorerStandardToolStripPanel _standardToolStripPanel  = null;

        /// <summary>
        /// Created on the first activation and kept for later ones; settings are stored under
        /// SearchToolStripSettingsKey.
        /// </summary>
        private BrariVanSearchToolStripPanel _searchToolStripPanel = null;

        private const string SearchToolStripSettingsKey = "SolutionsExplorerSearchToolStrip";

        private SolutionsBrowsePanel _solutionsBrowsePanel = null;

        private UserControl _navigationBarPanel = null;

        /// <summary>
        /// Created on first access. InitializeCore reads it to place the panel in the main
        /// navigation bar, so it exists from initialization on.
        /// </summary>
        public override UserControl NavigationBarPanel
        {
            get
            {
                if (_navigationBarPanel == null)
                {
                    _navigationBarPanel = new SolutionsNavigationBar(this);
                }
               return _navigationBarPanel; 
            }
        }
		
		internal SolutionsExplorer(ApplicationModule module, CommandBarCollection commandBars)	: base(module, commandBars)
		{
            this.HelpContextId = 7000;
		}
		
        /// <summary>
        /// Commands are bound first, then the navigation bar item matching the module's name gets
        /// this explorer's panel.
        /// </summary>
        protected override void InitializeCore()
        {
            SetUpCommands();

            // add to the navigator bar
            MainNavigationBar mainNavBar = (MainNavigationBar)this.CommandBars[CommandBarName.NavBar];
            this.NavigationBarItem = mainNavBar[this.Module.Name];
            mainNavBar.AddContainerControl(this.NavigationBarItem, this.NavigationBarPanel);
        }

        /// <summary>
        /// The two "New" commands come from MenuItemsCommands by a formatted console key; the
        /// others come from Commands by plain name. Each observer is stored under the command name,
        /// and that name is the one OnOpen, OnDelete, OnNewTopic and OnPrint pass to
        /// ExecuteCommand. A registered command that is not a SolutionCommand makes the casts below
        /// throw InvalidCastException.
        /// </summary>
        private void SetUpCommands()
        {
            // New Topic
            string commandKey = this.Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewTopic");
            ApplicationCommand addTopicCommand = this.Module.MenuItemsCommands[commandKey];
            addTopicCommand.ApplicationWindow = this;
            CommandObserver addTopicObserver = new CommandObserver(addTopicCommand);
            this.ExplorerCommands.Add(addTopicCommand);
            this.ExplorerCommandObservers.Add("NewTopic", addTopicObserver);
			
            //  New Solution
            commandKey = this.Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewSolution");
            ApplicationCommand addSolutionCommand = this.Module.MenuItemsCommands[commandKey];
            addSolutionCommand.ApplicationWindow = this;
            CommandObserver addSolutionObserver = new CommandObserver(addSolutionCommand);
            this.ExplorerCommands.Add(addSolutionCommand);
            this.ExplorerCommandObservers.Add("NewSolution", addSolutionObserver);

            // Edit 
            SolutionCommand editCommand = (SolutionCommand)this.Module.Commands["Edit"];
            editCommand.ApplicationWindow = this;
            CommandObserver editObserver = new CommandObserver(editCommand);
            this.ExplorerCommands.Add(editCommand);
            this.ExplorerCommandObservers.Add("Edit", editObserver);

            // Open Topic
            SolutionCommand openCommand = (SolutionCommand)this.Module.Commands["OpenTopic"];
            openCommand.ApplicationWindow = this;
            CommandObserver openObserver = new CommandObserver(openCommand);
            this.ExplorerCommands.Add(openCommand);
            this.ExplorerCommandObservers.Add("OpenTopic", openObserver);

            // Delete 
            SolutionCommand deleteCommand = (SolutionCommand)this.Module.Commands["Delete"];
            deleteCommand.ApplicationWindow = this;
            CommandObserver deleteObserver = new CommandObserver(deleteCommand);
            this.ExplorerCommands.Add(deleteCommand);
            this.ExplorerCommandObservers.Add("Delete", deleteObserver);

            // Delete Topic
            SolutionCommand deleteTopicCommand = (SolutionCommand)this.Module.Commands["DeleteTopic"];
            deleteTopicCommand.ApplicationWindow = this;
            CommandObserver deleteTopicObserver = new CommandObserver(deleteTopicCommand);
            this.ExplorerCommands.Add(deleteTopicCommand);
            this.ExplorerCommandObservers.Add("DeleteTopic", deleteTopicObserver);

            // Search Solutions
            ApplicationCommand searchSolutionsCommand = this.Module.Commands["SearchSolutions"];
            searchSolutionsCommand.ApplicationWindow = this;
            CommandObserver searchSolutionsObserver = new CommandObserver(searchSolutionsCommand);
            this.ExplorerCommands.Add(searchSolutionsCommand);
            this.ExplorerCommandObservers.Add("SearchSolutions", searchSolutionsObserver);

            // Print Solutions
            SolutionCommand printSolutionCommand = (SolutionCommand)this.Module.Commands["PrintSolution"];
            printSolutionCommand.ApplicationWindow = this;
            CommandObserver printSolutionObserver = new CommandObserver(printSolutionCommand);
            this.ExplorerCommands.Add(printSolutionCommand);
            this.ExplorerCommandObservers.Add("PrintSolution", printSolutionObserver);

            // Set Solution State
            SolutionCommand changeSolutionState = (SolutionCommand)this.Module.Commands["SetSolutionState"];
            changeSolutionState.ApplicationWindow = this;
            CommandObserver changeSolutionStateObserver = new CommandObserver(changeSolutionState);
            this.ExplorerCommands.Add(changeSolutionState);
            this.ExplorerCommandObservers.Add("SetSolutionState", changeSolutionStateObserver);
        }

        /// <summary>
        /// Menus and toolbars are added before ValidateCommandsState, so the enabled states it sets
        /// cover the newly added items too.
        /// </summary>
        protected override void ActivateCore()
        {
            SetupFileMenuItems(true);
            SetupEditMenuItems(true);
            SetupViewMenuItems(true);
            SetupToolsMenuItems(true);
            SetupToolbarItems(true);

            // create the search panel
            if (this.SolutionsBrowsePanel == null)
            {
                this.SolutionsBrowsePanel = new SolutionsBrowsePanel(this);
            }

            // validate the states to synch popup menus with what is on the toolbar, etc.
            this.ExplorerCommands.ValidateCommandsState();	
        }

        /// <summary>
        /// Mirrors ActivateCore item for item but leaves the browse panel and the toolstrip panels
        /// alive for the next activation.
        /// </summary>
        protected override void DeactivateCore()
        {
            SetupFileMenuItems(false);
            SetupEditMenuItems(false);
            SetupViewMenuItems(false);
            SetupToolsMenuItems(false);
            SetupToolbarItems(false);
        }

        private void SetupFileMenuItems(bool doAdd)
        {
            MainMenuBar menuBar = (MainMenuBar)this.CommandBars[CommandBarName.MenuBar];
            MenuBarItem fileMenu = menuBar["File"];

            if (doAdd)
            {
                // The last argument orders the items: Open at 1, the separator at 2, Print at 3.
                // Open is bound to the "Edit" command, while OnOpen decides what actually runs.
                RegisterMenuItem(fileMenu, "Edit.Open", 1882, Properties.Resources.Open_16x16, "Edit", new EventHandler<ItemEventArgs>(OnOpen), Keys.O | Keys.Control, 1);
                fileMenu.AddSeparator("PrintSolutionSeparator", 2);
                RegisterMenuItem(fileMenu, "File.PrintSolution", 523, Properties.Resources.print, "PrintSolution", new EventHandler<ItemEventArgs>(OnPrint), Keys.P | Keys.Control, 3);
            }
            else
            {
                // A fresh delegate is passed for removal; delegates compare equal by target and
                // method, so it matches the one that was registered.
                UnRegisterMenuItem(fileMenu, "Edit.Open", "Edit", new EventHandler<ItemEventArgs>(OnOpen));
                fileMenu.Remove("PrintSolutionSeparator");
                UnRegisterMenuItem(fileMenu, "File.PrintSolution", "PrintSolution", new EventHandler<ItemEventArgs>(OnPrint));
            }
        }

        private void SetupEditMenuItems(bool doAdd)
        {
            MainMenuBar menuBar = (MainMenuBar)this.CommandBars[CommandBarName.MenuBar];
            MenuBarItem editMenu = menuBar["Edit"];

            if (doAdd)
            {
                // Bound to the "Delete" command, but OnDelete chooses between deleting a topic and
                // deleting a solution.
                RegisterMenuItem(editMenu, "Edit.Delete", 526, Properties.Resources.delete, "Delete", new EventHandler<ItemEventArgs>(OnDelete), Keys.Delete, -1);
            }
            else
            {
                UnRegisterMenuItem(editMenu, "Edit.Delete", "Delete", new EventHandler<ItemEventArgs>(OnDelete));
            }
        }

        private void SetupViewMenuItems(bool doAdd)
        {
            MainMenuBar menuBar = (MainMenuBar)this.CommandBars[CommandBarName.MenuBar];
            MenuBarItem viewMenu = menuBar["View"];

            if (doAdd)
			{
                viewMenu.Add(@"View.Toolbars", 534);
			}
			else
			{
                viewMenu.Remove(@"View.Toolbars");
			}
        }

        private void SetupToolsMenuItems(bool doAdd)
        {
            MainMenuBar menuBar = (MainMenuBar)this.CommandBars[CommandBarName.MenuBar];
            MenuBarItem toolsMenu = menuBar["Tools"];

            if (doAdd)
            {
                toolsMenu.AddSeparator("SearchSeparator");
                // Ctrl+F opens the search dialog through searchSolutions_Click.
                RegisterMenuItem(toolsMenu, "Tools.Search", 536, Properties.Resources.search_16x16, "SearchSolutions", new EventHandler<ItemEventArgs>(searchSolutions_Click), Keys.F | Keys.Control, -1);
            }
            else
            {
                toolsMenu.Remove("SearchSeparator");
                UnRegisterMenuItem(toolsMenu, "Tools.Search", "SearchSolutions", new EventHandler<ItemEventArgs>(searchSolutions_Click));
            }
        }

        /// <summary>
        /// This method does the setup of the toolbar.
        /// </summary>
        private void SetupToolbarItems(bool doAdd)
        {
            // Both panels are created only once and reused on each activation; the base class's
            // toolbar manager builds them into the toolbar.
            if (doAdd)
            {
                if (_standardToolStripPanel == null)
                {
                    _standardToolStripPanel = new SolutionsExplorerStandardToolStripPanel(this);
                }
                
                if (_searchToolStripPanel == null)
                {
                    _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                    _searchToolStripPanel.SelectedEntitySearchItem = SolutionsSearchItems.SolutionSearchItem;
                }

                _toolbarManager.BuildToolbar(_standardToolStripPanel, _searchToolStripPanel);
            }
            else
            {
                // Only the toolbar is cleaned up here; the panels are kept and then released in
                // DisposeCore.
                _toolbarManager.CleanUp();
            }
        }

        #region Close

        /// <summary>
        /// Closes the form that hosts the command bars, then disposes this explorer.
        /// </summary>
        protected override void CloseCore()
        {
            if (this.CommandBars != null)
            {
                this.CommandBars.ParentForm.Close();
            }
            this.Dispose();
        }

        #endregion Close


        #region Dispose

        /// <summary>
        /// Each owned control is disposed and its field set to null, so a second call does nothing
        /// and GetCurrentTopic then sees no browse panel.
        /// </summary>
        protected override void DisposeCore()
        {
            base.DisposeCore();

            // dispose of toolstrips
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
            if (this.SolutionsBrowsePanel != null)
            {
                this.SolutionsBrowsePanel.Dispose();
                this.SolutionsBrowsePanel = null;
            }
        }

        #endregion Dispose

        /// <summary>
        /// Stays null until the first activation creates the browse panel.
        /// </summary>
        public override UserControl BrowseControl
        {
            get { return this.SolutionsBrowsePanel; }

        }

        public override object BrowseGrid
        {
            get { return null; }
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
        /// Shows the search dialog modelessly, preset to solution search. Any failure is rethrown
        /// wrapped in an ApplicationErrorException with the open-search error code.
        /// </summary>
        private void searchSolutions_Click(object sender, ItemEventArgs e)
		{
			// invoke the search dialog
			try
			{
				ModuleSearchDialog myDialog = new BrariVan.Application.Framework.WinForms.ModuleSearchDialog();
				myDialog.EntitySearchItem = SolutionsSearchItems.SolutionSearchItem;
				myDialog.Show();
			}
			catch (Exception ex)
			{
				throw new ApplicationErrorException(ex, SolutionsModuleErrorCode.OpenSearchSolutions);
			}
		}


        /// <summary>
		/// Property to get/set the SolutionsBrowsePanel
		/// </summary>
		public SolutionsBrowsePanel SolutionsBrowsePanel
		{
			get
			{
				return _solutionsBrowsePanel;
			}
			set
			{
				_solutionsBrowsePanel = value;
			}
		}

		/// <summary>
		/// Requires the browse panel to exist, that is, activation must already have happened. With
		/// no solution selected it opens the topic; otherwise it edits the solution.
		/// </summary>
		internal void OnOpen(object sender, EventArgs e)
		{
			if (this.SolutionsBrowsePanel.SelectedSolution == null)
				ExecuteCommand("OpenTopic");
			else
				ExecuteCommand("Edit");
		}

		internal void OnNewSolution(object sender, EventArgs e)
		{
			// The currently selected topic, or null, travels in the event args so the command
			// knows which topic is in context.
			SolutionCommandExecutionEventArgs	args	=	new SolutionCommandExecutionEventArgs("NewSolution", null, SolutionsCommon.GetCurrentTopic(this)) ;

			// Runs the command straight from ExplorerCommands with these custom args rather than
			// through ExecuteCommand.
			ExplorerCommands["NewSolution"].Execute(null, args);
		}

		internal void OnNewTopic(object sender, EventArgs e)
		{
            ExecuteCommand("NewTopic");
		}

		internal void OnPrint(object sender, EventArgs e)
		{
			ExecuteCommand("PrintSolution");
		}

		/// <summary>
		/// Follows the same rule as OnOpen: with no selected solution the topic is deleted,
		/// otherwise the selected solution is.
		/// </summary>
		internal void OnDelete(object sender, EventArgs e)
		{
			if (this.SolutionsBrowsePanel.SelectedSolution == null)
				ExecuteCommand("DeleteTopic");
			else
				ExecuteCommand("Delete");
		}

    }
}
