/*
 * Holds the string keys for the solutions configuration panels; a panel and its descriptor must
 * use the same key.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SolutionsConfigurationPanelNames
    {
        /// <summary>
        /// Landing configuration panel
        /// </summary>
        public const string SolutionsLandingConfigurationPanel = "SolutionsLandingConfigurationPanel";

        public const string SolutionPrintOutputConfigurationPanel = "SolutionPrintOutputConfigurationPanel";
    }
}
