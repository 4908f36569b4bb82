// Stand-in for the administration console's panel model (BrariVan.Application.TechnicianClient.AddIn.Administration):
// descriptors form the console's tree; choosing a node asks the descriptor's factory for its panel.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A panel that the administration console shows.
    /// </summary>
    public interface IConfigurationPanel
    {
        string Name { get; }

        /// <summary>
        /// The descriptor whose node shows this panel; the console sets it when it shows the panel.
        /// </summary>
        ConfigurationPanelDescriptor ConfigurationPanelDescriptor { get; set; }

        void Save();

        void Cancel();
    }

    /// <summary>
    /// Creates the panel of a descriptor.
    /// </summary>
    public abstract class ConfigurationPanelFactory
    {
        public abstract IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor);
    }

    /// <summary>
    /// A node of the console's tree: a panel name, a title (a label id of the add-in that registers it), an
    /// icon, the factory that creates the panel, and child nodes.
    /// </summary>
    public class ConfigurationPanelDescriptor
    {
        private readonly ConfigurationPanelDescriptorCollection _children;

        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory, string panelName, int titleMetadataId, Icon smallIcon)
        {
            Factory = factory;
            PanelName = panelName;
            TitleMetadataId = titleMetadataId;
            SmallIcon = smallIcon;
            _children = new ConfigurationPanelDescriptorCollection(this);
        }

        public ConfigurationPanelFactory Factory { get; private set; }

        public string PanelName { get; private set; }

        public int TitleMetadataId { get; private set; }

        public string Title
        {
            get { return BrariVan.Core.Localization.Localization.GetDefaultLocalizer().GetLabelLocalized(TitleMetadataId); }
        }

        public Icon SmallIcon { get; private set; }

        /// <summary>
        /// A value the registering module keeps with the node for its factory.
        /// </summary>
        public object Tag { get; set; }

        public ConfigurationPanelDescriptor Parent { get; internal set; }

        public ConfigurationPanelDescriptorCollection ChildConfigurationPanelDescriptors
        {
            get { return _children; }
        }

        /// <summary>
        /// Asks the factory for this node's panel.
        /// </summary>
        public IConfigurationPanel CreatePanel()
        {
            if (Factory == null)
            {
                return null;
            }
            IConfigurationPanel panel = Factory.GetPanel(this);
            if (panel != null)
            {
                panel.ConfigurationPanelDescriptor = this;
            }
            return panel;
        }

        /// <summary>
        /// This node or a node below it with the given panel name, or null.
        /// </summary>
        public ConfigurationPanelDescriptor Find(string panelName)
        {
            if (PanelName == panelName)
            {
                return this;
            }
            foreach (ConfigurationPanelDescriptor child in _children)
            {
                ConfigurationPanelDescriptor found = child.Find(panelName);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return PanelName;
        }
    }

    /// <summary>
    /// Descriptors found by panel name.
    /// </summary>
    public class ConfigurationPanelDescriptorCollection : Collection<ConfigurationPanelDescriptor>
    {
        private readonly ConfigurationPanelDescriptor _owner;

        public ConfigurationPanelDescriptorCollection()
        {
        }

        internal ConfigurationPanelDescriptorCollection(ConfigurationPanelDescriptor owner)
        {
            _owner = owner;
        }

        public ConfigurationPanelDescriptor this[string panelName]
        {
            get
            {
                foreach (ConfigurationPanelDescriptor descriptor in this)
                {
                    if (descriptor.PanelName == panelName)
                    {
                        return descriptor;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, ConfigurationPanelDescriptor item)
        {
            if (item != null && _owner != null)
            {
                item.Parent = _owner;
            }
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Creates the Administration add-in's own panels: the roots' landing pages.
    /// </summary>
    internal sealed class AdministrationConfigurationPanelFactory : ConfigurationPanelFactory
    {
        public static readonly AdministrationConfigurationPanelFactory Instance = new AdministrationConfigurationPanelFactory();

        private AdministrationConfigurationPanelFactory()
        {
        }

        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                -1,
                configurationPanelDescriptor.Title,
                string.Empty,
                null,
                configurationPanelDescriptor.SmallIcon,
                configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }
    }

    /// <summary>
    /// The landing page of a branch of the console: its title, description and a list of the panels below it.
    /// </summary>
    public class LandingConfigurationPanel : UserControl, IConfigurationPanel
    {
        private readonly ListBox _childList = new ListBox();

        public LandingConfigurationPanel(string panelName, string title, int helpContextId, string description, string usageDescription,
            Image largeImage, Icon smallIcon, ConfigurationPanelDescriptorCollection childConfigurationPanelDescriptors)
        {
            Name = panelName;
            Title = title;
            HelpContextId = helpContextId;
            Description = description;
            UsageDescription = usageDescription;
            LargeImage = largeImage;
            SmallIcon = smallIcon;
            ChildConfigurationPanelDescriptors = childConfigurationPanelDescriptors ?? new ConfigurationPanelDescriptorCollection();

            var header = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 48, Text = title + Environment.NewLine + description };
            _childList.Dock = DockStyle.Fill;
            foreach (ConfigurationPanelDescriptor child in ChildConfigurationPanelDescriptors)
            {
                _childList.Items.Add(child.Title);
            }
            Controls.Add(_childList);
            Controls.Add(header);
        }

        public string Title { get; private set; }

        public int HelpContextId { get; private set; }

        public string Description { get; private set; }

        public string UsageDescription { get; private set; }

        public Image LargeImage { get; private set; }

        public Icon SmallIcon { get; private set; }

        public ConfigurationPanelDescriptorCollection ChildConfigurationPanelDescriptors { get; private set; }

        public ConfigurationPanelDescriptor ConfigurationPanelDescriptor { get; set; }

        public void Save()
        {
        }

        public void Cancel()
        {
        }
    }
}
