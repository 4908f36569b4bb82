using System;
using System.Windows.Forms;
using System.ComponentModel;
using BrariVan.Core.Localization;
using BrariVan.Core.Configuration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class EmailMonitorPop3AdvancedConfigurationPanel : BrariVanPanel
    {
        /// <summary>
        /// Must match the EmailServerTimeout property name exactly, because DisplayMember resolves
        /// it by name at run time and a rename fails without a compile error.
        /// </summary>
        private const string _serverTimeOutDisplayName = "ServerTimeoutLocalizedDisplayName";
        /// <summary>
        /// Same by-name rule as above, for ValueMember.
        /// </summary>
        private const string _serverTimeOutTextValue = "ServerTimeoutId";
        private Pop3EmailConfiguration _pop3EmailConfiguration;

        #region Contructors

        /// <summary>
        /// Constructor for Pop3 email provider configuration - advanced panel
        /// </summary>
        public EmailMonitorPop3AdvancedConfigurationPanel(BrariVanForm brariVanForm, Pop3EmailConfiguration pop3EmailConfiguration)
            : base(brariVanForm)
        {
            InitializeComponent();

            _pop3EmailConfiguration = pop3EmailConfiguration;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Binds the specified Window/Panel to its DataSource.
        /// </summary>
        protected override void BindPanelToData()
        {
            EmailServerTimeoutCollection emailTimeoutCollection = _pop3EmailConfiguration.TimeoutValuesCollection;
            foreach (EmailServerTimeout emailTimeOut in emailTimeoutCollection)
            {
                // Runs before the collection becomes the combo's DataSource, so the list shows
                // localized text from its first display.
                emailTimeOut.ServerTimeoutLocalizedDisplayName =    HelpDeskAddIn.Instance.Localizer
                                                                        .GetLocalizedString(emailTimeOut.ServerTimeoutMetadataId, LocalizerDataType.Metadata);
            }
            // Items are set before the binding source gets its data, so the SelectedItem binding
            // to EmailServerTimeout finds a matching item.
            serverTimeoutComboBox.DataSource = emailTimeoutCollection;
            serverTimeoutComboBox.DisplayMember = _serverTimeOutDisplayName;
            serverTimeoutComboBox.ValueMember = _serverTimeOutTextValue;
            emailAdvancedSettingsBindingSource.DataSource = _pop3EmailConfiguration;
        }

        /// <summary>
        /// Enables/disable the Use Default button depending upon current value of port
        /// </summary>
        protected override void PostBindPanelToData()
        {
            EnableDisableUseDefaultButton();
            // Subscribed only after binding, so loading the initial values does not mark the form
            // dirty.
            _pop3EmailConfiguration.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
        }

        /// <summary>
        /// Saves data from data objects to respective datasets
        /// </summary>
        public bool Save()
        {
            _pop3EmailConfiguration.SaveChanges();
            // Always reports success; any failure from SaveChanges propagates as an exception.
            return true;
        }

        /// <summary>
        /// Enables/disable the Use Default button depending upon current value of port
        /// </summary>
        private void EnableDisableUseDefaultButton()
        {
            //Enables default if current port value is not equal to the Non-SSL default port or SSL is checked, as it indicates a non-default value
            this.useDefaultsButton.Enabled = incomingMailPortNumberLabeledNumericUpDown.Value != _pop3EmailConfiguration.DefaultPop3Port || this.useSSLCheckBox.Checked;
        }
        #endregion

        #region Events

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            EnableDisableUseDefaultButton();
            // Any property change, including the timeout selection, marks the form unsaved.
            ParentBrariVanForm.IsDirty = true;
        }

        #endregion

        #region Event Handler for OnHandleDestroyed

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A new delegate with the same target and method removes the earlier subscription.
            // Without this, the configuration would keep the panel alive and keep setting IsDirty
            // on the form.
            _pop3EmailConfiguration.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Event Handler for button and check box click

        /// <summary>
        /// Sets Pop3 port to Default port 
        /// </summary>
        private void useDefaultsButton_Click(object sender, EventArgs e)
        {
            _pop3EmailConfiguration.Pop3Port = _pop3EmailConfiguration.DefaultPop3Port;
            // Each assignment raises PropertyChanged, which refreshes the button state and marks
            // the form dirty.
            _pop3EmailConfiguration.Pop3UseSSL = false;
        }

        /// <summary>
        /// Sets port value as per Non-SSL and SSL default ports based on whether SSL is checked or not
        /// </summary>
        private void useSSLCheckBox_Click(object sender, EventArgs e)
        {
            // Click fires after the check state toggles, so Checked is already the new value.
            if (useSSLCheckBox.Checked)
            {
                _pop3EmailConfiguration.Pop3Port = _pop3EmailConfiguration.DefaultSSLPop3Port;
            }
            else
            {
                _pop3EmailConfiguration.Pop3Port = _pop3EmailConfiguration.DefaultPop3Port;
            }
        }
        #endregion
    }
}
