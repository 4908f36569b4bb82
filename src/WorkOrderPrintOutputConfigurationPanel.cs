/*
 * Sets up the print output configuration panel for work orders, passing the base class a panel
 * name, the help desk module's type name, the report file and a description metadata id.
 * GetDescriptor registers the panel with the help desk factory under the same name string.
 */
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Control of object /WorkOrder.
    /// </summary>
    internal class WorkOrderPrintOutputConfigurationPanel : PrintOutputBaseConfigurationPanel
    {
        private const int PanelDescriptionMetadataId = 6869;

        public WorkOrderPrintOutputConfigurationPanel() : base("WorkOrderPrintOutputConfigurationPanel", "BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModule", "HD_wo.rpt", PanelDescriptionMetadataId)
        {

        }

        public static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(HelpDeskConfigurationPanelFactory.Instance, "WorkOrderPrintOutputConfigurationPanel", 6866, PrintOutputIcon);
        }
    }
}
