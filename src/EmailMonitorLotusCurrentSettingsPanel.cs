using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// A panel used to display the current Lotus Email settings for the System Admin.
    /// This panel is really just a viewer, not an editor.
    /// </summary>
    public partial class EmailMonitorLotusCurrentSettingsPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Creates a new EmailMonitorLotusCurrentSettingsPanel instance.
        /// </summary>
        public EmailMonitorLotusCurrentSettingsPanel()
        {
            InitializeComponent();
        }

        #region IConfigurationPanel Implementation

        /// <summary>
        /// Only needed to match the interface, this panel doesn't do any saving.
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// Only needed to match the interface, this panel doesn't do any canceling.
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// The interface name is taken from the control name set by the designer, so renaming the
        /// control changes it.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #endregion

        /// <summary>
        /// Reads the saved server and user name from the global configuration manager, replacing
        /// the designer placeholders; it must be called again after a save to show new values.
        /// </summary>
        internal void RefreshSettings()
        {
            serverValueLabel.Text = BrariVan.Business.Administration.Administration.ConfigurationManager.LotusEmailConfiguration.LotusServer;
            userNameValueLabel.Text = BrariVan.Business.Administration.Administration.ConfigurationManager.LotusEmailConfiguration.LotusUserName;
        }
    }
}
