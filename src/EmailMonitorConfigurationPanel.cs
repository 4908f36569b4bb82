/*
 * Edits the help desk email monitor settings: whether incoming email is processed and the polling
 * interval, with a button that checks for mail at once and a log viewer for email monitor events.
 * The base panel's binding hooks load the shared configuration object, point the binding source at
 * it and only then attach event handlers, since every handler writes to that object. Edits call
 * DoPanelChanged to mark the panel changed; Save persists them, writes a log entry and refreshes
 * the viewer.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.SystemLog;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Displays controls for the panel that modifies the EMailMonitorSettings configuration.
	/// </summary>
	public partial class EmailMonitorConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		/// <summary>
		/// Constructs an EmailMonitorConfigurationPanel object.
		/// </summary>
        public EmailMonitorConfigurationPanel()
        {
            InitializeComponent();

            // This name must match the one passed in GetDescriptor so the descriptor and the panel
            // refer to the same entry.
            Name = "EMailMonitorSettingsConfigurationPanel";

            _smallIcon = Resources.automated_schedule_small;
            _largeImage = Resources.automated_schedule;
            _helpContextId = _panelHelpContextId;
            _title = HelpDeskAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetadataId, LocalizerDataType.Label);

            // Replaces the designer's five-minute refresh with the add-in's setting.
            emailMonitorSystemLog.GridRefreshIntervalMinutes = HelpDeskAddIn.Instance.SystemLogGridRefreshIntervalMinutes;
            emailMonitorSystemLog.PurgeConfirmDialogTextMetadataId = _purgeEmailMonitorSystemLogMetadataId;
        }

		/// <summary>
		/// Returns a ConfigurationPanelDescriptor that describes this panel.
		/// </summary>
		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			return new ConfigurationPanelDescriptor( HelpDeskConfigurationPanelFactory.Instance,
			                                         "EMailMonitorSettingsConfigurationPanel",
			                                         _panelTitleMetadataId,
			                                         Resources.automated_schedule_small );
		}

		protected override void PreBindPanelToData()
		{
			_eMailMonitorConfiguration = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.EmailMonitorConfiguration;
		}

		protected override void BindPanelToData()
		{
			emailMonitorBindingSource.DataSource = _eMailMonitorConfiguration;
		}

		protected override void PostBindPanelToData()
		{
			// Handlers are attached only here because they dereference _eMailMonitorConfiguration,
			// which is null until PreBindPanelToData runs.
			SetEventHandlers();
		}

		private void SetEventHandlers()
		{
			_pollingEnabledBrariVanCheckBox.CheckedChanged += EmailMonitorPanelChanged;
			_pollingIntervalBrariVanUpDown.Control.TextChanged += pollingIntervalBrariVanUpDown_TextChanged;
			processMessagesNowButton.Click += processMessagesNowButton_Click;
		}

		private void EmailMonitorPanelChanged( object sender, EventArgs e )
		{
			// Copies the check state to the configuration directly, in addition to the data
			// binding on the same property.
			_eMailMonitorConfiguration.FrequencyEnabled = _pollingEnabledBrariVanCheckBox.Checked;
			DoPanelChanged( ConfigurationPanelChangeType.Normal );
		}

		private void pollingIntervalBrariVanUpDown_TextChanged( object sender, EventArgs e )
		{
			// The next scan is set to the current time; the interval's new value is not used in
			// the calculation.
			string nextScanValue = CalculateNextScanValue();
			
			_eMailMonitorConfiguration.NextScan = nextScanValue;
			DoPanelChanged( ConfigurationPanelChangeType.Normal );
		}

		private string CalculateNextScanValue()
		{
			DateTime delphiDefaultDateTime = new DateTime( 1899, 12, 30 );
			// Gives days since 1899-12-30 as a fraction, the OLE Automation date scale; for
			// example, noon on 1900-01-01 gives 2.5. ToString formats with the current culture.
			double interval = (DateTime.Now - delphiDefaultDateTime).TotalDays;
			return interval.ToString();
		}

		public void Save()
		{
			// Does nothing unless an edit marked the panel dirty.
			if( IsDirty )
			{
				_eMailMonitorConfiguration.SaveChanges();
				// The log entry records the enabled flag and the interval as strings, read from
				// the controls rather than from the configuration.
				SystemLogHelper.Create( Context.EmailMonitor,
				                        EventType.Information,
				                        _emailMonitorSettingsChangedMetadataId,
				                        new[] {_pollingEnabledBrariVanCheckBox.Checked.ToString(), _pollingIntervalBrariVanUpDown.Value.ToString()} );
                emailMonitorSystemLog.RefreshGrid();
				DoPanelChanged( ConfigurationPanelChangeType.Saved );
			}
		}

		public void Cancel()
		{
		}

		private void processMessagesNowButton_Click( object sender, EventArgs e )
		{
			DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
            try
            {
                using (new WaitCursor())
                {
                    // Connect's result replaces dbSession, so the using block and the finally both
                    // act on the connected session.
                    using (dbSession = dbSession.Connect())
                    {
                        HelpDeskAddIn.Instance.HelpDeskModule.Service.CheckEmailRequestMessages(dbSession);
                        dbSession.SaveChanges();
                    }
                }

                // Runs only when the check and save complete without throwing, so a failure leaves
                // the grid unrefreshed.
                emailMonitorSystemLog.RefreshGrid();
            }
            finally
            {
                if (dbSession != null)
                    dbSession.Close();
            }
		}

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        #endregion

        #region Instance Data - Private

        private const int _panelTitleMetadataId = 1102;
        private const int _panelHelpContextId = 1007;

        private const int _purgeEmailMonitorSystemLogMetadataId = 5096;

        private const int _emailMonitorSettingsChangedMetadataId = 6122;

        private EmailMonitorSettingsConfiguration _eMailMonitorConfiguration;

        #endregion
	}
}
