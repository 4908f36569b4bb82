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
        /// A lifecycle policy added in a new agreement's dialog and then opened from its row and renamed shows
        /// the new name in the row, and the agreement is stored with the renamed policy.
        /// </summary>
        [Fact]
        public void PolicyRenamedFromTheAgreementDialogShowsAndStaysRenamed()
        {
            using (var client = new ClientSession())
            {
                client.AnswerNext<SLADialog>(dialog =>
                {
                    ClientSession.Type(dialog, "nameTextBox", "Gold");
                    client.AnswerNext<LifecyclePolicyDetailWindow>(window =>
                    {
                        ClientSession.Type(window, "nameTextBox", "Hardware 8h");
                        ClientSession.Accept(window);
                    });
                    Find<Button>(dialog, "addLifeCyclePolicyButton").PerformClick();
                    var grid = Find<BrariVanGrid>(dialog, "lifecyclePolicyGrid");
                    client.AnswerNext<LifecyclePolicyDetailWindow>(window =>
                    {
                        ClientSession.Type(window, "nameTextBox", "Hardware 4h");
                        ClientSession.Accept(window);
                    });
                    DataGridView rows = ((Control)grid.Grid).Controls.OfType<DataGridView>().Single();
                    rows.CurrentCell = rows.Rows[0].Cells[0];
                    // A double click on the chosen row.
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                    Assert.Equal("Hardware 4h", ((WorkOrderLifecyclePolicy)grid.SelectedRow).Name);
                    ClientSession.Accept(dialog);
                });
                var command = (CreateEntityCommand)client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewServiceLevelAgreement];
                command.Execute(this);
                // The one question asked: whether to save the new agreement before its policy is added.
                Assert.Equal(new[] { "[Label 4864]" }, client.Dialogs);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    ServiceLevelAgreement stored = client.AddIn.HelpDeskModule.Service.GetServiceLevelAgreement(session, ((ServiceLevelAgreement)command.NewEntity).Id);
                    Assert.Equal("Hardware 4h", stored.WorkOrderLifecyclePolicies.Single().Name);
                }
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
                        var add = Find<Button>(dialog, "addButton");
                        var technician = Find<BrariVanLabeledComboBox>(dialog, "technicianComboBox");
                        chosen = technician.Items.Cast<TechnicianInfo>().Select(t => t.Id).Reverse().ToArray();
                        add.PerformClick();
                        technician.ComboBox.SelectedIndex = 1;
                        add.PerformClick();
                        Assert.Equal(-1, technician.SelectedIndex);
                        technician.ComboBox.SelectedIndex = 0;
                        ClientSession.Accept(dialog);
                    });
                    Find<Button>(window, "configureEscalationsButton").PerformClick();
                });
                Assert.Equal(chosen.Cast<int?>(), stored.Escalations.Select(e => e.TechnicianId));
            }
        }

        /// <summary>
        /// New Work Order Schedule: a Daily one (every 3 days from 07:30) and a Weekly one (every 26 weeks, more
        /// than the hidden hourly editor of the same interval can show, on Monday and Thursday) are stored, and
        /// Open Work Order Schedule shows each with those values.
        /// </summary>
        [Fact]
        public void NewWorkOrderSchedulesAreStoredAndReopenWithTheirValues()
        {
            using (var client = new ClientSession())
            {
                int daily = SaveNewSchedule(client, dialog =>
                {
                    Find<RadioButton>(dialog, "dailyRadioButton").Checked = true;
                    ClientSession.Edit<BrariVanLabeledSpinEdit>(dialog, "dailyIntervalNumericUpDown", box => box.Value = 3);
                    ClientSession.Edit<BrariVanLabeledTimePicker>(dialog, "dailyStartTimePicker", box => box.Time = DateTime.Today.AddHours(7.5));
                });
                int weekly = SaveNewSchedule(client, dialog =>
                {
                    Find<RadioButton>(dialog, "weeklyRadioButton").Checked = true;
                    ClientSession.Edit<BrariVanLabeledSpinEdit>(dialog, "weeklyIntervalNumericUpDown", box => box.Value = 26);
                    Find<CheckBox>(dialog, "_mondayBrariVanCheckBox").Checked = true;
                    Find<CheckBox>(dialog, "_thursdayBrariVanCheckBox").Checked = true;
                });

                Assert.Equal("Daily 3 07:30", Reopen(client, daily, dialog => string.Format("{0} {1} {2:HH:mm}",
                    Find<RadioButton>(dialog, "dailyRadioButton").Checked ? "Daily" : "not daily",
                    Find<BrariVanLabeledSpinEdit>(dialog, "dailyIntervalNumericUpDown").Value,
                    Find<BrariVanLabeledTimePicker>(dialog, "dailyStartTimePicker").Time)));
                Assert.Equal("Weekly 26 _mondayBrariVanCheckBox _thursdayBrariVanCheckBox", Reopen(client, weekly, dialog => string.Format("{0} {1} {2}",
                    Find<RadioButton>(dialog, "weeklyRadioButton").Checked ? "Weekly" : "not weekly",
                    Find<BrariVanLabeledSpinEdit>(dialog, "weeklyIntervalNumericUpDown").Value,
                    string.Join(" ", Find<Control>(dialog, "weekDaysTableLayoutPanel").Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Name)))));
            }
        }

        /// <summary>
        /// A Weekly schedule with no day ticked is refused: the dialog shows its validation message and stays
        /// open, and nothing is stored.
        /// </summary>
        [Fact]
        public void WeeklyScheduleWithoutADayIsRefused()
        {
            using (var client = new ClientSession())
            {
                bool stayedOpen = false;
                client.AnswerNext<WorkOrderScheduleDialog>(dialog =>
                {
                    Find<RadioButton>(dialog, "weeklyRadioButton").Checked = true;
                    ClientSession.Accept(dialog);
                    stayedOpen = dialog.Visible;
                    dialog.CancelButton.PerformClick();
                });
                client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrderSchedule].Execute(this);
                Assert.Equal(new[] { "One or more fields are not valid." }, client.Dialogs);
                Assert.True(stayedOpen);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetWorkOrderSchedule(session, 1));
                }
            }
        }

        /// <summary>New Work Order Schedule, enabled, filled in by the action given and accepted: its id.</summary>
        private int SaveNewSchedule(ClientSession client, Action<WorkOrderScheduleDialog> fill)
        {
            client.AnswerNext<WorkOrderScheduleDialog>(dialog =>
            {
                Find<CheckBox>(dialog, "isEnabledCheckBox").Checked = true;
                fill(dialog);
                ClientSession.ClickOk(dialog, "dialogButtonBar");
            });
            var command = (CreateEntityCommand)client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrderSchedule];
            command.Execute(this);
            client.AssertNoDialogs();
            return ((WorkOrderSchedule)command.NewEntity).Id;
        }

        /// <summary>Open Work Order Schedule on the schedule: what the reading gives of its dialog.</summary>
        private string Reopen(ClientSession client, int id, Func<WorkOrderScheduleDialog, string> read)
        {
            string shown = null;
            client.AnswerNext<WorkOrderScheduleDialog>(dialog =>
            {
                shown = read(dialog);
                dialog.CancelButton.PerformClick();
            });
            ApplicationCommand open = client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.OpenWorkOrderSchedule];
            ((OpenLookupTableEntityCommand)open).InfoObject = id;
            open.Execute(this);
            client.AssertNoDialogs();
            return shown;
        }

        /// <summary>The window's control of that name.</summary>
        private static T Find<T>(Control window, string controlName) where T : Control
        {
            return (T)window.Controls.Find(controlName, true).Single();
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
