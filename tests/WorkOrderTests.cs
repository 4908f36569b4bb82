using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using DevExpress.XtraTab;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class WorkOrderTests
    {
        /// <summary>
        /// The Incident button on the explorer's toolbar opens one work order window on a new incident; saving
        /// it stores the incident, and the window stays editable (the signed-in administrator may modify it).
        /// </summary>
        [Fact]
        public void NewIncidentOpensItsWindowAndSavesTheIncident()
        {
            using (var client = new ClientSession())
            {
                client.Window.ShowModule(client.AddIn.HelpDeskModule);
                AllControls(client.Window).OfType<ToolStrip>().SelectMany(strip => strip.Items.OfType<ToolStripSplitButton>())
                    .Single(button => button.Name == "newToolStripSplitButton" && button.Owner.Visible).PerformButtonClick();
                client.AssertNoDialogs();
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                Assert.IsType<Incident>(window.WorkOrder);

                window.WorkOrder.Summary = "Printer jams on every page";
                Assert.True(window.Save());
                client.AssertNoDialogs();
                Assert.True(window.WorkOrder.Id > 0);
                Assert.False(window.ReadOnly, window.Text);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Incident stored = client.AddIn.HelpDeskModule.Service.GetIncident(session, window.WorkOrder.Id, false);
                    Assert.Equal("Printer jams on every page", stored.Summary);
                }
            }
        }

        /// <summary>
        /// A note added in a new incident's window and saved is stored: saved again, the window holds it once,
        /// as a stored note.
        /// </summary>
        [Fact]
        public void NoteAddedInTheWindowIsStoredOnce()
        {
            using (var client = new ClientSession())
            {
                client.Window.ShowModule(client.AddIn.HelpDeskModule);
                client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder].Execute(this);
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                window.WorkOrder.Summary = "Outlook crashes on start";
                NotesControl notes = window.Controls.Find("notesControl1", true).OfType<NotesControl>().Single(n => !n.IsResolutionNote);
                notes.NoteMemo.Text = "Crashes since the last update";
                ((Button)notes.Controls.Find("addButton", true).Single()).PerformClick();

                Assert.True(window.Save());
                Assert.True(window.Save());
                client.AssertNoDialogs();
                Assert.False(window.WorkOrder.IssueDescriptionAndTechnicianNotes.Single().IsNew);
            }
        }

        /// <summary>
        /// Delete Work Order on two selected rows, after a work order window was opened and closed, shows the
        /// delete dialog; accepting it removes those two work orders and leaves the third.
        /// </summary>
        [Fact]
        public void DeleteWorkOrderRemovesTheSelectedIncidents()
        {
            using (var client = new ClientSession())
            {
                int[] ids = SaveThreeIncidents(client);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                OpenAndClose(explorer, ids[1]);

                client.AnswerNext<DeleteWorkOrderDialog>(ClientSession.Accept);
                Select(explorer, ids[0], ids[2]);
                explorer.ExplorerCommands["DeleteWorkOrder"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[0], false));
                    Assert.NotNull(client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[1], false));
                    Assert.Null(client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[2], false));
                }
            }
        }

        /// <summary>
        /// Change Status on the selected incident, whose window was opened and closed before, with a closed
        /// status chosen in the dialog, closes that incident in the store.
        /// </summary>
        [Fact]
        public void ChangeStatusClosesTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int[] ids = SaveThreeIncidents(client);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                OpenAndClose(explorer, ids[1]);

                client.AnswerNext<ChangeWorkOrderStatusDialog>(dialog =>
                {
                    var status = (BrariVanLabeledComboBox)dialog.Controls.Find("statusComboBox", true).Single();
                    status.ComboBox.SelectedItem = status.ComboBox.Items.Cast<WorkOrderStatus>()
                        .First(s => s.SystemStatus.Equals(WorkOrderSystemStatus.Closed));
                    ClientSession.Accept(dialog);
                });
                explorer.ExplorerCommands[HelpDeskAddInCommandName.ChangeWorkOrderStatus].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    WorkOrder stored = client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[1], false);
                    Assert.Equal(WorkOrderSystemStatus.Closed, stored.Status.SystemStatus);
                    Assert.NotEqual(WorkOrderSystemStatus.Closed, client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[0], false).Status.SystemStatus);
                }
            }
        }

        /// <summary>
        /// Copy Work Order on the selected incident, after a work order window was opened and closed, accepted
        /// with two copies, stores two more incidents with the selected one's summary.
        /// </summary>
        [Fact]
        public void CopyWorkOrderStoresCopiesOfTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int[] ids = SaveThreeIncidents(client);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                OpenAndClose(explorer, ids[0]);

                client.AnswerNext<CopyWorkOrderDialog>(dialog =>
                {
                    ((BrariVanLabeledNumericUpDown)dialog.Controls.Find("numberOfcopiesUpDown", true).Single()).Value = 2;
                    ClientSession.Accept(dialog);
                });
                Select(explorer, ids[2]);
                explorer.ExplorerCommands["CopyWorkOrder"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Equal("Scanner offline", client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[2] + 1, false).Summary);
                    Assert.Equal("Scanner offline", client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[2] + 2, false).Summary);
                }
            }
        }

        /// <summary>
        /// Open Work Order on the selected incident opens its window locked for the technician; a changed
        /// summary saved is stored, the window closes and the browse grid shows the new summary.
        /// </summary>
        [Fact]
        public void OpenWorkOrderEditsTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int[] ids = SaveThreeIncidents(client);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);

                Select(explorer, ids[1]);
                explorer.ExplorerCommands["OpenWorkOrder"].Execute(this);
                client.AssertNoDialogs();
                Assert.True(TDE.Editors.OfType<WorkOrderDetailWindow>().Single().WorkOrder.WasLocked);
                EditSaveAndClose(client, ids[1], "Keyboard missing the F keys");
                Assert.Equal("Keyboard missing the F keys", GridSummaryOf(explorer, ids[1]));
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    WorkOrder stored = client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, ids[1], false);
                    Assert.Equal("Keyboard missing the F keys", stored.Summary);
                }
            }
        }

        /// <summary>
        /// An incident saved with a work order type that is deleted afterwards opens with that type; its summary
        /// changed and saved, it is stored with the same type.
        /// </summary>
        [Fact]
        public void IncidentKeepsItsDeletedTypeWhenSavedAgain()
        {
            using (var client = new ClientSession())
            {
                client.AnswerNext<WorkOrderTypeDialog>(dialog =>
                {
                    ClientSession.Type(dialog, "workOrderTypeTextBox", "Hardware");
                    ClientSession.Accept(dialog);
                });
                client.AddIn.HelpDeskModule.Commands["NewWorkOrderType"].Execute(this);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder].Execute(this);
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                window.WorkOrder.Summary = "Monitor flickers";
                var type = (BrariVanLabeledLookUpEdit)window.Controls.Find("typeLookUp", true).Single();
                type.SelectedItem = ((IEnumerable)type.DataSource).Cast<WorkOrderTypeInfo>().Single(t => t.Name == "Hardware");
                Assert.True(window.Save());
                int id = window.WorkOrder.Id;
                window.Close();
                int typeId;
                // The type is deleted on the server, as another technician's console does.
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    WorkOrderType hardware = client.AddIn.HelpDeskModule.Service.GetAllTypes(session).Single(t => t.Name == "Hardware");
                    typeId = hardware.Id;
                    client.AddIn.HelpDeskModule.Service.DeleteWorkOrderType(session, hardware);
                }

                Select(explorer, id);
                explorer.ExplorerCommands["OpenWorkOrder"].Execute(this);
                EditSaveAndClose(client, id, "Monitor flickers and goes dark");
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Equal(typeId, client.AddIn.HelpDeskModule.Service.GetWorkOrder(session, id, false).Type.Id);
                }
            }
        }

        /// <summary>
        /// Go To Work Order with a number typed in its dialog opens that work order; a changed summary saved is
        /// stored, the window closes and the browse grid shows the new summary.
        /// </summary>
        [Fact]
        public void GoToWorkOrderEditsTheTypedIncident()
        {
            using (var client = new ClientSession())
            {
                int[] ids = SaveThreeIncidents(client);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);

                client.AnswerNext<GoToWorkOrderDialog>(dialog =>
                {
                    ClientSession.Type(dialog, "workOrderIdTextBox", ids[2].ToString());
                    ClientSession.Accept(dialog);
                });
                explorer.ExplorerCommands["GoToWorkOrder"].Execute(this);
                client.AssertNoDialogs();
                EditSaveAndClose(client, ids[2], "Scanner offline since Monday");
                Assert.Equal("Scanner offline since Monday", GridSummaryOf(explorer, ids[2]));
            }
        }

        /// <summary>
        /// A new work order with an issue description and a technician note, and two resolution notes added on the
        /// Resolution tab (whose billing Department stays empty), saved: Close closes the window, and Open Work
        /// Order shows the four notes.
        /// </summary>
        [Fact]
        public void WorkOrderWithResolutionNotesClosesAndReopensWithItsNotes()
        {
            using (var client = new ClientSession())
            {
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder].Execute(this);
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                window.Controls.Find("summaryTextBox", true).OfType<BrariVanLabeledAytTextBox>().Single().Text = "Laptop will not boot";
                NotesControl notes = NotesOf(window, false);
                AddNote(notes, "Black screen on power on");
                ((BrariVanLabeledLookUpEdit)notes.Controls.Find("typeLookUpEdit", true).Single()).SelectedItem = WorkOrderNoteTypeLocalized.TechnicianNote;
                AddNote(notes, "Tried another battery");
                XtraTabPage resolutionTab = window.Controls.Find("ResolutionTab", true).OfType<XtraTabPage>().Single();
                ((XtraTabControl)resolutionTab.Parent).SelectedTabPage = resolutionTab;
                AddNote(NotesOf(window, true), "Reseated the memory");
                AddNote(NotesOf(window, true), "Boots again");

                Assert.True(window.Save());
                int id = window.WorkOrder.Id;
                window.Close();
                client.AssertNoDialogs();
                Assert.Empty(TDE.Editors);
                Select(explorer, id);
                explorer.ExplorerCommands["OpenWorkOrder"].Execute(this);
                window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                Assert.Equal(2, NotesListOf(NotesOf(window, false)).View.DataRowCount);
                Assert.Equal(2, NotesListOf(NotesOf(window, true)).View.DataRowCount);
                client.AssertNoDialogs();
            }
        }

        private static NotesControl NotesOf(WorkOrderDetailWindow window, bool resolution)
        {
            return window.Controls.Find("notesControl1", true).OfType<NotesControl>().Single(n => n.IsResolutionNote == resolution);
        }

        private static DetailListControl NotesListOf(NotesControl notes)
        {
            return AllControls(notes).OfType<DetailListControl>().Single();
        }

        /// <summary>Types the note into the notes control's editor and clicks Add.</summary>
        private static void AddNote(NotesControl notes, string text)
        {
            notes.NoteMemo.Text = text;
            ((Button)notes.Controls.Find("addButton", true).Single()).PerformClick();
        }

        /// <summary>Selecting a row of the browse grid shows that work order's summary in the preview.</summary>
        [Fact]
        public void PreviewShowsTheSelectedIncident()
        {
            using (var client = new ClientSession())
            {
                int[] ids = SaveThreeIncidents(client);
                HelpDeskExplorer explorer = (HelpDeskExplorer)client.Window.ShowModule(client.AddIn.HelpDeskModule);
                OpenAndClose(explorer, ids[0]);

                Select(explorer, ids[1]);
                client.AssertNoDialogs();
                Assert.Contains("Keyboard missing keys", ((BrariVanGrid)explorer.BrowseGrid).HtmlRenderer.RawHtml);
            }
        }

        /// <summary>The three incidents that the work order tests act on, saved through New Incident: their ids.</summary>
        private int[] SaveThreeIncidents(ClientSession client)
        {
            return new[] { "Outlook crashes on start", "Keyboard missing keys", "Scanner offline" }
                .Select(summary => SaveNewIncident(client, summary)).ToArray();
        }

        /// <summary>Selects the rows of the given work orders in the browse grid, as a user clicks them.</summary>
        private static void Select(HelpDeskExplorer explorer, params int[] ids)
        {
            BrariVanGrid grid = (BrariVanGrid)explorer.BrowseGrid;
            DataGridView table = AllControls(grid).OfType<DataGridView>().Single();
            int[] handles = Enumerable.Range(0, grid.ActiveView.DataRowCount)
                .Where(h => ids.Contains((int)grid.ActiveView.GetRowCellValue(h, "WOID"))).ToArray();
            table.ClearSelection();
            table.CurrentCell = table.Rows[handles[0]].Cells[0];
            foreach (int handle in handles)
            {
                table.Rows[handle].Selected = true;
            }
            Assert.Equal(ids.Length, grid.SelectedDataRowCount);
        }

        private static IEnumerable<Control> AllControls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        /// <summary>The summary that the browse grid shows for the work order.</summary>
        private static string GridSummaryOf(HelpDeskExplorer explorer, int id)
        {
            BrariVanGrid grid = (BrariVanGrid)explorer.BrowseGrid;
            return (string)grid.ActiveView.GetRowCellValue(grid.ActiveView.GetRowHandleByValue("WOID", id), "TASK");
        }

        /// <summary>Opens the selected work order's window from the explorer and closes it unchanged.</summary>
        private static void OpenAndClose(HelpDeskExplorer explorer, int id)
        {
            Select(explorer, id);
            explorer.ExplorerCommands["OpenWorkOrder"].Execute(explorer);
            TDE.Editors.OfType<WorkOrderDetailWindow>().Single().Close();
            Assert.Empty(TDE.Editors);
        }

        /// <summary>Types a new summary into the open work order window, saves and closes it: the window is gone.</summary>
        private static void EditSaveAndClose(ClientSession client, int id, string summary)
        {
            WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
            Assert.Equal(id, window.WorkOrder.Id);
            window.Controls.Find("summaryTextBox", true).OfType<BrariVanLabeledAytTextBox>().Single().Text = summary;
            Assert.True(window.Save());
            window.Close();
            client.AssertNoDialogs();
            Assert.Empty(TDE.Editors);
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
            Assert.Empty(TDE.Editors);
            return id;
        }
    }
}
