using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class SolutionTests
    {
        /// <summary>
        /// New Topic asks for the topic's name and stores it; New Solution in that topic opens the solution
        /// window, and saving it stores the solution under the topic.
        /// </summary>
        [Fact]
        public void NewTopicAndNewSolutionInItAreStored()
        {
            using (var client = new ClientSession())
            {
                KnowledgeBaseType topic = NewSolutionInNewTopic(client);
                SolutionDetailWindow window = TDE.Editors.OfType<SolutionDetailWindow>().Single();
                window.Solution.Summary = "Clear the paper path";
                Assert.True(window.Save());
                client.AssertNoDialogs();

                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Equal("Printers", client.AddIn.HelpDeskModule.Service.GetKnowledgeBaseType(session, topic.Id, false).Name);
                    Solution stored = client.AddIn.HelpDeskModule.Service.GetSolution(session, window.Solution.Id);
                    Assert.Equal("Clear the paper path", stored.Summary);
                    Assert.Equal(topic.Id, stored.KnowledgeBaseType.Id);
                }
            }
        }

        /// <summary>
        /// The details typed into the solution window are stored on OK, for a new solution and when an opened
        /// one gets new details.
        /// </summary>
        [Fact]
        public void TypedSolutionDetailsAreStoredNewAndEdited()
        {
            using (var client = new ClientSession())
            {
                NewSolutionInNewTopic(client);
                SolutionDetailWindow window = TDE.Editors.OfType<SolutionDetailWindow>().Single();
                Solution solution = window.Solution;
                ClientSession.Edit<BrariVanLabeledControl>(window, "summaryTextBox", box => box.Text = "Replace the toner");
                ClientSession.Edit<BrariVanLabeledControl>(window, "detailsMemo", box => box.Text = "Open the front cover...");
                ClientSession.ClickOk(window, "dialogButtonBar1");
                client.AssertNoDialogs();
                Assert.Equal("Open the front cover...", client.AddIn.SolutionsModule.GetSolution(solution.Id).Description);

                client.AddIn.SolutionsModule.OpenSolution(solution.Id);
                window = TDE.Editors.OfType<SolutionDetailWindow>().Single();
                ClientSession.Edit<BrariVanLabeledControl>(window, "detailsMemo", box => box.Text = "Lift the green lever first.");
                ClientSession.ClickOk(window, "dialogButtonBar1");
                client.AssertNoDialogs();
                Assert.Equal("Lift the green lever first.", client.AddIn.SolutionsModule.GetSolution(solution.Id).Description);
            }
        }

        /// <summary>New Topic "Printers", then New Solution in it (its window stays open): the topic.</summary>
        private KnowledgeBaseType NewSolutionInNewTopic(ClientSession client)
        {
            SolutionsModule module = client.AddIn.SolutionsModule;
            client.Window.ShowModule(module);
            client.AnswerNext<TopicDetailDialog>(dialog =>
            {
                ClientSession.Type(dialog, "topicTextBox", "Printers");
                ClientSession.Accept(dialog);
            });
            ApplicationCommand newTopic = module.Commands[SolutionsModuleCommandName.NewTopic];
            newTopic.Execute(this);
            client.AssertNoDialogs();
            KnowledgeBaseType topic = (KnowledgeBaseType)newTopic.Result;

            module.Commands[SolutionsModuleCommandName.NewSolution].Execute(this,
                new SolutionCommandExecutionEventArgs(SolutionsModuleCommandName.NewSolution, null, topic));
            client.AssertNoDialogs();
            return topic;
        }
    }
}
