// Stand-in for the client's windows and command bars (BrariVan.Application.Framework.AOM): explorers and
// editors, the main menu and navigation bar of a console, and the observers that keep menu and tool strip
// items in step with their command.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.AOM
{
    /// <summary>
    /// A window of the client: an explorer or an editor.
    /// </summary>
    public interface IWindow
    {
    }

    /// <summary>
    /// A detail window that edits one entity; TDE.FindOpenedEditor finds it by Identifier.
    /// </summary>
    public interface IEditor : IWindow
    {
        string Identifier { get; }

        /// <summary>
        /// Whether the editor only shows its entity (the user may not change it).
        /// </summary>
        bool IsReadOnly { get; }

        void Activate();

        void Close();
    }

    /// <summary>
    /// The browse view that a module shows in the main window.
    /// </summary>
    public interface IExplorer : IWindow
    {
        ApplicationModule Module { get; }

        /// <summary>
        /// The main window that shows the explorer.
        /// </summary>
        Form ParentForm { get; }

        UserControl BrowseControl { get; }

        CommandBarCollection CommandBars { get; }

        int HelpContextId { get; }
    }

    /// <summary>
    /// Base of the client's explorers (the windows' own explorer class derives from it).
    /// </summary>
    public abstract class ApplicationExplorer
    {
    }

    /// <summary>
    /// A main window of the client.
    /// </summary>
    public interface IApplicationConsole
    {
        string Identifier { get; }
    }

    /// <summary>
    /// The entities that an explorer shows or has selected.
    /// </summary>
    public class EntityCollection : System.Collections.ObjectModel.Collection<object>
    {
    }

    /// <summary>
    /// The views (layouts) that an explorer offers.
    /// </summary>
    public class ExplorerViewCollection : System.Collections.ObjectModel.Collection<object>
    {
    }

    /// <summary>
    /// The open editors.
    /// </summary>
    public class EditorCollection : List<IEditor>
    {
    }

    /// <summary>
    /// The names of a console's command bars. Several spellings name the same bar.
    /// </summary>
    public static class CommandBarName
    {
        public const string MainMenuBarName = "MainMenu";
        public const string MainMenu = MainMenuBarName;
        public const string MainMenuBar = MainMenuBarName;
        public const string MenuBar = MainMenuBarName;
        public const string Main = MainMenuBarName;

        public const string MainNavigationBarName = "MainNavigationBar";
        public const string MainNavigationBar = MainNavigationBarName;
        public const string NavBar = MainNavigationBarName;
    }

    /// <summary>
    /// Base of a command bar. A bar's items are found by key.
    /// </summary>
    public abstract class CommandBar
    {
        protected CommandBar(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public virtual MenuBarItem this[string key]
        {
            get { return null; }
        }
    }

    /// <summary>
    /// The command bars of one console (main window).
    /// </summary>
    public class CommandBarCollection
    {
        private readonly Dictionary<string, CommandBar> _bars = new Dictionary<string, CommandBar>();

        public CommandBarCollection(Form parentForm, string consoleIdentifier)
        {
            ParentForm = parentForm;
            ConsoleIdentifier = consoleIdentifier;
            Add(new MainMenuBar());
            Add(new MainNavigationBar());
        }

        public Form ParentForm { get; private set; }

        public string ConsoleIdentifier { get; private set; }

        public CommandBar this[string name]
        {
            get
            {
                CommandBar bar;
                return _bars.TryGetValue(name, out bar) ? bar : null;
            }
        }

        public void Add(CommandBar bar)
        {
            _bars[bar.Name] = bar;
        }
    }

    /// <summary>
    /// Arguments of a click on a menu item.
    /// </summary>
    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(MenuBarItem item)
        {
            Item = item;
        }

        public MenuBarItem Item { get; private set; }
    }

    /// <summary>
    /// The main menu: top-level items such as "File", "Edit", "View", "Tools". It is also the base of its
    /// items, which hold items in turn. Its Windows Forms menu strip is WindowsTag.
    /// </summary>
    public class MainMenuBar : CommandBar
    {
        private readonly List<MenuBarItem> _items = new List<MenuBarItem>();
        private readonly MenuStrip _menuStrip;

        public MainMenuBar()
            : this(CommandBarName.MainMenuBarName)
        {
            _menuStrip = new MenuStrip { Name = CommandBarName.MainMenuBarName };
            foreach (string key in new[] { "File", "Edit", "View", "Tools", "Help" })
            {
                MenuBarItem item = Add(key, key, (Image)null);
                if (key == "File")
                {
                    item.Add("File.New", "New", (Image)null);
                }
            }
        }

        protected MainMenuBar(string name)
            : base(name)
        {
        }

        /// <summary>
        /// The Windows Forms object that shows this menu: the menu strip, or an item's menu item.
        /// </summary>
        public virtual object WindowsTag
        {
            get { return _menuStrip; }
        }

        /// <summary>
        /// The items below this one, in order.
        /// </summary>
        public List<MenuBarItem> Items
        {
            get { return _items; }
        }

        public override MenuBarItem this[string key]
        {
            get { return _items.Find(item => item.Key == key); }
        }

        /// <summary>
        /// Where the Windows Forms items of the child items go.
        /// </summary>
        protected virtual ToolStripItemCollection ChildToolStripItems
        {
            get { return _menuStrip.Items; }
        }

        public MenuBarItem Add(string key, string text, Image image)
        {
            return Insert(key, 0, text, image, -1);
        }

        public MenuBarItem Add(string key, string text, Icon icon)
        {
            return Add(key, text, icon == null ? null : icon.ToBitmap());
        }

        public MenuBarItem Add(string key, int metadataId)
        {
            return Add(key, metadataId, (Image)null);
        }

        public MenuBarItem Add(string key, int metadataId, Image image)
        {
            return Insert(key, metadataId, LabelOf(metadataId), image, -1);
        }

        public MenuBarItem Add(string key, int metadataId, Icon icon)
        {
            return Add(key, metadataId, icon == null ? null : icon.ToBitmap());
        }

        public MenuBarItem Add(string key, int metadataId, Image image, int index)
        {
            return Insert(key, metadataId, LabelOf(metadataId), image, index);
        }

        public MenuBarItem AddSeparator(string key)
        {
            return AddSeparator(key, -1);
        }

        public MenuBarItem AddSeparator(string key, int index)
        {
            MenuBarItem separator = Insert(key, 0, "-", null, index);
            separator.IsSeparator = true;
            return separator;
        }

        public void Remove(string key)
        {
            MenuBarItem item = this[key];
            if (item != null)
            {
                _items.Remove(item);
                ChildToolStripItems.Remove(item.MenuItem);
            }
        }

        private MenuBarItem Insert(string key, int metadataId, string text, Image image, int index)
        {
            Remove(key);
            var item = new MenuBarItem(this, key, metadataId, text, image);
            if (index < 0 || index > _items.Count)
            {
                _items.Add(item);
                ChildToolStripItems.Add(item.MenuItem);
            }
            else
            {
                _items.Insert(index, item);
                ChildToolStripItems.Insert(Math.Min(index, ChildToolStripItems.Count), item.MenuItem);
            }
            return item;
        }

        private static string LabelOf(int metadataId)
        {
            return BrariVan.Core.Localization.Localization.GetDefaultLocalizer().GetLabelLocalized(metadataId);
        }
    }

    /// <summary>
    /// An item of the main menu. Its Windows Forms menu item is WindowsTag.
    /// </summary>
    public class MenuBarItem : MainMenuBar
    {
        /// <summary>
        /// Creates the Windows Forms menu item of a new MenuBarItem; a host may replace it to create the
        /// client's own menu item type.
        /// </summary>
        public static Func<ToolStripMenuItem> CreateToolStripMenuItem = () => new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();

        private readonly ToolStripMenuItem _menuItem;
        private readonly MenuItemCommandObserver _observer;

        internal MenuBarItem(MainMenuBar parent, string key, int metadataId, string text, Image image)
            : base(key)
        {
            Parent = parent;
            Key = key;
            MetadataId = metadataId;
            _menuItem = CreateToolStripMenuItem();
            _menuItem.Name = key;
            _menuItem.Text = text;
            _menuItem.Image = image;
            _menuItem.Click += (sender, e) => OnClick();
            _observer = new MenuItemCommandObserver(this);
        }

        public MainMenuBar Parent { get; private set; }

        public string Key { get; private set; }

        public int MetadataId { get; private set; }

        public bool IsSeparator { get; internal set; }

        internal ToolStripMenuItem MenuItem
        {
            get { return _menuItem; }
        }

        public override object WindowsTag
        {
            get { return _menuItem; }
        }

        protected override ToolStripItemCollection ChildToolStripItems
        {
            get { return _menuItem.DropDownItems; }
        }

        public string Text
        {
            get { return _menuItem.Text; }
            set { _menuItem.Text = value; }
        }

        public Image Image
        {
            get { return _menuItem.Image; }
            set { _menuItem.Image = value; }
        }

        public bool Enabled
        {
            get { return _menuItem.Enabled; }
            set { _menuItem.Enabled = value; }
        }

        public bool Visible
        {
            get { return _menuItem.Available; }
            set { _menuItem.Available = value; }
        }

        public Keys ShortcutKeys
        {
            get { return _menuItem.ShortcutKeys; }
            set { _menuItem.ShortcutKeys = value; }
        }

        /// <summary>
        /// The target that a CommandObserver binds to keep this item in step with a command.
        /// </summary>
        public MenuItemCommandObserver CommandObserver
        {
            get { return _observer; }
        }

        public event EventHandler<ItemEventArgs> Click;

        /// <summary>
        /// Runs the item's Click handlers, as a click on its menu item does.
        /// </summary>
        public void PerformClick()
        {
            OnClick();
        }

        private void OnClick()
        {
            if (!Enabled)
            {
                return;
            }
            EventHandler<ItemEventArgs> handler = Click;
            if (handler != null)
            {
                handler(this, new ItemEventArgs(this));
            }
        }
    }

    /// <summary>
    /// Lets a CommandObserver drive a MenuBarItem.
    /// </summary>
    public sealed class MenuItemCommandObserver
    {
        internal MenuItemCommandObserver(MenuBarItem item)
        {
            Item = item;
        }

        public MenuBarItem Item { get; private set; }
    }

    /// <summary>
    /// The navigation bar of a console: one item per visible module, each with the module's panel.
    /// </summary>
    public class MainNavigationBar : CommandBar
    {
        private readonly List<NavigationBarItem> _items = new List<NavigationBarItem>();
        private readonly Dictionary<NavigationBarItem, UserControl> _containers = new Dictionary<NavigationBarItem, UserControl>();

        public MainNavigationBar()
            : base(CommandBarName.MainNavigationBarName)
        {
        }

        public IList<NavigationBarItem> Items
        {
            get { return _items.AsReadOnly(); }
        }

        /// <summary>
        /// The item of the module with the given name, or null.
        /// </summary>
        public new NavigationBarItem this[string moduleName]
        {
            get { return _items.Find(item => item.Name == moduleName); }
        }

        public void Add(NavigationBarItem item)
        {
            if (item != null && !_items.Contains(item))
            {
                _items.Add(item);
            }
        }

        /// <summary>
        /// Shows the control as the content of the item.
        /// </summary>
        public void AddContainerControl(NavigationBarItem item, UserControl control)
        {
            if (item != null)
            {
                _containers[item] = control;
            }
        }

        public UserControl GetContainerControl(NavigationBarItem item)
        {
            UserControl control;
            return item != null && _containers.TryGetValue(item, out control) ? control : null;
        }
    }

    /// <summary>
    /// A module's entry in the navigation bar.
    /// </summary>
    public class NavigationBarItem
    {
        public NavigationBarItem(ApplicationModule module, Image image)
        {
            Module = module;
            Image = image;
        }

        public NavigationBarItem(ApplicationModule module, Icon icon)
            : this(module, icon == null ? null : icon.ToBitmap())
        {
        }

        public ApplicationModule Module { get; private set; }

        public Image Image { get; private set; }

        public string Name
        {
            get { return Module == null ? string.Empty : Module.Name; }
        }
    }

    /// <summary>
    /// Keeps items (tool strip items, buttons, menu items) in step with a command's enabled and visible state.
    /// Running the command is left to the items' own Click handlers, which the windows wire to the command.
    /// </summary>
    public class CommandObserver : IDisposable
    {
        private readonly List<object> _targets = new List<object>();
        private readonly HashSet<object> _hidden = new HashSet<object>();

        public CommandObserver(ApplicationCommand command)
        {
            Command = command;
            if (command != null)
            {
                command.EnabledChanged += Command_EnabledChanged;
            }
        }

        public ApplicationCommand Command { get; private set; }

        /// <summary>
        /// Binds an item: a ToolStripItem, a Control or a MenuBarItem's CommandObserver.
        /// </summary>
        public void Add(object target)
        {
            if (target == null || _targets.Contains(target))
            {
                return;
            }
            _targets.Add(target);
            Update(target);
        }

        public void Remove(object target)
        {
            _targets.Remove(target);
            _hidden.Remove(target);
        }

        /// <summary>
        /// Reads the command's state again into every bound item.
        /// </summary>
        public void UpdateState()
        {
            foreach (object target in _targets)
            {
                Update(target);
            }
        }

        private void Command_EnabledChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void Update(object target)
        {
            bool enabled = Command != null && Command.Enabled;
            bool visible = Command == null || Command.Visible;
            // Items are hidden only while the command is invisible; an item the window hid itself stays hidden.
            bool? show = null;
            if (!visible)
            {
                _hidden.Add(target);
                show = false;
            }
            else if (_hidden.Remove(target))
            {
                show = true;
            }
            if (target is ToolStripItem)
            {
                ((ToolStripItem)target).Enabled = enabled;
                if (show.HasValue)
                {
                    ((ToolStripItem)target).Available = show.Value;
                }
            }
            else if (target is Control)
            {
                ((Control)target).Enabled = enabled;
                if (show.HasValue)
                {
                    ((Control)target).Visible = show.Value;
                }
            }
            else if (target is DevExpress.XtraNavBar.NavBarItem)
            {
                ((DevExpress.XtraNavBar.NavBarItem)target).Enabled = enabled;
                if (show.HasValue)
                {
                    ((DevExpress.XtraNavBar.NavBarItem)target).Visible = show.Value;
                }
            }
            else if (target is MenuItemCommandObserver)
            {
                ((MenuItemCommandObserver)target).Item.Enabled = enabled;
                if (show.HasValue)
                {
                    ((MenuItemCommandObserver)target).Item.Visible = show.Value;
                }
            }
        }

        public void Dispose()
        {
            _targets.Clear();
            _hidden.Clear();
            if (Command != null)
            {
                Command.EnabledChanged -= Command_EnabledChanged;
            }
        }
    }

    /// <summary>
    /// Command observers kept by key.
    /// </summary>
    public class CommandObserverCollection : Dictionary<string, CommandObserver>
    {
        /// <summary>
        /// Reads every command's enabled state again into its items.
        /// </summary>
        public void UpdateState()
        {
            foreach (CommandObserver observer in Values)
            {
                observer.UpdateState();
            }
        }
    }

    /// <summary>
    /// The command instances that a window uses, found by name: the instances that the window added.
    /// </summary>
    public class CommandInstanceCollection : CommandCollection
    {
        public new ApplicationCommand this[string name]
        {
            get { return Find(name); }
        }

        public bool ContainsKey(string name)
        {
            return Contains(name);
        }

        /// <summary>
        /// Asks every command's bound items to read its enabled state again.
        /// </summary>
        public void ValidateCommandsState()
        {
            foreach (ApplicationCommand command in this)
            {
                command.RefreshEnabledState();
            }
        }
    }
}
