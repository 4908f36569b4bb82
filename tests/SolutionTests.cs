using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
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
        /// New Topic with the root chosen as its parent after its name was typed, while a solution is filed
        /// under another topic, puts the topic under the root of the tree with the name typed.
        /// </summary>
        [Fact]
        public void NewTopicUnderTheRootAfterASolutionInAnotherTopic()
        {
            using (var client = new ClientSession())
            {
                SolutionsModule module = client.AddIn.SolutionsModule;
                SolutionsExplorer explorer = (SolutionsExplorer)client.Window.ShowModule(module);
                KnowledgeBaseType a = NewTopic(client, explorer, "A", false);
                NewSolution(client, module, a, "Restart the spooler");
                KnowledgeBaseType b = NewTopic(client, explorer, "B", true);
                client.AssertNoDialogs();

                TreeList tree = explorer.SolutionsBrowsePanel.SolutionsTree;
                Assert.Same(tree.Nodes.FirstNode, NodeNamed(tree, "B").ParentNode);
                Assert.Equal("A", NodeNamed(tree, "Restart the spooler").ParentNode.GetDisplayText(0));
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetKnowledgeBaseType(session, b.Id, false).Parent);
                }
            }
        }

        /// <summary>
        /// Open Topic with a new name renames the topic's node; Delete Topic removes the topic's branch
        /// (its subtopic and their solution) from the tree and the store.
        /// </summary>
        [Fact]
        public void TreeFollowsTopicRenameAndDelete()
        {
            using (var client = new ClientSession())
            {
                SolutionsModule module = client.AddIn.SolutionsModule;
                SolutionsExplorer explorer = (SolutionsExplorer)client.Window.ShowModule(module);
                TreeList tree = explorer.SolutionsBrowsePanel.SolutionsTree;
                NewTopic(client, explorer, "Printers", false);
                tree.FocusedNode = tree.Nodes.FirstNode;
                KnowledgeBaseType network = NewTopic(client, explorer, "Network", false);
                tree.FocusedNode = NodeNamed(tree, "Network");
                int solution = NewSolution(client, module, NewTopic(client, explorer, "Wireless", false), "Reset the access point");

                RenameTopic(client, explorer, "Printers", "Printers and Scanners");
                NodeNamed(tree, "Printers and Scanners");

                tree.FocusedNode = NodeNamed(tree, "Network");
                explorer.ExplorerCommands["DeleteTopic"].Execute(null);
                Assert.Single(client.Dialogs);
                Assert.Equal(new[] { "Root", "Printers and Scanners" }, AllNodes(tree.Nodes).Select(n => n.GetDisplayText(0)));
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetKnowledgeBaseType(session, network.Id, false));
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetSolution(session, solution));
                }
            }
        }

        /// <summary>
        /// A subtopic dragged onto the root node moves to the root, in the tree and the store; a topic that is
        /// already at the root, dragged onto the root node, stays there.
        /// </summary>
        [Fact]
        public void TopicsDraggedOntoTheRootStandAtTheRoot()
        {
            using (var client = new ClientSession())
            {
                SolutionsExplorer explorer = (SolutionsExplorer)client.Window.ShowModule(client.AddIn.SolutionsModule);
                TreeList tree = explorer.SolutionsBrowsePanel.SolutionsTree;
                tree.FocusedNode = tree.Nodes.FirstNode;
                NewTopic(client, explorer, "Network", false);
                tree.FocusedNode = NodeNamed(tree, "Network");
                KnowledgeBaseType wireless = NewTopic(client, explorer, "Wireless", false);

                DropOnTheRoot(tree, "Wireless");
                DropOnTheRoot(tree, "Network");
                client.AssertNoDialogs();
                Assert.Same(tree.Nodes.FirstNode, NodeNamed(tree, "Wireless").ParentNode);
                Assert.Same(tree.Nodes.FirstNode, NodeNamed(tree, "Network").ParentNode);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetKnowledgeBaseType(session, wireless.Id, false).Parent);
                }
            }
        }

        /// <summary>Drops the node that shows the text on the tree's root node, as a mouse drag does.</summary>
        private static void DropOnTheRoot(TreeList tree, string text)
        {
            TreeView view = tree.Controls.OfType<TreeView>().Single();
            Point at = view.PointToScreen(new Point(view.Nodes[0].Bounds.Left + 1, view.Nodes[0].Bounds.Top + 1));
            var drop = new DragEventArgs(new DataObject(NodeNamed(tree, text)), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { drop });
        }

        /// <summary>
        /// Open Solution with a new summary, saved, renames the solution's node; Delete Solution removes
        /// the node and the solution.
        /// </summary>
        [Fact]
        public void TreeFollowsSolutionEditAndDelete()
        {
            using (var client = new ClientSession())
            {
                SolutionsExplorer explorer = ShowPaperJamInPrinters(client);
                TreeList tree = explorer.SolutionsBrowsePanel.SolutionsTree;
                int solution = ((SolutionInfo)tree.FocusedNode.Tag).Id;
                explorer.ExplorerCommands["Edit"].Execute(null);
                SolutionDetailWindow window = TDE.Editors.OfType<SolutionDetailWindow>().Single();
                window.Solution.Summary = "Clear a paper jam";
                Assert.True(window.Save());
                window.Close();
                client.AssertNoDialogs();
                tree.FocusedNode = NodeNamed(tree, "Clear a paper jam");

                explorer.ExplorerCommands["Delete"].Execute(null);
                Assert.Single(client.Dialogs);
                Assert.DoesNotContain(AllNodes(tree.Nodes), n => n.Tag is SolutionInfo);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetSolution(session, solution));
                }
            }
        }

        /// <summary>
        /// A renamed topic shows with its new name in the topic path of its solution's window (opened after
        /// the rename, and open during the next one) and in the Topic column of the solution search's results.
        /// </summary>
        [Fact]
        public void SolutionsShowTheirTopicsNewName()
        {
            using (var client = new ClientSession())
            {
                SolutionsExplorer explorer = ShowPaperJamInPrinters(client);
                TreeList tree = explorer.SolutionsBrowsePanel.SolutionsTree;
                RenameTopic(client, explorer, "Printers", "Printers and Scanners");

                tree.FocusedNode = NodeNamed(tree, "Paper jam");
                explorer.ExplorerCommands["Edit"].Execute(null);
                Assert.Equal("Printers and Scanners", TopicPathOfOpenSolution());
                RenameTopic(client, explorer, "Printers and Scanners", "Printing");
                Assert.Equal("Printing", TopicPathOfOpenSolution());

                ApplicationCommand search = explorer.ExplorerCommands["SearchSolutions"];
                search.Data = "paper";
                search.Execute(null);
                client.AssertNoDialogs();
                Assert.Equal("Printing", ((System.Data.DataSet)search.Result).Tables[0].Rows.Cast<System.Data.DataRow>().Single()["Topic"]);
            }
        }

        /// <summary>
        /// Show Solution Preview with no grid to show the preview in fails, and reports it with the
        /// solutions module's preview error code.
        /// </summary>
        [Fact]
        public void SolutionPreviewReportsItsFailureWithTheSolutionsErrorCode()
        {
            using (var client = new ClientSession())
            {
                SolutionsExplorer explorer = ShowPaperJamInPrinters(client);
                BrariVan.Framework.ErrorHandling.ErrorCode reported = null;
                EventHandler<ErrorDialogEventArgs> record = (sender, e) => reported = e.ErrorCode;
                TDE.ErrorDialogShowing += record;
                try
                {
                    ApplicationCommand preview = client.AddIn.SolutionsModule.Commands[SolutionsModuleCommandName.ShowSolutionPreview];
                    preview.ApplicationWindow = explorer;
                    preview.Execute(null);
                }
                finally
                {
                    TDE.ErrorDialogShowing -= record;
                }
                Assert.Single(client.Dialogs);
                Assert.Same(SolutionsModuleErrorCode.ShowSolutionPreview, reported);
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
        private static KnowledgeBaseType NewSolutionInNewTopic(ClientSession client)
        {
            SolutionsModule module = client.AddIn.SolutionsModule;
            KnowledgeBaseType topic = NewTopic(client, (SolutionsExplorer)client.Window.ShowModule(module), "Printers", false);
            module.Commands[SolutionsModuleCommandName.NewSolution].Execute(null,
                new SolutionCommandExecutionEventArgs(SolutionsModuleCommandName.NewSolution, null, topic));
            client.AssertNoDialogs();
            return topic;
        }

        private static string TopicPathOfOpenSolution()
        {
            return TDE.Editors.OfType<SolutionDetailWindow>().Single().Controls.Find("parentTopicTextBox", true).Single().Text;
        }

        /// <summary>
        /// New Topic with the name typed in its dialog; the parent is the topic chosen in the explorer,
        /// or the root, browsed for after the name was typed, where chooseRoot says so.
        /// </summary>
        private static KnowledgeBaseType NewTopic(ClientSession client, SolutionsExplorer explorer, string name, bool chooseRoot)
        {
            client.AnswerNext<TopicDetailDialog>(dialog =>
            {
                ClientSession.Type(dialog, "topicTextBox", name);
                if (chooseRoot)
                {
                    client.AnswerNext<SelectParentTopicDialog>(parents =>
                    {
                        TreeList topics = (TreeList)parents.Controls.Find("topicTree", true).Single();
                        topics.FocusedNode = topics.Nodes.FirstNode;
                        ((Button)parents.Controls.Find("okButton", true).Single()).PerformClick();
                    });
                    ((Button)dialog.Controls.Find("selectParentButton", true).Single()).PerformClick();
                }
                ClientSession.Accept(dialog);
            });
            ApplicationCommand newTopic = explorer.ExplorerCommands[SolutionsModuleCommandName.NewTopic];
            newTopic.Execute(null);
            return (KnowledgeBaseType)newTopic.Result;
        }

        /// <summary>The solutions explorer, shown, with the topic "Printers" holding the solution "Paper jam", which is chosen.</summary>
        private static SolutionsExplorer ShowPaperJamInPrinters(ClientSession client)
        {
            SolutionsExplorer explorer = (SolutionsExplorer)client.Window.ShowModule(client.AddIn.SolutionsModule);
            NewSolution(client, client.AddIn.SolutionsModule, NewTopic(client, explorer, "Printers", false), "Paper jam");
            TreeList tree = explorer.SolutionsBrowsePanel.SolutionsTree;
            tree.FocusedNode = NodeNamed(tree, "Paper jam");
            return explorer;
        }

        /// <summary>Open Topic on the topic's node, with the new name typed in its dialog.</summary>
        private static void RenameTopic(ClientSession client, SolutionsExplorer explorer, string name, string newName)
        {
            TreeList tree = explorer.SolutionsBrowsePanel.SolutionsTree;
            tree.FocusedNode = NodeNamed(tree, name);
            client.AnswerNext<TopicDetailDialog>(dialog =>
            {
                ClientSession.Type(dialog, "topicTextBox", newName);
                ClientSession.Accept(dialog);
            });
            explorer.ExplorerCommands["OpenTopic"].Execute(null);
            client.AssertNoDialogs();
        }

        /// <summary>New Solution in the topic, with the summary given, saved and closed.</summary>
        private static int NewSolution(ClientSession client, SolutionsModule module, KnowledgeBaseType topic, string summary)
        {
            module.Commands[SolutionsModuleCommandName.NewSolution].Execute(null,
                new SolutionCommandExecutionEventArgs(SolutionsModuleCommandName.NewSolution, null, topic));
            SolutionDetailWindow window = TDE.Editors.OfType<SolutionDetailWindow>().Single();
            window.Solution.Summary = summary;
            Assert.True(window.Save());
            int id = window.Solution.Id;
            window.Close();
            return id;
        }

        /// <summary>The tree's node that shows the text.</summary>
        internal static TreeListNode NodeNamed(TreeList tree, string text)
        {
            return AllNodes(tree.Nodes).Single(n => n.GetDisplayText(0) == text);
        }

        private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            return nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));
        }
    }
}
