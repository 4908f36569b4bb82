using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class ChangeManagementTests
    {
        /// <summary>
        /// The RFC grid's New Request for Change is enabled with no RFC selected and first asks for the
        /// change management policy; cancelling that (Esc, the dialog's cancel button) opens no window. (No policy can be stored here: the
        /// policy dialog requires a matching criterion, and the refusing licence hides every criterion row.)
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
        /// The policy dialog (New in the console's policies panel) offers in its reviewer box the users whose
        /// names hold the typed text, leaving out those already added; the chosen user becomes a reviewer.
        /// </summary>
        [Fact]
        public void ReviewerBoxOffersTheUsersTypedAndAddsTheChosenOne()
        {
            using (var client = new ClientSession())
            {
                StoreUsers("Alice Reviewer", "Bob Reviewer", "Carol Approver");
                AdministrationConsoleShell console = client.Window.OpenAdministrationConsole();
                try
                {
                    Assert.True(console.ShowPanel(ChangeManagementConfigurationPanelNames.ChangeManagementPoliciesBaseDataPanel));
                    string[] offered = null;
                    string[] offeredAfterAdding = null;
                    string[] reviewers = null;
                    client.AnswerNext<ChangeManagementPolicyDialog>(dialog =>
                    {
                        Control box = dialog.Controls.Find("userSearchLookUpEdit", true).Single();
                        box.Text = "Rev";
                        offered = Offered(box);
                        box.Text = "Alice Reviewer";
                        ((Button)dialog.Controls.Find("addReviewerButton", true).Single()).PerformClick();
                        box.Text = "Rev";
                        offeredAfterAdding = Offered(box);
                        reviewers = dialog.Policy.Reviewers.Select(r => r.User.FullName).ToArray();
                        dialog.Close();
                    });
                    ((BaseDataConfigurationPanel)console.ActiveConfigurationPanel).CreateNew();
                    Assert.Equal(new[] { "Alice Reviewer", "Bob Reviewer" }, offered);
                    Assert.Equal(new[] { "Bob Reviewer" }, offeredAfterAdding);
                    Assert.Equal(new[] { "Alice Reviewer" }, reviewers);
                    // Opening warns that the web component is not installed; closing the changed dialog asks
                    // whether to save it (a policy without a matching criterion cannot be saved here).
                    Assert.Equal(new[] { "[Label 6292]", "Do you want to save your changes?" }, client.Dialogs);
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
        /// Stores users as the administration's service keeps them (no screen of this add-in makes users).
        /// </summary>
        private static void StoreUsers(params string[] fullNames)
        {
            DataStore store = DataStore.Current;
            foreach (string fullName in fullNames)
            {
                int id = store.NextId("User");
                store.Put("User", id, new User { Id = id, FullName = fullName });
            }
        }
    }
}
