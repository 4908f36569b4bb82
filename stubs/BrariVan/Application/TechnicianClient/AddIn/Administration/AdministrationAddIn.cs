// Stand-in for the client's Administration add-in (BrariVan.Application.TechnicianClient.AddIn.Administration):
// the add-in that owns the administration console, its tree of configuration panels, base data events, and
// the reporting module.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Administration;
using BrariVan.Business.Cache;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The Administration add-in. There is one per client; Instance creates it on first use.
    /// </summary>
    public class AdministrationAddIn : ApplicationAddIn
    {
        public static new readonly string Key = typeof(AdministrationAddIn).FullName;

        private static AdministrationAddIn _instance;

        private readonly AdministrationModule _administrationModule;
        private readonly ReportingModule _reportingModule;
        private readonly ConfigurationPanelDescriptorCollection _descriptors = new ConfigurationPanelDescriptorCollection();
        private readonly List<IConfigurationPanel> _wizardPanels = new List<IConfigurationPanel>();
        private readonly BOMEntityDataCache _dataCache = new BOMEntityDataCache();

        protected AdministrationAddIn()
            : base(Key)
        {
            _administrationModule = new AdministrationModule(this);
            _reportingModule = new ReportingModule(this);
            RegisterRootDescriptors();
        }

        public static AdministrationAddIn Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AdministrationAddIn();
                }
                return _instance;
            }
        }

        public AdministrationModule AdministrationModule
        {
            get { return _administrationModule; }
        }

        public ReportingModule ReportingModule
        {
            get { return _reportingModule; }
        }

        /// <summary>
        /// The base data lists (read from the store).
        /// </summary>
        public BOMEntityDataCache DataCache
        {
            get { return _dataCache; }
        }

        /// <summary>
        /// The technicians that the lists of an area show: all of them, or (as a fresh installation
        /// configures it) those the signed-in user may work with.
        /// </summary>
        public static TechnicianInfoCollection GetTechnicians(ShowTechniciansConfiguration.TechniciansArea area)
        {
            TechnicianInfoCollection all = Instance.DataCache.TechnicianInfos;
            if (BrariVan.Business.Administration.Administration.ConfigurationManager.ShowTechniciansConfiguration.CheckArea(area, ShowTechniciansConfiguration.TechniciansAreaCoverage.All))
            {
                return all;
            }
            var authorized = new TechnicianInfoCollection();
            BrariVan.Business.Administration.Administration service = Instance.AdministrationModule.Service;
            foreach (TechnicianInfo technician in all)
            {
                if (service.CheckAccessToTechnician(technician))
                {
                    authorized.Add(technician);
                }
            }
            return authorized;
        }

        /// <summary>
        /// The roots of the administration console's tree, found by panel name. Modules hang their panels
        /// under these.
        /// </summary>
        public ConfigurationPanelDescriptorCollection ConfigurationPanelDescriptors
        {
            get { return _descriptors; }
        }

        /// <summary>
        /// The panels that add-ins add to the configuration wizard when it loads.
        /// </summary>
        public List<IConfigurationPanel> ConfigurationWizardPanels
        {
            get { return _wizardPanels; }
        }

        protected override void LoadModules()
        {
            Modules.Add(_administrationModule);
            Modules.Add(_reportingModule);
        }

        /// <summary>
        /// Shows the help of a help context id: this client has no help files, so it names the context.
        /// </summary>
        public void ShowApplicationHelpWindow(int helpContextId)
        {
            TDE.ShowStatus("Help context " + helpContextId);
        }

        /// <summary>
        /// Shows a sent notification for review.
        /// </summary>
        public void ShowNotificationReviewDialog(int notificationId)
        {
            TDE.ShowDialog(Localizer.GetLabelLocalized(AdministrationMetadataIds.NotificationReviewCaption) + " " + notificationId,
                Localizer.GetLabelLocalized(AdministrationMetadataIds.NotificationReviewCaption));
        }

        /// <summary>
        /// Reads an image of an image repository: the file at path if it exists, else null.
        /// </summary>
        public Image GetImage(string repositoryName, int id, string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }

        /// <summary>
        /// Raises the console's load event: modules register their panels under the roots.
        /// </summary>
        public void RaiseAdministrationConsoleLoad()
        {
            foreach (ConfigurationPanelDescriptor root in _descriptors)
            {
                root.ChildConfigurationPanelDescriptors.Clear();
            }
            _administrationModule.Events.OnAdministrationConsoleLoad(this);
        }

        /// <summary>
        /// Raises the configuration wizard's load event: add-ins add their wizard panels.
        /// </summary>
        public void RaiseConfigurationWizardLoad()
        {
            _wizardPanels.Clear();
            _administrationModule.Events.OnConfigurationWizardLoad(this);
        }

        private void RegisterRootDescriptors()
        {
            _descriptors.Add(new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "ModuleRootConfigurationPanel", AdministrationMetadataIds.ModulesRootTitle, null));
            _descriptors.Add(new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "BaseDataRootConfigurationPanel", AdministrationMetadataIds.BaseDataRootTitle, null));
            _descriptors.Add(new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "AutoLogDataPanel", AdministrationMetadataIds.AutoLogRootTitle, null));
        }
    }

    /// <summary>
    /// The label ids that the Administration add-in shows.
    /// </summary>
    internal static class AdministrationMetadataIds
    {
        public const int ModulesRootTitle = 9001;
        public const int BaseDataRootTitle = 9002;
        public const int AutoLogRootTitle = 9003;
        public const int AdministrationModuleName = 9004;
        public const int ReportingModuleName = 9005;
        public const int NotificationReviewCaption = 9006;
    }

    /// <summary>
    /// The events of the Administration module: console and wizard loading, and changes of base data.
    /// </summary>
    public class AdministrationModuleEvents
    {
        public event EventHandler AdministrationConsoleLoad;

        public event EventHandler ConfigurationWizardLoad;

        public event EventHandler<UserChangeEventArgs> UserChange;

        public event EventHandler<PriorityChangeEventArgs> PriorityChange;

        public event EventHandler<UserLookupChangeEventArgs> UserLookupChange;

        internal void OnAdministrationConsoleLoad(object sender)
        {
            EventHandler handler = AdministrationConsoleLoad;
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        internal void OnConfigurationWizardLoad(object sender)
        {
            EventHandler handler = ConfigurationWizardLoad;
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Tells listeners that a priority changed.
        /// </summary>
        public void PriorityChanged(object sender, PriorityChangeEventArgs e)
        {
            EventHandler<PriorityChangeEventArgs> handler = PriorityChange;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void UserLookup1Changed(object sender, UserLookup1ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        public void UserLookup2Changed(object sender, UserLookup2ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        public void UserLookup3Changed(object sender, UserLookup3ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        public void UserLookup4Changed(object sender, UserLookup4ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        public void UserLookup5Changed(object sender, UserLookup5ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        public void UserLookup6Changed(object sender, UserLookup6ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        public void UserLookup7Changed(object sender, UserLookup7ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        public void UserLookup8Changed(object sender, UserLookup8ChangeEventArgs e)
        {
            OnUserLookupChange(sender, e);
        }

        private void OnUserLookupChange(object sender, UserLookupChangeEventArgs e)
        {
            EventHandler<UserLookupChangeEventArgs> handler = UserLookupChange;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
