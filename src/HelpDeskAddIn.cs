using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// The add-in that the client loads. It creates the help desk, solutions and change management
    /// modules, and reads its settings from the add-in's section of the client configuration.
    /// </summary>
    public class HelpDeskAddIn : ApplicationAddIn
    {
        public static readonly string Key = typeof(HelpDeskAddIn).FullName;

        private const string ReportsSectionName = "Reports";
        private const string AreTechnicianNotesPrivateParameterName = "AreTechnicianNotesPrivate";
        private const string AddOnTheFlyAssetEnabledParameterName = "AddOnTheFlyAssetEnabled";
        private const string SystemLogGridRefreshIntervalMinutesParameterName = "SystemLogGridRefreshIntervalMinutes";
        /// <summary>
        /// The email monitor's log grid refreshes every five minutes unless the configuration says otherwise.
        /// </summary>
        private const int DefaultSystemLogGridRefreshIntervalMinutes = 5;

        private HelpDeskModule _helpDeskModule;
        private SolutionsModule _solutionsModule;
        private ChangeManagementModule _changeManagementModule;

        public HelpDeskAddIn()
            : base(Key)
        {
        }

        /// <summary>
        /// The loaded add-in, as the client registered it; null while it is not loaded.
        /// </summary>
        public static HelpDeskAddIn Instance
        {
            get { return TDE.AddIns[Key] as HelpDeskAddIn; }
        }

        public HelpDeskModule HelpDeskModule
        {
            get { return _helpDeskModule; }
        }

        public SolutionsModule SolutionsModule
        {
            get { return _solutionsModule; }
        }

        public ChangeManagementModule ChangeManagementModule
        {
            get { return _changeManagementModule; }
        }

        /// <summary>
        /// Whether new technician notes start out private.
        /// </summary>
        public bool AreTechnicianNotesPrivate
        {
            get { return GetBooleanSetting(AreTechnicianNotesPrivateParameterName); }
        }

        /// <summary>
        /// Whether a technician may add an asset from a work order's asset box.
        /// </summary>
        public bool AddOnTheFlyAssetEnabled
        {
            get { return GetBooleanSetting(AddOnTheFlyAssetEnabledParameterName); }
        }

        public int SystemLogGridRefreshIntervalMinutes
        {
            get
            {
                int minutes;
                string value = GetSetting(SystemLogGridRefreshIntervalMinutesParameterName);
                return int.TryParse(value, out minutes) ? minutes : DefaultSystemLogGridRefreshIntervalMinutes;
            }
        }

        protected override void LoadModules()
        {
            _helpDeskModule = new HelpDeskModule(this);
            _solutionsModule = new SolutionsModule(this);
            _changeManagementModule = new ChangeManagementModule(this);
            Modules.Add(_helpDeskModule);
            Modules.Add(_solutionsModule);
            Modules.Add(_changeManagementModule);
        }

        /// <summary>
        /// Hands the configuration to the parts that read it: the search dialogs' column widths and the
        /// solution reports.
        /// </summary>
        protected override void InitializeCore()
        {
            ConfigurationSection configuration = Configuration;
            if (configuration == null)
            {
                return;
            }
            SolutionsSearchItems.LoadColumnsWidthFromConfiguration(configuration);
            ChangeManagementSearchItems.LoadColumnsWidthFromConfiguration(configuration);
            ConfigurationSection reportsSection = configuration.GetSubsection(ReportsSectionName);
            if (reportsSection != null)
            {
                _solutionsModule.InitializeReports(reportsSection);
            }
        }

        /// <summary>
        /// Shows a message whose text and caption are this add-in's labels; the text is a format that
        /// the arguments fill in.
        /// </summary>
        public DialogResult ShowDialog(int message, int caption, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] arguments)
        {
            return TDE.ShowDialog(String.Format(Localizer.GetLabelLocalized(message), arguments),
                Localizer.GetLabelLocalized(caption), buttons, icon);
        }

        private bool GetBooleanSetting(string name)
        {
            bool value;
            return bool.TryParse(GetSetting(name), out value) && value;
        }

        private string GetSetting(string name)
        {
            ConfigurationSection configuration = Configuration;
            StringConfigurationParameter parameter = configuration == null ? null : configuration.GetStringParameter(name);
            return parameter == null ? null : parameter.Value;
        }
    }
}
