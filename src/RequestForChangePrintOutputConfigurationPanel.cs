/*
 * Configures the print output panel for requests for change. It hands its base the panel name, a
 * scope string, the CM_RFC.rpt report file and a description label id.
 */
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class RequestForChangePrintOutputConfigurationPanel : PrintOutputBaseConfigurationPanel
    {
        private const int PanelDescriptionMetadataId = 6884;

        public RequestForChangePrintOutputConfigurationPanel()
            : base("RequestForChangePrintOutputConfigurationPanel", "BrariVan.Application.TechnicianClient.AddIn.HelpDesk.ChangeManagement", "CM_RFC.rpt", PanelDescriptionMetadataId)
        {
        }

        /// <summary>
        /// Registers the panel with the change management factory under the same name the
        /// constructor passes to its base.
        /// </summary>
        public static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(ChangeManagementConfigurationPanelFactory.Instance, "RequestForChangePrintOutputConfigurationPanel",
                6866, PrintOutputIcon);
        }
    }
}
