/*
 * Declares the configuration panel for solution print output: the constructor hands the base class
 * a panel name, a module name, a report file and a description id, and GetDescriptor registers the
 * panel with the solutions panel factory under that same name.
 */
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SolutionPrintOutputConfigurationPanel : PrintOutputBaseConfigurationPanel
    {
        private const int PanelDescriptionMetadataId = 6885;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SolutionPrintOutputConfigurationPanel()
            : base(SolutionsConfigurationPanelNames.SolutionPrintOutputConfigurationPanel,
            "BrariVan.Application.TechnicianClient.AddIn.HelpDesk.SolutionsModule",
            "SOL_solution.rpt", 
            SolutionPrintOutputConfigurationPanel.PanelDescriptionMetadataId)
        {
        }

        /// <summary>
        /// Static, so a descriptor can be built without creating the panel; the name constant must
        /// match the constructor's for the factory to map the descriptor back to this panel.
        /// </summary>
        public static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(SolutionsConfigurationPanelFactory.Instance,
                SolutionsConfigurationPanelNames.SolutionPrintOutputConfigurationPanel, 
                6866,
                PrintOutputIcon);
        }
    }
}
