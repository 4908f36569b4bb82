using System;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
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
    /// The preview panes show the selected record's data.
    /// </summary>
    public class PreviewAndPrintTests
    {
        /// <summary>
        /// Selecting a request for change in the browse grid previews its summary, status, policy, reviewer and
        /// the reviewer's note.
        /// </summary>
        [Fact]
        public void SelectedRequestForChangeIsPreviewed()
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
            tree.FocusedNode = tree.Nodes.Cast<TreeListNode>().SelectMany(n => n.Nodes.Cast<TreeListNode>().Concat(new[] { n }))
                .Single(n => n.Tag is SolutionInfo);
            return explorer;
        }
    }
}
