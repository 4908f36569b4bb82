using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    /// <summary>
    /// The preview panes show the selected record's data, and each Print writes the chosen records' data under
    /// the report that the print output panel set.
    /// </summary>
    public class PreviewAndPrintTests
    {
        /// <summary>
        /// Selecting a request for change in the browse grid previews its summary, status, policy, reviewer and
        /// the reviewer's note; Print Request for Change writes its data.
        /// </summary>
        [Fact]
        public void RequestForChangeIsPreviewedAndPrinted()
        {
            using (var client = new ClientSession())
            {
                StoreRequestForChange("Replace the core switch", "Network changes", "Dana Reviewer", "Needs a weekend window");
                var explorer = (ChangeManagementExplorer)client.Window.ShowModule(client.AddIn.ChangeManagementModule);
                string html = ((ChangeManagementBrowsePanel)explorer.BrowseControl).RFCGrid.HtmlRenderer.RawHtml;
                foreach (string shown in new[] { "Replace the core switch", "Active", "Network changes", "Dana Reviewer", "Needs a weekend window" })
                {
                    Assert.Contains(shown, html);
                }

                string report = Print(() => explorer.ExplorerCommands[ChangeManagementModuleCommandName.PrintRequestForChangeCommand].Execute(this));
                Assert.Contains("Network changes", report);
                client.AssertNoDialogs();
            }
        }

        /// <summary>
        /// The search window (Tools > Search of the solutions explorer) previews the found solution's summary
        /// and details.
        /// </summary>
        [Fact]
        public void SearchWindowPreviewsTheFoundSolution()
        {
            using (var client = new ClientSession())
            {
                var explorer = SaveNewSolution(client, "Clear the paper path", "Open tray 2 and pull the sheet out");
                ((MainMenuBar)explorer.CommandBars[CommandBarName.MenuBar])["Tools"]["Tools.Search"].PerformClick();
                ModuleSearchDialog search = System.Windows.Forms.Application.OpenForms.OfType<ModuleSearchDialog>().Single();
                try
                {
                    ClientSession.Type(search, "searchTextBox", "paper");
                    ((Button)search.Controls.Find("searchButton", true).Single()).PerformClick();
                    string html = ((BrariVanGrid)search.Controls.Find("resultGrid", true).Single()).HtmlRenderer.RawHtml;
                    Assert.Contains("Clear the paper path", html);
                    Assert.Contains("Open tray 2 and pull the sheet out", html);
                }
                finally
                {
                    search.Close();
                }
                client.AssertNoDialogs();
            }
        }

        /// <summary>
        /// Print Work Order with both incidents of the browse grid selected writes both; Print Work Order Types
        /// (no ids given) writes every type.
        /// </summary>
        [Fact]
        public void PrintWorkOrderAndPrintWorkOrderTypesWriteTheirRecords()
        {
            using (var client = new ClientSession())
            {
                foreach (string type in new[] { "Facilities", "Telephony" })
                {
                    client.AnswerNext<WorkOrderTypeDialog>(dialog =>
                    {
                        ClientSession.Type(dialog, "workOrderTypeTextBox", type);
                        ClientSession.Accept(dialog);
                    });
                    client.AddIn.HelpDeskModule.Commands["NewWorkOrderType"].Execute(this);
                }
                string types = Print(() => client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.PrintWorkOrderTypes].Execute(this));
                Assert.Contains("Facilities", types);
                Assert.Contains("Telephony", types);

                // Stored as the help desk service stores them: a work order window, once opened, takes over the
                // explorer's commands and does not close.
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    client.AddIn.HelpDeskModule.Service.PersistWorkOrder(session, new Incident { Summary = "Door badge reader dead" });
                    client.AddIn.HelpDeskModule.Service.PersistWorkOrder(session, new Incident { Summary = "Desk phone no dial tone" });
                }
                var explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                explorer.BrowseControl.Controls.Find("gridControl", true).Single().Controls.OfType<DataGridView>().Single().SelectAll();
                string workOrders = Print(() => explorer.ExplorerCommands[HelpDeskAddInCommandName.PrintWorkOrder].Execute(this));
                Assert.Contains("Door badge reader dead", workOrders);
                Assert.Contains("Desk phone no dial tone", workOrders);
                client.AssertNoDialogs();
            }
        }

        /// <summary>
        /// Print Solution prints with the report that the solutions' print output panel saved in the console.
        /// </summary>
        [Fact]
        public void PrintSolutionUsesTheReportThatThePrintOutputPanelSaved()
        {
            using (var client = new ClientSession())
            {
                var explorer = SaveNewSolution(client, "Reseat the toner", "Pull the cartridge and push it back");
                AdministrationConsoleShell console = client.Window.OpenAdministrationConsole();
                try
                {
                    Assert.True(console.ShowPanel(SolutionsConfigurationPanelNames.SolutionPrintOutputConfigurationPanel));
                    ClientSession.Type((Control)console.ActiveConfigurationPanel, "reportFileTextBox", "SOL_solution_detail.rpt");
                    console.SaveActivePanel();
                    string report = Print(() => explorer.ExplorerCommands["PrintSolution"].Execute(this));
                    Assert.Contains("SOL_solution_detail.rpt", report);
                    Assert.Contains("Pull the cartridge and push it back", report);
                }
                finally
                {
                    // The client's configuration lasts as long as the process: later tests get the default back.
                    ClientSession.Type((Control)console.ActiveConfigurationPanel, "reportFileTextBox", "SOL_solution.rpt");
                    console.SaveActivePanel();
                    console.Dispose();
                }
                client.AssertNoDialogs();
            }
        }

        /// <summary>
        /// A change management policy with the user as its reviewer, and an incident saved under it: the help
        /// desk service raises the incident's request for change, as it does for a work order that a policy
        /// covers; the reviewer then answers with a note. (The add-in's screens make no policy: its matching criteria need licence items, which the
        /// licence server refuses. Users come from the client's administration, which has no screen here.)
        /// </summary>
        private static void StoreRequestForChange(string summary, string policyName, string reviewer, string note)
        {
            DataStore.Current.Put("User", 1, new User { FullName = reviewer });
            ChangeManagement changeManagement = ChangeManagementFactory.GetInstance(TDE.Credentials);
            ChangeManagementPolicy policy = changeManagement.BuildChangeManagementPolicy();
            policy.Name = policyName;
            policy.Reviewers.Add(new ChangeReviewer(reviewer, 1));
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                changeManagement.PersistChangeManagementPolicy(session, policy);
                var incident = new Incident { Summary = summary };
                HelpDeskFactory.GetInstance(TDE.Credentials).PersistWorkOrder(session, incident, policy);
                changeManagement.RespondToInformationRequest(session, changeManagement.GetRequestForChange(session, incident).Decisions[0].Id, reviewer, note);
            }
        }

        /// <summary>
        /// New Topic and New Solution in it, saved with the summary and details given; the solution is then
        /// focused in the solutions explorer's tree.
        /// </summary>
        private SolutionsExplorer SaveNewSolution(ClientSession client, string summary, string detail)
        {
            SolutionsModule module = client.AddIn.SolutionsModule;
            var explorer = (SolutionsExplorer)client.Window.ShowModule(module);
            client.AnswerNext<TopicDetailDialog>(dialog =>
            {
                ClientSession.Type(dialog, "topicTextBox", "Printers");
                ClientSession.Accept(dialog);
            });
            ApplicationCommand newTopic = module.Commands[SolutionsModuleCommandName.NewTopic];
            newTopic.Execute(this);
            module.Commands[SolutionsModuleCommandName.NewSolution].Execute(this,
                new SolutionCommandExecutionEventArgs(SolutionsModuleCommandName.NewSolution, null, (KnowledgeBaseType)newTopic.Result));
            SolutionDetailWindow window = TDE.Editors.OfType<SolutionDetailWindow>().Single();
            window.Solution.Summary = summary;
            window.Solution.Description = detail;
            Assert.True(window.Save());
            window.Close();
            explorer = (SolutionsExplorer)client.Window.ShowModule(module);
            var tree = explorer.SolutionsBrowsePanel.SolutionsTree;
            tree.FocusedNode = SolutionTests.NodeNamed(tree, summary);
            return explorer;
        }

        /// <summary>Runs a print into a new output folder and returns the text of the one report written.</summary>
        private static string Print(Action print)
        {
            ReportingModule reporting = AdministrationAddIn.Instance.ReportingModule;
            reporting.OutputFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                print();
                return File.ReadAllText(Directory.GetFiles(reporting.OutputFolder).Single());
            }
            finally
            {
                if (Directory.Exists(reporting.OutputFolder))
                {
                    Directory.Delete(reporting.OutputFolder, true);
                }
            }
        }
    }
}
