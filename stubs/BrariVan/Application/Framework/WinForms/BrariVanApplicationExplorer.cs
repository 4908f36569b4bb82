// Stand-in for the client's module explorer base (BrariVan.Application.Framework.WinForms): the browse
// view of a module in the main window, with its commands, their observers and its navigation bar
// panel. The shell drives it through Initialize, Activate, Deactivate and Close; each runs the hook
// that the module's explorer overrides.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.Framework.WinForms
{
    public abstract class BrariVanApplicationExplorer : IExplorer, IDisposable
    {
        private readonly CommandInstanceCollection _explorerCommands = new CommandInstanceCollection();
        private readonly CommandObserverCollection _explorerCommandObservers = new CommandObserverCollection();
        private BrariVanForm _metadataForm;
        private bool _initialized;
        private bool _active;
        private bool _disposed;

        /// <summary>Arranges the tool strips of the explorer in the main window.</summary>
        protected ToolbarManager _toolbarManager;

        static BrariVanApplicationExplorer()
        {
            // The main menu's items are the client's menu items (with mnemonics and metadata).
            MenuBarItem.CreateToolStripMenuItem = () => new BrariVanToolStripMenuItem();
        }

        protected BrariVanApplicationExplorer(ApplicationModule module, CommandBarCollection commandBars)
        {
            Module = module;
            CommandBars = commandBars;
            HelpContextId = -1;
            _toolbarManager = new ToolbarManager(FindToolStripContainer(commandBars == null ? null : commandBars.ParentForm));
        }

        public ApplicationModule Module { get; private set; }

        public CommandBarCollection CommandBars { get; private set; }

        public int HelpContextId { get; set; }

        /// <summary>The module's item of the main navigation bar.</summary>
        public NavigationBarItem NavigationBarItem { get; set; }

        /// <summary>The commands of the explorer, by name.</summary>
        public CommandInstanceCollection ExplorerCommands
        {
            get { return _explorerCommands; }
        }

        /// <summary>The menu and tool strip items bound to the explorer's commands, by command name.</summary>
        public CommandObserverCollection ExplorerCommandObservers
        {
            get { return _explorerCommandObservers; }
        }

        /// <summary>The main window that shows the explorer.</summary>
        public Form ParentForm
        {
            get { return CommandBars == null ? null : CommandBars.ParentForm; }
        }

        /// <summary>The window whose metadata the explorer's items use (the main window when it is a BrariVanForm).</summary>
        public BrariVanForm Form
        {
            get
            {
                BrariVanForm form = ParentForm as BrariVanForm;
                if (form != null)
                {
                    return form;
                }
                if (_metadataForm == null)
                {
                    _metadataForm = new BrariVanForm();
                }
                return _metadataForm;
            }
        }

        /// <summary>Whether the explorer is the active one.</summary>
        public bool IsActive
        {
            get { return _active; }
        }

        public abstract UserControl NavigationBarPanel { get; }

        public abstract UserControl BrowseControl { get; }

        public abstract object BrowseGrid { get; }

        public abstract EntityCollection Entities { get; }

        public abstract EntityCollection SelectedEntities { get; }

        public abstract ExplorerViewCollection Views { get; }

        /// <summary>Sets the explorer up (its commands, its navigation bar panel); runs once.</summary>
        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            InitializeCore();
        }

        /// <summary>Makes the explorer the active one.</summary>
        public void Activate()
        {
            Initialize();
            if (_active)
            {
                return;
            }
            _active = true;
            ActivateCore();
            _explorerCommandObservers.UpdateState();
        }

        public void Deactivate()
        {
            if (!_active)
            {
                return;
            }
            _active = false;
            DeactivateCore();
        }

        /// <summary>Closes the explorer (when the main window closes).</summary>
        public void Close()
        {
            Deactivate();
            CloseCore();
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            DisposeCore();
            if (_metadataForm != null)
            {
                _metadataForm.Dispose();
                _metadataForm = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>Refreshes the enabled state of the explorer's commands (after the selection changed).</summary>
        protected void ValidateCommandsState(int selectedCount)
        {
            _explorerCommands.ValidateCommandsState();
            _explorerCommandObservers.UpdateState();
        }

        /// <summary>Adds an item to a menu of the main menu that runs the given handler; it follows the command's state.</summary>
        protected MenuBarItem RegisterMenuItem(MenuBarItem menu, string key, int metadataId, object image, string commandName,
            EventHandler<ItemEventArgs> handler, Keys shortcutKeys, int index)
        {
            if (menu == null)
            {
                return null;
            }
            MenuBarItem item = index >= 0
                ? menu.Add(key, metadataId, ToImage(image), index)
                : menu.Add(key, metadataId, ToImage(image));
            item.ShortcutKeys = shortcutKeys;
            if (handler != null)
            {
                item.Click += handler;
            }
            if (!string.IsNullOrEmpty(commandName) && _explorerCommands.Contains(commandName))
            {
                ApplicationCommand command = _explorerCommands[commandName];
                item.Enabled = command.Enabled;
                command.EnabledChanged += delegate { item.Enabled = command.Enabled; };
            }
            return item;
        }

        /// <summary>As the other overload; the sort key orders the item among its siblings.</summary>
        protected MenuBarItem RegisterMenuItem(MenuBarItem menu, string key, int metadataId, object image, string commandName,
            EventHandler<ItemEventArgs> handler, Keys shortcutKeys, string sortKey)
        {
            int index;
            return RegisterMenuItem(menu, key, metadataId, image, commandName, handler, shortcutKeys,
                int.TryParse(sortKey, out index) ? index : -1);
        }

        /// <summary>Removes an item that <see cref="RegisterMenuItem(MenuBarItem, string, int, object, string, EventHandler{ItemEventArgs}, Keys, int)"/> added.</summary>
        protected void UnRegisterMenuItem(MenuBarItem menu, string key, string commandName, EventHandler<ItemEventArgs> handler)
        {
            MenuBarItem item = menu == null ? null : menu[key];
            if (item == null)
            {
                return;
            }
            if (handler != null)
            {
                item.Click -= handler;
            }
            menu.Remove(key);
        }

        private static System.Drawing.Image ToImage(object image)
        {
            System.Drawing.Icon icon = image as System.Drawing.Icon;
            return icon != null ? icon.ToBitmap() : image as System.Drawing.Image;
        }

        private static ToolStripContainer FindToolStripContainer(Control parent)
        {
            if (parent == null)
            {
                return null;
            }
            foreach (Control control in parent.Controls)
            {
                ToolStripContainer container = control as ToolStripContainer ?? FindToolStripContainer(control);
                if (container != null)
                {
                    return container;
                }
            }
            return null;
        }

        /// <summary>Shows the explorer's help topic (a click handler for help buttons).</summary>
        public void OnHelp(object sender, EventArgs e)
        {
            TDE.ShowStatus(string.Format("Help topic {0}", HelpContextId));
        }

        /// <summary>
        /// Makes the items bound to a command count as items of another menu of the main menu (for
        /// the stand-in's menus, whose items keep their places, there is nothing to move).
        /// </summary>
        protected void ChangeParentReferenceForMenuItem(string commandName, string menuKey)
        {
            if (_explorerCommandObservers.ContainsKey(commandName))
            {
                _explorerCommandObservers[commandName].UpdateState();
            }
        }

        /// <summary>Runs the explorer's command of the given name.</summary>
        protected void ExecuteCommand(string commandName)
        {
            if (_explorerCommands.Contains(commandName))
            {
                _explorerCommands[commandName].Execute(this);
            }
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void ActivateCore()
        {
        }

        protected virtual void DeactivateCore()
        {
        }

        protected virtual void CloseCore()
        {
        }

        protected virtual void DisposeCore()
        {
        }
    }
}
