using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Starts the client as the host example does: the three modules are loaded, their commands are
        /// registered under the names that LoadCommands gives, and each module's explorer is created.
        /// </summary>
        [Fact]
        public void ClientStartsWithTheThreeModulesTheirCommandsAndExplorers()
        {
            using (var client = new ClientSession())
            {
                HelpDeskAddIn addIn = client.AddIn;
                Assert.Same(addIn.HelpDeskModule, Framework.AOM.TDE.Modules[HelpDeskModule.Key]);
                Assert.Same(addIn.SolutionsModule, Framework.AOM.TDE.Modules[SolutionsModule.Key]);
                Assert.Same(addIn.ChangeManagementModule, Framework.AOM.TDE.Modules[ChangeManagementModule.Key]);

                Assert.NotNull(addIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder]);
                Assert.NotNull(addIn.SolutionsModule.Commands[SolutionsModuleCommandName.NewSolution]);
                Assert.NotNull(addIn.ChangeManagementModule.Commands[ChangeManagementModuleCommandName.NewRequestForChangeCommand]);

                Assert.IsType<HelpDeskExplorer>(client.Window.ShowModule(addIn.HelpDeskModule));
                Assert.IsType<SolutionsExplorer>(client.Window.ShowModule(addIn.SolutionsModule));
                Assert.IsType<ChangeManagementExplorer>(client.Window.ShowModule(addIn.ChangeManagementModule));
                client.AssertNoDialogs();
            }
        }
    }
}
