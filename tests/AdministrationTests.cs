using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class AdministrationTests
    {
        /// <summary>
        /// The console lists the help desk panels that the add-in registered, and each one opens when chosen.
        /// </summary>
        [Fact]
        public void ConsoleOpensEveryRegisteredHelpDeskPanel()
        {
            using (var client = new ClientSession())
            {
                AdministrationConsoleShell console = client.Window.OpenAdministrationConsole();
                try
                {
                    var names = new List<string>();
                    CollectPanelNames(console.Nodes, names);
                    Assert.Contains(HelpDeskConfigurationPanelNames.PriorityBaseDataPanel, names);
                    Assert.Contains(SolutionsConfigurationPanelNames.SolutionsLandingConfigurationPanel, names);
                    Assert.Contains(ChangeManagementConfigurationPanelNames.ChangeManagementPoliciesBaseDataPanel, names);
                    foreach (string name in names)
                    {
                        Assert.True(console.ShowPanel(name), name);
                        Assert.NotNull(console.ActiveConfigurationPanel);
                    }
                    client.AssertNoDialogs();
                }
                finally
                {
                    console.Dispose();
                }
            }
        }

        private static void CollectPanelNames(TreeNodeCollection nodes, List<string> names)
        {
            foreach (TreeNode node in nodes)
            {
                names.Add(((ConfigurationPanelDescriptor)node.Tag).PanelName);
                CollectPanelNames(node.Nodes, names);
            }
        }
    }
}
