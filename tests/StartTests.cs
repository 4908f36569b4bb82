using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.Shell;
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
            var shown = new System.Collections.Generic.List<string>();
            TDE.ErrorDialogShowing += (sender, e) => { shown.Add(e.Message); e.Handled = true; };
            TDE.MessageDialogShowing += (sender, e) => { shown.Add(e.Message); e.Result = System.Windows.Forms.DialogResult.OK; };
            TDE.SignIn(ClientUser.CreateDefaultAdministrator());
            MainWindow window = ClientShell.Start(new HelpDeskAddIn());
            try
            {
                HelpDeskAddIn addIn = HelpDeskAddIn.Instance;
                Assert.Same(addIn.HelpDeskModule, TDE.Modules[HelpDeskModule.Key]);
                Assert.Same(addIn.SolutionsModule, TDE.Modules[SolutionsModule.Key]);
                Assert.Same(addIn.ChangeManagementModule, TDE.Modules[ChangeManagementModule.Key]);

                Assert.NotNull(addIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder]);
                Assert.NotNull(addIn.SolutionsModule.Commands[SolutionsModuleCommandName.NewSolution]);
                Assert.NotNull(addIn.ChangeManagementModule.Commands[ChangeManagementModuleCommandName.NewRequestForChangeCommand]);

                Assert.IsType<HelpDeskExplorer>(window.ShowModule(addIn.HelpDeskModule));
                Assert.IsType<SolutionsExplorer>(window.ShowModule(addIn.SolutionsModule));
                Assert.IsType<ChangeManagementExplorer>(window.ShowModule(addIn.ChangeManagementModule));
                Assert.Empty(shown);
            }
            finally
            {
                window.Dispose();
                TDE.Exit();
            }
        }
    }
}
