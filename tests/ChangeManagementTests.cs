using System;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class ChangeManagementTests
    {
        /// <summary>
        /// The RFC grid's New Request for Change is enabled with no RFC selected and first asks for the
        /// change management policy; cancelling that (Esc, the dialog's cancel button) opens no window.
        /// </summary>
        [Fact]
        public void NewRequestForChangeFromTheGridMenuAsksForItsPolicyFirst()
        {
            using (var client = new ClientSession())
            {
                var explorer = (ChangeManagementExplorer)client.Window.ShowModule(client.AddIn.ChangeManagementModule);
                ToolStripItem newItem = ((Control)explorer.BrowseGrid).ContextMenuStrip.Items["newRFCToolStripMenuItem"];
                Assert.True(newItem.Enabled);
                bool asked = false;
                client.AnswerNext<ChangeManagementPolicySelectionDialog>(dialog =>
                {
                    asked = true;
                    dialog.CancelButton.PerformClick();
                });
                newItem.PerformClick();
                client.AssertNoDialogs();
                Assert.True(asked);
                Assert.Empty(TDE.Editors);
            }
        }

        /// <summary>
        /// New Request for Change from the change management explorer, with the stored policy chosen and a summary
        /// typed, accepted (Enter: the dialog's accept button): the work order window saves and closes without a
        /// dialog, and the request is listed in the explorer's grid.
        /// </summary>
        [Fact]
        public void NewRequestForChangeIsSavedAndListed()
        {
            using (var client = new ClientSession())
            {
                StorePolicy("Servers", ForHighPriority, StoreUsers("Carol Approver"));
                var explorer = (ChangeManagementExplorer)client.Window.ShowModule(client.AddIn.ChangeManagementModule);
                client.AnswerNext<ChangeManagementPolicySelectionDialog>(dialog =>
                {
                    ((BrariVanLabeledLookUpEdit)dialog.Controls.Find("policyLookUpEdit", true).Single()).LookUpEdit.ItemIndex = 0;
                    ClientSession.Type(dialog, "summaryAYTTextBox", "Upgrade the mail server");
                    ClientSession.Accept(dialog);
                });
                client.AddIn.ChangeManagementModule.Commands[ChangeManagementModuleCommandName.NewRequestForChangeCommand].Execute(this);
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                Assert.True(window.Save());
                window.Close();
                client.AssertNoDialogs();
                Assert.Empty(TDE.Editors);
                explorer = (ChangeManagementExplorer)client.Window.ShowModule(client.AddIn.ChangeManagementModule);
                Assert.Contains("Upgrade the mail server", ((ChangeManagementBrowsePanel)explorer.BrowseControl).RFCGrid.HtmlRenderer.RawHtml);
            }
        }

        /// <summary>
        /// A stored policy, opened from the console's policies panel: its reviewer box offers the users whose names
        /// hold the typed text, leaving out those already added; the chosen user becomes a reviewer, and OK
        /// closes the dialog and stores the renamed policy with its reviewers.
        /// </summary>
        [Fact]
        public void OpenedPolicyStoresTheReviewerAddedThroughTheReviewerBox()
        {
            using (var client = new ClientSession())
            {
                StoreUsers("Alice Reviewer", "Bob Reviewer");
                int id = StorePolicy("Servers", ForHighPriority, StoreUsers("Carol Approver"));
                AdministrationConsoleShell console = client.Window.OpenAdministrationConsole();
                try
                {
                    Assert.True(console.ShowPanel(ChangeManagementConfigurationPanelNames.ChangeManagementPoliciesBaseDataPanel));
                    string[] offered = null;
                    string[] offeredAfterAdding = null;
                    client.AnswerNext<ChangeManagementPolicyDialog>(dialog =>
                    {
                        ClientSession.Type(dialog, "policyNameLabeledTextBox", "Mail servers");
                        Control box = dialog.Controls.Find("userSearchLookUpEdit", true).Single();
                        box.Text = "Rev";
                        offered = Offered(box);
                        box.Text = "Alice Reviewer";
                        ((Button)dialog.Controls.Find("addReviewerButton", true).Single()).PerformClick();
                        box.Text = "Rev";
                        offeredAfterAdding = Offered(box);
                        ClientSession.Accept(dialog);
                    });
                    ((BaseDataConfigurationPanel)console.ActiveConfigurationPanel).OpenSelected();
                    Assert.Equal(new[] { "Alice Reviewer", "Bob Reviewer" }, offered);
                    Assert.Equal(new[] { "Bob Reviewer" }, offeredAfterAdding);
                    // Opening warns that the web component is not installed.
                    Assert.Equal(new[] { "[Label 6292]" }, client.Dialogs);
                    using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                    {
                        ChangeManagementPolicy stored = ChangeManagementFactory.GetInstance(TDE.Credentials).GetChangeManagementPolicy(session, id);
                        Assert.Equal("Mail servers", stored.Name);
                        Assert.Equal(new[] { "Carol Approver", "Alice Reviewer" }, stored.Reviewers.Select(r => r.User.FullName));
                    }
                }
                finally
                {
                    console.Dispose();
                }
            }
        }

        /// <summary>The names that the lookup box offers in its list.</summary>
        private static string[] Offered(Control box)
        {
            return box.Controls.Find("lookUpEdit", true).Single().Controls.OfType<ComboBox>().Single().Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// A stored policy whose matching criterion is a requestor, made inactive on the server, opens from the
        /// console with its reviewers; with one reviewer removed and a new name, OK stores the name, the requestor
        /// and the remaining reviewer.
        /// </summary>
        [Fact]
        public void PolicyMatchingARequestorOpensAndStoresItsChanges()
        {
            using (var client = new ClientSession())
            {
                User[] users = StoreUsers("Alice Reviewer", "Bob Approver");
                int id = StorePolicy("Server changes", policy =>
                {
                    policy.User = new UserInfo(users[0].FullName) { Id = users[0].Id };
                    policy.IsActive = false;
                }, users);
                AdministrationConsoleShell console = client.Window.OpenAdministrationConsole();
                try
                {
                    Assert.True(console.ShowPanel(ChangeManagementConfigurationPanelNames.ChangeManagementPoliciesBaseDataPanel));
                    int reviewersShown = 0;
                    client.AnswerNext<ChangeManagementPolicyDialog>(dialog =>
                    {
                        ListBox reviewers = (ListBox)dialog.Controls.Find("userListBox", true).Single();
                        reviewersShown = reviewers.Items.Count;
                        reviewers.SelectedIndex = 1;
                        ((Button)dialog.Controls.Find("deleteButton", true).Single()).PerformClick();
                        ClientSession.Type(dialog, "policyNameLabeledTextBox", "Server and storage changes");
                        ClientSession.Accept(dialog);
                    });
                    ((BaseDataConfigurationPanel)console.ActiveConfigurationPanel).OpenSelected();
                    Assert.Equal(2, reviewersShown);
                    // Opening warns that the web component is not installed.
                    Assert.Equal(new[] { "[Label 6292]" }, client.Dialogs);
                    using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                    {
                        ChangeManagementPolicy stored = ChangeManagementFactory.GetInstance(TDE.Credentials).GetChangeManagementPolicy(session, id);
                        Assert.Equal("Server and storage changes", stored.Name);
                        Assert.Equal("Alice Reviewer", stored.User.FullName);
                        Assert.Equal(new[] { "Alice Reviewer" }, stored.Reviewers.Select(r => r.User.FullName));
                    }
                }
                finally
                {
                    console.Dispose();
                }
            }
        }

        /// <summary>Stores users as the administration's service keeps them (no screen of this add-in makes users).</summary>
        private static User[] StoreUsers(params string[] fullNames)
        {
            DataStore store = DataStore.Current;
            return fullNames.Select(fullName =>
            {
                int id = store.NextId("User");
                var user = new User { Id = id, FullName = fullName };
                store.Put("User", id, user);
                return user;
            }).ToArray();
        }

        /// <summary>A policy's matching criterion: high priority work orders.</summary>
        private static void ForHighPriority(ChangeManagementPolicy policy)
        {
            int priorityId = DataStore.Current.NextId("Priority");
            var priority = new PriorityInfo { Id = priorityId, Name = "High" };
            DataStore.Current.Put("Priority", priorityId, priority);
            policy.Priority = priority;
        }

        /// <summary>
        /// Stores a policy, enabled unless the criterion says otherwise, with its matching criterion and reviewers, as
        /// the server holds one made elsewhere (the add-in's dialog saves no new policy: its matching criteria need
        /// licence items, which the licence server refuses): its id.
        /// </summary>
        private static int StorePolicy(string name, Action<ChangeManagementPolicy> criterion, params User[] reviewers)
        {
            ChangeManagement changeManagement = ChangeManagementFactory.GetInstance(TDE.Credentials);
            ChangeManagementPolicy policy = changeManagement.BuildChangeManagementPolicy();
            policy.Name = name;
            criterion(policy);
            for (int i = 0; i < reviewers.Length; i++)
            {
                policy.Reviewers.Add(new ChangeReviewer(reviewers[i].FullName, i + 1) { User = reviewers[i] });
            }
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                changeManagement.PersistChangeManagementPolicy(session, policy);
            }
            return policy.Id;
        }
    }
}
