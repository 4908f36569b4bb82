/*
 * Drives the technician client's administration console through a client session and checks its
 * configuration panels. One test walks the console's panel tree depth first and shows every panel
 * it finds. The others open a base data panel and make two records through its New button. They
 * focus one record by name in the panel's grid, rename it through the Open button, and read the
 * stored names back through a separate database session. Each dialog a click raises is answered by
 * a handler set up before that click, and the console is disposed in a finally block so a failed
 * assertion still closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class AdministrationTests
    {
        /// <summary>
        /// The console lists the help desk panels that the add-in registered, and each one opens when chosen.
        /// </summary>
        [Fact]
        public void ConsoleOpensEveryRegisteredHelpDeskPanel()
        {
            using (var client = new ClientSession())
            {
                // The console is opened from the session's window and is disposed in the finally
                // block below, before the enclosing using disposes the session.
                AdministrationConsoleShell console = client.Window.OpenAdministrationConsole();
                try
                {
                    var names = new List<string>();
                    // Names are read from the console's tree, so the checks below also cover
                    // panels nested under other panels.
                    CollectPanelNames(console.Nodes, names);
                    // Besides these three known names being present, the loop below shows every
                    // name that was found.
                    Assert.Contains(HelpDeskConfigurationPanelNames.PriorityBaseDataPanel, names);
                    Assert.Contains(SolutionsConfigurationPanelNames.SolutionsLandingConfigurationPanel, names);
                    Assert.Contains(ChangeManagementConfigurationPanelNames.ChangeManagementPoliciesBaseDataPanel, names);
                    foreach (string name in names)
                    {
                        // The panel name is the assertion's message, so a panel that fails to show
                        // is named in the report; an active panel must exist after each one is
                        // shown.
                        Assert.True(console.ShowPanel(name), name);
                        Assert.NotNull(console.ActiveConfigurationPanel);
                    }
                    // This runs once after the loop, so it covers dialogs from showing any of the
                    // panels.
                    client.AssertNoDialogs();
                }
                finally
                {
                    console.Dispose();
                }
            }
        }

        /// <summary>
        /// Open on the panel's chosen record (one of two made with New) edits that record: the renamed
        /// record is stored and listed, the other one is left as it was.
        /// </summary>
        [Fact]
        public void OpenFromPrioritiesPanelStoresTheChosenPrioritysChange()
        {
            // Priorities are read back through the administration module's service, not the help
            // desk service used for statuses below.
            AssertOpenFromPanelStoresTheChosenRecordsChange<PriorityDialog>(HelpDeskConfigurationPanelNames.PriorityBaseDataPanel,
                session => AdministrationAddIn.Instance.AdministrationModule.Service.GetAllPriorityInfos(session).Select(p => p.Name));
        }

        [Fact]
        public void OpenFromWorkOrderStatusesPanelStoresTheChosenStatussChange()
        {
            AssertOpenFromPanelStoresTheChosenRecordsChange<WorkOrderStatusDialog>(HelpDeskConfigurationPanelNames.WorkOrderStatusBaseDataPanel,
                session => HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAllWorkOrderStatuses(session).Select(s => s.Name));
        }

        /// <summary>
        /// storedNames turns a database session into the names of the stored records; each caller
        /// passes the service call that fits its panel.
        /// </summary>
        private static void AssertOpenFromPanelStoresTheChosenRecordsChange<TDialog>(string panelName, Func<DBSession, IEnumerable<string>> storedNames)
            where TDialog : Form
        {
            InBaseDataPanel(panelName, (client, panel) =>
            {
                // Two records are made so that the later Open has to change the focused one and
                // leave the other alone.
                foreach (string name in new[] { "Urgent", "Low" })
                {
                    // The answer is set up before the click that raises the dialog; it types the
                    // name into the dialog's description box and accepts.
                    client.AnswerNext<TDialog>(dialog =>
                    {
                        ClientSession.Type(dialog, "descriptionTextBox", name);
                        ClientSession.Accept(dialog);
                    });
                    Click(panel, "newButton");
                }
                client.AssertNoDialogs();
                // Focusing 'Low' in the grid chooses which record the Open button edits.
                SelectRow(panel, "Name", "Low");
                client.AnswerNext<TDialog>(dialog =>
                {
                    ClientSession.Type(dialog, "descriptionTextBox", "Lowest");
                    ClientSession.Accept(dialog);
                });
                Click(panel, "openButton");
                client.AssertNoDialogs();
                // Finding 'Lowest' in the grid shows that the panel lists the renamed record after
                // the save.
                SelectRow(panel, "Name", "Lowest");
                // A separate, newly connected session reads what was actually stored, apart from
                // the client's own state.
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    // ToList runs the deferred Select while the session is still open; enumerating
                    // it after the using block would use a disposed session.
                    IEnumerable<string> stored = storedNames(session).ToList();
                    Assert.Contains("Urgent", stored);
                    Assert.Contains("Lowest", stored);
                    // 'Urgent' is kept and 'Low' is gone, so Open renamed the chosen record rather
                    // than adding a new one beside it.
                    Assert.DoesNotContain("Low", stored);
                }
            });
        }

        /// <summary>Runs the action on the base data panel of that name, shown in the console.</summary>
        private static void InBaseDataPanel(string panelName, Action<ClientSession, BaseDataConfigurationPanel> action)
        {
            using (var client = new ClientSession())
            {
                AdministrationConsoleShell console = client.Window.OpenAdministrationConsole();
                try
                {
                    Assert.True(console.ShowPanel(panelName));
                    action(client, (BaseDataConfigurationPanel)console.ActiveConfigurationPanel);
                }
                finally
                {
                    console.Dispose();
                }
            }
        }

        /// <summary>Chooses the panel's listed row whose column holds the value.</summary>
        private static void SelectRow(BaseDataConfigurationPanel panel, string column, string value)
        {
            // Single fails the test unless exactly one control named baseDataGrid exists under the
            // panel, with child controls searched too.
            var grid = (BrariVanGrid)panel.Controls.Find("baseDataGrid", true).Single();
            // The assertion after this checks that a data row ended up focused, and names the
            // value when none did.
            grid.ActiveView.FocusedRowHandle = grid.ActiveView.GetRowHandleByValue(column, value);
            Assert.True(grid.IsDataRowActive, value + " is not listed");
        }

        /// <summary>
        /// Single requires exactly one button of that name among the panel's nested controls;
        /// PerformClick raises its Click event as a user click would.
        /// </summary>
        private static void Click(Control panel, string buttonName)
        {
            ((Button)panel.Controls.Find(buttonName, true).Single()).PerformClick();
        }

        /// <summary>
        /// Each node's panel name is added before its children's names, so names come out depth
        /// first; a node whose Tag is not a ConfigurationPanelDescriptor makes the cast throw.
        /// </summary>
        private static void CollectPanelNames(TreeNodeCollection nodes, List<string> names)
        {
            foreach (TreeNode node in nodes)
            {
                names.Add(((ConfigurationPanelDescriptor)node.Tag).PanelName);
                CollectPanelNames(node.Nodes, names);
            }
        }
    }
}
