using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using Microsoft.Win32;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This panel allows admistrator to select which type of emails the email monitor
    /// should use.
    /// </summary>
    public partial class EmailMonitorMailTypeSelectionPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        /// <summary>
        /// Article id 'It is required that the Mail Monitor runs on the server host.'
        /// </summary>
        private const int ArticleIDRunOnServer = 3700;

        /// <summary>
        /// Article id 'A 32 bit MAPI Client must be installed on the machine where the Mail Monitor is running'
        /// </summary>
        private const int ArticleIDNeedMapiClient = 3699;

        /// <summary>
        /// Article id 'A IBM Lotus Notes R8 client can be installed on the machine where the Mail Monitor is running'
        /// </summary>
        private const int ArticleIDNeedLotusClient = 4663;

        /// <summary>
        /// Holds the panel's Metadata ID
        /// </summary>
        private const int PanelMetadataId = 3907;

        #endregion Constants

        #region Fields

        private EmailMonitorMapiCurrentSettingsPanel _mapiSettingsPanel;
        private EmailMonitorExchangeCurrentSettingsPanel _exchangeSettingsPanel;
        private EmailMonitorPop3CurrentSettingsPanel _popSettingsPanel;
        private EmailMonitorInformationPanel _informationPanel;
        private EmailMonitorLotusCurrentSettingsPanel _lotusSettingsPanel;
        
        private EmailMonitorMailTypeConfiguration _emailTypeConfigurationDataHandler;

        #endregion Fields

        #region Constructor

        public EmailMonitorMailTypeSelectionPanel()
        {
            InitializeComponent();

            Name = "EmailMonitorMailTypeSelectionPanel";
            
            Title = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(PanelMetadataId);
            LargeImage = Resources.EmailMonitorConfiguration_48x48;
            SmallIcon = Resources.EmailMonitorConfiguration_16x16;
            HelpContextId = 1008;
        }

        #endregion Constructor

        #region Public methods
        
        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        #endregion

        #endregion Public methods

        #region Internal methods

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(HelpDeskConfigurationPanelFactory.Instance,
                               "EmailMonitorMailTypeSelectionPanel",
                               PanelMetadataId,
                               Resources.EmailMonitorConfiguration_16x16);
        }

        #endregion Internal methods

        #region Overrided Methods

        #region BrariVanConfigurationPanel Overrides

        /// <summary>Occurs before data has been bound to the panel controls.</summary>
        protected override void PreBindPanelToData()
        {
            // The child panels are created again on every bind, so each bind starts from fresh
            // instances and no earlier ones are reused.
            _emailTypeConfigurationDataHandler = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.EmailMonitorMailTypeConfiguration;
            _mapiSettingsPanel = new EmailMonitorMapiCurrentSettingsPanel();
            _exchangeSettingsPanel = new EmailMonitorExchangeCurrentSettingsPanel();
            _popSettingsPanel = new EmailMonitorPop3CurrentSettingsPanel();
            _informationPanel = new EmailMonitorInformationPanel();
            _lotusSettingsPanel = new EmailMonitorLotusCurrentSettingsPanel();
        }

        /// <summary>
        /// Occurs before the panel will bind to its specified
        /// data and after data has been bound to the panel controls.
        /// </summary>        
        protected override void BindPanelToData()
        {
            mailTypeComboBox.DisplayMember = "LocalizedName";
            // DisplayMember is set before DataSource so the list shows the localized names as soon
            // as it is filled.
            mailTypeComboBox.DataSource = _emailTypeConfigurationDataHandler.EmailTypes;

            // The binding source gets the handler after the combo box list is in place, so the
            // bound SelectedItem can match an item that is already in the list.
            emailMonitorMailTypeConfigurationBindingSource.DataSource = _emailTypeConfigurationDataHandler;
        }

        /// <summary>
        /// Occurs after the panel has been bound to its specified
        /// data and after data has been bound to the panel controls.
        /// </summary>        
        protected override void PostBindPanelToData()
        {
            ShowCurrentEmailSettings();
            // The handler is attached only after the first display, so the initial binding of the
            // combo box does not mark the panel dirty or rebuild the settings area twice.
            mailTypeComboBox.SelectedIndexChanged+=new EventHandler(mailTypeComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Applies metadata for custom drawn controls.
        /// </summary>
        /// <param name="configurationPanel">The configurationPanel containing the custom drawn controls.</param>
        private void ApplyMetadata(BrariVanConfigurationPanel configurationPanel)
        {
            // The metadata is applied only when the host is a BrariVanForm. Otherwise the call is
            // skipped.
            BrariVanForm parentForm = configurationPanel.ParentForm as BrariVanForm;
            if (parentForm != null)
            {
                parentForm.ApplyMetadata(configurationPanel.MetadataIds);
            }
        }

        #endregion BrariVanConfigurationPanel Overrides       

        #endregion Overrided Methods

        #region IConfigurationPanel Members

        public void Save()
        {
            // The panel's own flag covers a changed selection, and the handler's flag covers edits
            // made through the binding. If neither is set, nothing is saved and the monitor keeps
            // running.
            if (IsDirty || _emailTypeConfigurationDataHandler.IsDirty)
            {
                _emailTypeConfigurationDataHandler.SaveChanges();
                using (new WaitCursor())
                {
                    // Saving does not return until any running monitor has stopped, so the UI
                    // thread blocks here; the wait cursor marks that pause. The monitor is stopped
                    // only after the new mail type has been saved.
                    HelpDeskAddIn.Instance.HelpDeskModule.Service.StopAndWaitForMailMonitorToCompleteIfRunning();
                }
                DoPanelChanged(ConfigurationPanelChangeType.PanelSaved);
            }
        }

        public void Cancel()
        {
        }

        /// <summary>Releases the resources used by the panel.</summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Determine if Exchange client is installed
        /// </summary>
        /// <returns></returns>
        private bool IsExchangeClientInstalled()
        {
            // Any failure counts as not installed, including a missing key or a missing value, and
            // so does any value other than "1".
            try
            {
                RegistryKey mapiKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows Messaging Subsystem");
                string mapiKeyValue = mapiKey.GetValue("MAPIX").ToString();
                return (mapiKeyValue == "1");
            }
            catch
            {
                // no exchange affiliation
                return false;
            }
        }

        private bool IsLotusNotesAPIInstalled()
        {
            try
            {
                // A successful creation of the Notes COM session is the only test made. The
                // session is not used further.
                Domino.NotesSession session = new Domino.NotesSessionClass();

                return true;
            }
            catch (Exception exception)
            {
                // No lotus
                Log.Error(exception, "Caught exception when attempting to determine if Lotus Notes API is installed: {0}",
                    exception.Message);
                // A failure is logged and treated as not installed, so the caller shows the Lotus
                // client warning.
                return false;
            }
        }


        /// <summary>
        /// Shows a prerequisite warning in place of the settings panel and disables the settings
        /// button. The cast assumes the panel is hosted in a BrariVanForm.
        /// </summary>
        private void DisplayInformationPanel(string informationText, int articleID)
        {
            //display information control
            _informationPanel.informationLabel.Text = informationText;
            currentSettingsPanel.Controls.Add(_informationPanel);
            ((BrariVanForm)ParentForm).ApplyMetadata(_informationPanel.MetadataIds);
            _informationPanel.ArticleID = articleID;
            _informationPanel.Dock = DockStyle.Top;
            currentSettingsPanel.AutoSize = true;
            settingsButton.Enabled = false;
        }

        private void ShowCurrentEmailSettings()
        {
            #region Dispay INFORMATION PANEL

            // The area is cleared first because at most one child panel, either a settings panel
            // or the information panel, is shown at a time.
            currentSettingsPanel.Controls.Clear();

            // With no selection, nothing is shown in the area and the settings button keeps
            // whatever state it already had.
            if (mailTypeComboBox.SelectedItem != null)
            {
                //- case NEED RUn ON SERVER
                if (((EmailMonitorMailType)mailTypeComboBox.SelectedItem).MailType == MailType.MapiClient && !TDE.IsClientRunningOnServerHost)
                {
                    // Each warning returns early, so the settings button stays disabled and no
                    // settings panel is added.
                    DisplayInformationPanel(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6839), ArticleIDRunOnServer);//'It is required that the Mail Monitor runs on the server host.'
                    return;
                }

                if (((EmailMonitorMailType)mailTypeComboBox.SelectedItem).MailType == MailType.ExchangeClient)
                {

                    // If not running on server
                    if (!TDE.IsClientRunningOnServerHost)
                    {
                        DisplayInformationPanel(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6799), ArticleIDRunOnServer);//'It is required that the Mail Monitor runs on the server host'
                        return;
                    }

                    // else if exchange client is not installed
                    else if (!IsExchangeClientInstalled())
                    {
                        DisplayInformationPanel(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6802), ArticleIDNeedMapiClient); // 'A 32 bit MAPI Client must be installed on the machine where the Mail Monitor is running'
                        return;
                    }
                }

                if (((EmailMonitorMailType)mailTypeComboBox.SelectedItem).MailType == MailType.Lotus)
                {
                    // If not running on server
                    if (!TDE.IsClientRunningOnServerHost)
                    {
                        DisplayInformationPanel(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7430), ArticleIDRunOnServer);//'It is required that the Mail Monitor runs on the server host'
                        return;
                    }

                    // else if lotus notes API IS NOT installed
                    else if (!IsLotusNotesAPIInstalled())
                    {
                        DisplayInformationPanel(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(7431), ArticleIDNeedLotusClient); // 'A IBM Lotus Notes R8 client can be installed on the machine where the Mail Monitor is running'
                        return;
                    }


                }

                // This point is reached only when all prerequisites for the selected type are met,
                // so the dialog may be opened.
                settingsButton.Enabled = true;

                #endregion Dispay INFORMATION PANEL
                    
                #region DISPLAY SETTING PANELS
                // select the corresponding setting panel
                switch (((EmailMonitorMailType)mailTypeComboBox.SelectedItem).MailType)
                {

                    // Pop Setting
                    case MailType.Pop:
                        _popSettingsPanel.RefreshSettings();
                        currentSettingsPanel.Controls.Add(_popSettingsPanel);
                        ((BrariVanForm)ParentForm).ApplyMetadata(_popSettingsPanel.MetadataIds);
                        _popSettingsPanel.Dock = DockStyle.Top;
                        break;

                    //Mapi settings
                    case MailType.MapiClient:
                        _mapiSettingsPanel.RefreshSettings();
                        currentSettingsPanel.Controls.Add(_mapiSettingsPanel);
                        ((BrariVanForm)ParentForm).ApplyMetadata(_mapiSettingsPanel.MetadataIds);
                        _mapiSettingsPanel.Dock = DockStyle.Top;

                        break;

                    // Exchange Settings
                    case MailType.ExchangeClient:
                        _exchangeSettingsPanel.RefreshSettings();
                        currentSettingsPanel.Controls.Add(_exchangeSettingsPanel);
                        ((BrariVanForm)ParentForm).ApplyMetadata(_exchangeSettingsPanel.MetadataIds);
                        _exchangeSettingsPanel.Dock = DockStyle.Top;
                        break;

                    // lotus settings
                    case MailType.Lotus:
                        _lotusSettingsPanel.RefreshSettings();
                        currentSettingsPanel.Controls.Add(_lotusSettingsPanel);
                        ((BrariVanForm)ParentForm).ApplyMetadata(_lotusSettingsPanel.MetadataIds);
                        _lotusSettingsPanel.Dock = DockStyle.Top;
                        break;


                }
                #endregion DISPLAY SETTING PANELS

            }

            currentSettingsPanel.AutoSize = true;
        }
        #region Event Handler
        /// <summary>
        /// Every change in selection rebuilds the area and marks the panel dirty. Nothing is saved
        /// until Save runs.
        /// </summary>
        private void mailTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {            
            ShowCurrentEmailSettings();
            DoPanelChanged(ConfigurationPanelChangeType.IsDirty);
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            // The click reads the same selection as the display logic. The button is enabled only
            // after the prerequisite checks pass for that selection.
            switch (((EmailMonitorMailType)mailTypeComboBox.SelectedItem).MailType)
            {
                // pop settings
                case MailType.Pop:
                    using (EmailMonitorPop3ConfigurationDialog popConfig = new EmailMonitorPop3ConfigurationDialog(
                                       BrariVan.Business.Administration.Administration.ConfigurationManager.Pop3EmailConfiguration))
                    {
                        popConfig.ShowDialog();
                    }
                    // The summary panel is refreshed after the dialog closes, whatever result the
                    // dialog returned, so it always reflects the stored settings.
                    _popSettingsPanel.RefreshSettings();
                    break;

                // mapi settings
                case MailType.MapiClient:
                    // The MAPI and Exchange dialogs both edit the same request monitor
                    // configuration object. POP3 and Lotus use their own configuration objects.
                    using (EmailMonitorMapiConfigurationDialog mapiConfig = new EmailMonitorMapiConfigurationDialog(ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration))
                    {
                        mapiConfig.ShowDialog();
                    }
                    _mapiSettingsPanel.RefreshSettings();
                    break;

                // exchange settings
                case MailType.ExchangeClient:
                    using (EmailMonitorExchangeConfigurationDialog exchangeConfig = new EmailMonitorExchangeConfigurationDialog(ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration))
                    {
                        exchangeConfig.ShowDialog();
                    }
                    _exchangeSettingsPanel.RefreshSettings();
                    break;

                // lotus notes settings
                case MailType.Lotus:
                    using (EmailMonitorLotusConfigurationDialog lotusConfig = new EmailMonitorLotusConfigurationDialog(
                                       BrariVan.Business.Administration.Administration.ConfigurationManager.LotusEmailConfiguration))
                    {
                        lotusConfig.ShowDialog();
                    }
                    _lotusSettingsPanel.RefreshSettings();
                    break;
            }
        }        

        #endregion Event Handler

    }
}
