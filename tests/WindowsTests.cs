using System;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    /// <summary>
    /// The add-in's windows and dialogs, answered as a user would, give the result that they give on the
    /// .NET Framework.
    /// </summary>
    public class WindowsTests
    {
        /// <summary>
        /// New Lifecycle Policy, named and accepted: the window closes without an error and the policy is
        /// stored.
        /// </summary>
        [Fact]
        public void NewLifecyclePolicyIsStoredAndItsWindowCloses()
        {
            using (var client = new ClientSession())
            {
                WorkOrderLifecyclePolicy stored = SaveNewLifecyclePolicy(client, window => { });
                Assert.Equal("Hardware 8h", stored.Name);
            }
        }

        /// <summary>
        /// Configure Escalations: an added escalation shows no technician, even after the one before was
        /// given the second technician of the list; the technicians then chosen are stored with the policy.
        /// </summary>
        [Fact]
        public void ChosenEscalationTechniciansAreStored()
        {
            using (var client = new ClientSession())
            {
                // A second technician: the record that her first sign-in made.
                TDE.SignIn(new ClientUser("HELPDESK\\jane", "Jane", true));
                Assert.True(TDE.Session.ClientIdentifier > 0);
                TDE.SignIn(ClientUser.CreateDefaultAdministrator());

                int[] chosen = null;
                WorkOrderLifecyclePolicy stored = SaveNewLifecyclePolicy(client, window =>
                {
                    client.AnswerNext<LifecyclePolicyEscalationsDialog>(dialog =>
                    {
                        var add = (Button)dialog.Controls.Find("addButton", true).Single();
                        var technician = (BrariVanLabeledComboBox)dialog.Controls.Find("technicianComboBox", true).Single();
                        chosen = technician.Items.Cast<TechnicianInfo>().Select(t => t.Id).Reverse().ToArray();
                        add.PerformClick();
                        technician.ComboBox.SelectedIndex = 1;
                        add.PerformClick();
                        Assert.Equal(-1, technician.SelectedIndex);
                        technician.ComboBox.SelectedIndex = 0;
                        ClientSession.Accept(dialog);
                    });
                    ((Button)window.Controls.Find("configureEscalationsButton", true).Single()).PerformClick();
                });
                Assert.Equal(chosen.Cast<int?>(), stored.Escalations.Select(e => e.TechnicianId));
            }
        }

        /// <summary>
        /// New Lifecycle Policy "Hardware 8h", filled in by the action given and accepted: the stored
        /// policy.
        /// </summary>
        private WorkOrderLifecyclePolicy SaveNewLifecyclePolicy(ClientSession client, Action<LifecyclePolicyDetailWindow> fill)
        {
            client.AnswerNext<LifecyclePolicyDetailWindow>(window =>
            {
                ClientSession.Type(window, "nameTextBox", "Hardware 8h");
                fill(window);
                ClientSession.Accept(window);
            });
            var command = (CreateEntityCommand)client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewLifecyclePolicy];
            command.Execute(this);
            client.AssertNoDialogs();
            using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                return client.AddIn.HelpDeskModule.Service.GetWorkOrderLifecyclePolicy(session, ((WorkOrderLifecyclePolicy)command.NewEntity).Id);
            }
        }
    }
}
