// Stand-in for the client's add-in model (BrariVan.Application.Framework.AOM): add-ins create their modules;
// the client then registers each module's securable operations, loads its commands and initializes it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Core.Configuration;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.AOM
{
    /// <summary>
    /// Base of an add-in that the client loads. The add-in adds its modules in LoadModules.
    /// </summary>
    public abstract class ApplicationAddIn : IDisposable
    {
        private readonly ModuleCollection _modules = new ModuleCollection();
        private ILocalizer _localizer;
        private bool _loaded;

        protected ApplicationAddIn(string key)
        {
            Key = key;
        }

        /// <summary>
        /// The key that TDE.AddIns finds this add-in by.
        /// </summary>
        public string Key { get; private set; }

        public ModuleCollection Modules
        {
            get { return _modules; }
        }

        /// <summary>
        /// The add-in's labels, read by metadata id.
        /// </summary>
        public virtual ILocalizer Localizer
        {
            get
            {
                if (_localizer == null)
                {
                    _localizer = new Localizer();
                }
                return _localizer;
            }
        }

        /// <summary>
        /// The add-in's section of the client configuration.
        /// </summary>
        public virtual ConfigurationSection Configuration
        {
            get { return ConfigurationFactory.GetInstance().GetSection(Key); }
        }

        public bool IsLoaded
        {
            get { return _loaded; }
        }

        /// <summary>
        /// Called by the client once: lets the add-in add its modules and initialize itself.
        /// </summary>
        public void Load()
        {
            if (_loaded)
            {
                return;
            }
            _loaded = true;
            _modules.Clear();
            LoadModules();
            InitializeCore();
        }

        /// <summary>
        /// Called by the client when it closes.
        /// </summary>
        public void Unload()
        {
            if (!_loaded)
            {
                return;
            }
            _loaded = false;
            foreach (ApplicationModule module in _modules)
            {
                module.Dispose();
            }
            DisposeCore();
        }

        /// <summary>
        /// Adds the add-in's modules to Modules.
        /// </summary>
        protected virtual void LoadModules()
        {
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void DisposeCore()
        {
        }

        public void Dispose()
        {
            Unload();
        }
    }

    /// <summary>
    /// The loaded add-ins, found by key.
    /// </summary>
    public class AddInCollection : Collection<ApplicationAddIn>
    {
        public ApplicationAddIn this[string key]
        {
            get
            {
                foreach (ApplicationAddIn addIn in this)
                {
                    if (addIn.Key == key)
                    {
                        return addIn;
                    }
                }
                return null;
            }
        }

        public bool Contains(string key)
        {
            return this[key] != null;
        }
    }

    /// <summary>
    /// Modules, found by key.
    /// </summary>
    public class ModuleCollection : Collection<ApplicationModule>
    {
        public ApplicationModule this[string key]
        {
            get
            {
                foreach (ApplicationModule module in this)
                {
                    if (module.Key == key)
                    {
                        return module;
                    }
                }
                return null;
            }
        }

        public bool Contains(string key)
        {
            return this[key] != null;
        }
    }

    /// <summary>
    /// Base of a module: a part of the client with its commands, explorer and navigation item.
    /// </summary>
    public abstract class ApplicationModule : IDisposable
    {
        private readonly CommandCollection _commands = new CommandCollection();
        private readonly EntitySearchItemCollection _entitySearchItems = new EntitySearchItemCollection();
        private readonly Dictionary<string, ApplicationCommand> _menuItemsCommands = new Dictionary<string, ApplicationCommand>();
        private readonly Dictionary<string, CommandObserver> _menuItemsCommandObservers = new Dictionary<string, CommandObserver>();
        private bool _initialized;
        private bool _disposed;

        protected ApplicationModule(string key, ApplicationAddIn addIn)
        {
            Key = key;
            AddIn = addIn;
            IsVisible = true;
            SecureableOperations = new SecurableOperationCollection();
        }

        public string Key { get; private set; }

        public ApplicationAddIn AddIn { get; private set; }

        public CommandCollection Commands
        {
            get { return _commands; }
        }

        public EntitySearchItemCollection EntitySearchItems
        {
            get { return _entitySearchItems; }
        }

        /// <summary>
        /// The commands bound to main menu items, keyed by FormatMenuCommandKey.
        /// </summary>
        public Dictionary<string, ApplicationCommand> MenuItemsCommands
        {
            get { return _menuItemsCommands; }
        }

        public Dictionary<string, CommandObserver> MenuItemsCommandObservers
        {
            get { return _menuItemsCommandObservers; }
        }

        public SecurableOperationCollection SecureableOperations { get; protected set; }

        /// <summary>
        /// Whether the module shows in the navigation bar.
        /// </summary>
        public bool IsVisible { get; protected set; }

        public abstract int NameMetadataId { get; }

        public virtual int MenuNameMetadataId
        {
            get { return NameMetadataId; }
        }

        /// <summary>
        /// The module's name: its key (the module type's full name).
        /// </summary>
        public string Name
        {
            get { return Key; }
        }

        /// <summary>
        /// The module's localized name, as the navigation bar shows it.
        /// </summary>
        public string DisplayName
        {
            get { return AddIn == null ? Key : AddIn.Localizer.GetLabelLocalized(NameMetadataId); }
        }

        public virtual Type EntityType
        {
            get { return null; }
        }

        public virtual object EntityObject
        {
            get { return null; }
        }

        public virtual CustomCommandArgumentBinding[] EntityArgumentBindings
        {
            get { return new CustomCommandArgumentBinding[0]; }
        }

        public bool IsInitialized
        {
            get { return _initialized; }
        }

        /// <summary>
        /// Called by the client once, after all add-ins created their modules: registers the securable
        /// operations, loads the commands, and initializes the module.
        /// </summary>
        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            RegisterSecureableOperations();
            LoadCommands();
            InitializeCore();
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void LoadCommands()
        {
        }

        public virtual void RegisterSecureableOperations()
        {
        }

        /// <summary>
        /// Adds the module's items to the main menu of a console.
        /// </summary>
        public virtual void AddCommonMenuItems(CommandBarCollection commandBars)
        {
        }

        public virtual IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            return null;
        }

        public virtual NavigationBarItem CreateNavigationBarItem()
        {
            return null;
        }

        /// <summary>
        /// Gives the text of a custom command argument bound to a property of an entity.
        /// </summary>
        public virtual string ResolveCustomCommandArgumentBinding(object obj, string propertyName)
        {
            if (obj == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }
            var property = obj.GetType().GetProperty(propertyName);
            if (property == null)
            {
                return null;
            }
            object value = property.GetValue(obj, null);
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// Reads the custom command argument bindings (parameters "name" = property) of a configuration section.
        /// </summary>
        protected CustomCommandArgumentBinding[] LoadEntityArgumentBindings(ConfigurationSection section)
        {
            var bindings = new List<CustomCommandArgumentBinding>();
            if (section != null)
            {
                foreach (ConfigurationParameter parameter in section.GetParameters().Values)
                {
                    var text = parameter as StringConfigurationParameter;
                    bindings.Add(new CustomCommandArgumentBinding(parameter.Name, text == null ? parameter.Name : text.Value));
                }
            }
            return bindings.ToArray();
        }

        /// <summary>
        /// The key under which a console's menu command is kept: one per console and command.
        /// </summary>
        public string FormatMenuCommandKey(string consoleIdentifier, string commandName)
        {
            return consoleIdentifier + "." + commandName;
        }

        protected virtual void DisposeCore()
        {
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            DisposeCore();
        }
    }

    /// <summary>
    /// Binds the name of a custom command argument to a property of the module's entity.
    /// </summary>
    public class CustomCommandArgumentBinding
    {
        public CustomCommandArgumentBinding(string argumentName, string propertyName)
        {
            ArgumentName = argumentName;
            PropertyName = propertyName;
        }

        public string ArgumentName { get; private set; }

        public string PropertyName { get; private set; }
    }

    /// <summary>
    /// What a module offers to the client's search dialog.
    /// </summary>
    public class EntitySearchItem
    {
        public EntitySearchItem()
        {
            IsVisible = true;
            ShowNewButtonOnEntitySearchDialog = true;
            HelpContextId = -1;
            ColumnWidths = new Dictionary<string, int>();
            HiddenFields = new System.Collections.ArrayList();
        }

        public int HelpContextId { get; set; }

        /// <summary>
        /// The columns of the found rows that the search dialog does not show.
        /// </summary>
        public System.Collections.ArrayList HiddenFields { get; set; }

        public bool ShowNewButtonOnEntitySearchDialog { get; set; }

        /// <summary>
        /// A copy that can be changed without changing this item.
        /// </summary>
        public EntitySearchItem Clone()
        {
            var clone = (EntitySearchItem)MemberwiseClone();
            clone.HiddenFields = new System.Collections.ArrayList(HiddenFields ?? new System.Collections.ArrayList());
            clone.ColumnWidths = new Dictionary<string, int>(ColumnWidths ?? new Dictionary<string, int>());
            return clone;
        }

        public ApplicationModule Module { get; set; }

        public string Key { get; set; }

        public string DisplayName { get; set; }

        public bool IsVisible { get; set; }

        public bool MultiSelectOnEntitySearchDialog { get; set; }

        public string CreateCommandName { get; set; }

        public string DataRowConversionCommandName { get; set; }

        public string EditCommandName { get; set; }

        public string SearchCommandName { get; set; }

        public string ShowItemPreviewCommandName { get; set; }

        public bool AllowPreviewing { get; set; }

        public EntitySearchMetadata EntitySearchMetadata { get; set; }

        public string GridTableName { get; set; }

        public string GridViewKey { get; set; }

        public Dictionary<string, int> ColumnWidths { get; set; }

        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        public SecurableOperation ViewSecurableOperation { get; set; }

        public Image Image { get; set; }
    }

    /// <summary>
    /// The search items of a module, found by key.
    /// </summary>
    public class EntitySearchItemCollection : Collection<EntitySearchItem>
    {
        public EntitySearchItem this[string key]
        {
            get
            {
                foreach (EntitySearchItem item in this)
                {
                    if (item.Key == key)
                    {
                        return item;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The label ids of a search item's dialog (-1 for none).
    /// </summary>
    public class EntitySearchMetadata
    {
        public EntitySearchMetadata()
        {
            AcceptButtonIdForEntitySearch = -1;
            AcceptButtonIdForModuleSearch = -1;
            CancelButtonId = -1;
            DescriptionLabelId = -1;
            FormId = -1;
            GridLabelId = -1;
            HelpButtonId = -1;
            NewButtinId = -1;
            SearchButtonId = -1;
            SearchTextBoxId = -1;
            SearchInComboBoxId = -1;
        }

        public int AcceptButtonIdForEntitySearch { get; set; }

        public int AcceptButtonIdForModuleSearch { get; set; }

        public int CancelButtonId { get; set; }

        public int DescriptionLabelId { get; set; }

        public int FormId { get; set; }

        public int GridLabelId { get; set; }

        public int HelpButtonId { get; set; }

        /// <summary>
        /// The label id of the New button (spelled as the add-ins spell it).
        /// </summary>
        public int NewButtinId { get; set; }

        public int SearchButtonId { get; set; }

        public int SearchTextBoxId { get; set; }

        public int SearchInComboBoxId { get; set; }
    }
}
