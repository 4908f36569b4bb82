using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class WorkOrderTests
    {
        /// <summary>
        /// New Incident opens the work order window on a new incident; saving it stores the incident.
        /// </summary>
        [Fact]
        public void NewIncidentOpensItsWindowAndSavesTheIncident()
        {
            using (var client = new ClientSession())
            {
                client.Window.ShowModule(client.AddIn.HelpDeskModule);
                client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder].Execute(this);
                client.AssertNoDialogs();
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                Assert.IsType<Incident>(window.WorkOrder);

                window.WorkOrder.Summary = "Printer jams on every page";
                Assert.True(window.Save());
                client.AssertNoDialogs();
                Assert.True(window.WorkOrder.Id > 0);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Incident stored = client.AddIn.HelpDeskModule.Service.GetIncident(session, window.WorkOrder.Id, false);
                    Assert.Equal("Printer jams on every page", stored.Summary);
                }
            }
        }

        /// <summary>
        /// Delete Work Order on the browse grid's work order shows the delete dialog; accepting it removes
        /// the work order from the store.
        /// </summary>
        [Fact]
        public void DeleteWorkOrderRemovesTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int id = SaveNewIncident(client, "Monitor flickers");

                client.AnswerNext<DeleteWorkOrderDialog>(ClientSession.Accept);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                explorer.ExplorerCommands["DeleteWorkOrder"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, id, false));
                }
            }
        }

        /// <summary>
        /// Change Status on the browse grid's incident, with a closed status chosen in the dialog, closes
        /// the incident in the store.
        /// </summary>
        [Fact]
        public void ChangeStatusClosesTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int id = SaveNewIncident(client, "Keyboard missing keys");

                client.AnswerNext<ChangeWorkOrderStatusDialog>(dialog =>
                {
                    var status = (BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox)dialog.Controls.Find("statusComboBox", true).Single();
                    status.ComboBox.SelectedItem = status.ComboBox.Items.Cast<WorkOrderStatus>()
                        .First(s => s.SystemStatus.Equals(WorkOrderSystemStatus.Closed));
                    ClientSession.Accept(dialog);
                });
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                explorer.ExplorerCommands[HelpDeskAddInCommandName.ChangeWorkOrderStatus].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    WorkOrder stored = client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, id, false);
                    Assert.Equal(WorkOrderSystemStatus.Closed, stored.Status.SystemStatus);
                }
            }
        }

        /// <summary>
        /// Copy Work Order on the browse grid's incident, accepted with one copy, stores a second incident
        /// with the same summary.
        /// </summary>
        [Fact]
        public void CopyWorkOrderStoresACopyOfTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int id = SaveNewIncident(client, "Scanner offline");

                client.AnswerNext<CopyWorkOrderDialog>(ClientSession.Accept);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                explorer.ExplorerCommands["CopyWorkOrder"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    WorkOrder copy = client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, id + 1, false);
                    Assert.Equal("Scanner offline", copy.Summary);
                }
            }
        }

        /// <summary>
        /// Open Work Order on the browse grid's incident opens its window locked for the technician, and
        /// saving a changed summary stores it.
        /// </summary>
        [Fact]
        public void OpenWorkOrderEditsTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int id = SaveNewIncident(client, "Projector bulb");

                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                explorer.ExplorerCommands["OpenWorkOrder"].Execute(this);
                client.AssertNoDialogs();
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                Assert.Equal(id, window.WorkOrder.Id);
                Assert.True(window.WorkOrder.WasLocked);
                window.WorkOrder.Summary = "Projector bulb burnt out";
                Assert.True(window.Save());
                window.Close();
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    WorkOrder stored = client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, id, false);
                    Assert.Equal("Projector bulb burnt out", stored.Summary);
                }
            }
        }

        /// <summary>New Incident, with the summary given, saved and closed: the incident's id.</summary>
        private int SaveNewIncident(ClientSession client, string summary)
        {
            client.Window.ShowModule(client.AddIn.HelpDeskModule);
            client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder].Execute(this);
            WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
            window.WorkOrder.Summary = summary;
            Assert.True(window.Save());
            int id = window.WorkOrder.Id;
            window.Close();
            return id;
        }
    }
}
