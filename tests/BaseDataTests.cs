/*
 * Checks that the help desk module's base data commands store what their dialogs are given. Each
 * test looks a command up by name in the module's command table and sets up an answer that types a
 * name and accepts the next dialog of the expected type. It then runs the command and reads names
 * back through a separate, newly connected database session. For note categories the test goes
 * further: it makes two, opens the last one to read the name its dialog shows, and deletes it by
 * id, checking that only that category is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    /// <summary>
    /// Each New ... command of the base data asks for the record's name in its own dialog and stores the
    /// record through its own service call.
    /// </summary>
    public class BaseDataTests
    {
        [Fact]
        public void NewPriorityIsStored()
        {
            // Priorities are read through the administration module's service; the other record
            // kinds go through the client's help desk module.
            AssertNamedInDialogIsStored<PriorityDialog>("NewPriority", "descriptionTextBox", "Urgent",
                (client, session) => AdministrationAddIn.Instance.AdministrationModule.Service.GetAllPriorityInfos(session).Select(p => p.Name));
        }

        [Fact]
        public void NewWorkOrderStatusIsStored()
        {
            AssertNamedInDialogIsStored<WorkOrderStatusDialog>("NewWorkOrderStatus", "descriptionTextBox", "Waiting for parts",
                (client, session) => client.AddIn.HelpDeskModule.Service.GetAllWorkOrderStatuses(session).Select(s => s.Name));
        }

        [Fact]
        public void NewServiceLevelAgreementIsStored()
        {
            // Agreements are matched by IdentifierName, and their dialog takes the name in
            // nameTextBox rather than in a description box.
            AssertNamedInDialogIsStored<SLADialog>("NewServiceLevelAgreement", "nameTextBox", "Gold",
                (client, session) => client.AddIn.HelpDeskModule.Service.GetAllServiceLevelAgreementInfos(session).Select(s => s.IdentifierName));
        }

        [Fact]
        public void NewWorkOrderTypeIsStored()
        {
            // The name box differs per dialog, so it is passed in together with the command name.
            AssertNamedInDialogIsStored<WorkOrderTypeDialog>("NewWorkOrderType", "workOrderTypeTextBox", "Hardware",
                (client, session) => client.AddIn.HelpDeskModule.Service.GetAllTypes(session).Select(s => s.Name));
        }

        /// <summary>
        /// A note category of each kind is stored with the name typed in its dialog, its Open command
        /// shows that name, and its Delete command (once asked) removes only that category.
        /// </summary>
        [Fact]
        public void IssueDescriptionCategoryIsStoredOpenedAndDeletedByName()
        {
            AssertNoteCategoryIsStoredOpenedAndDeletedByName<IssueDescriptionWorkOrderNoteCategory>("NewIssueDescriptionCategory",
                "OpenIssueDescriptionCategoryCommand", "DeleteIssueDescriptionWorkOrderNoteCategory");
        }

        [Fact]
        public void TechnicianNotesCategoryIsStoredOpenedAndDeletedByName()
        {
            AssertNoteCategoryIsStoredOpenedAndDeletedByName<TechnicianWorkOrderNoteCategory>("NewTechnicianNotesCategory",
                "OpenTechnicianWorkOrderNoteCategoryCommand", "DeleteTechnicianWorkOrderNoteCategory");
        }

        [Fact]
        public void ResolutionCategoryIsStoredOpenedAndDeletedByName()
        {
            AssertNoteCategoryIsStoredOpenedAndDeletedByName<ResolutionWorkOrderNoteCategory>("NewResolutionCategory",
                "OpenResolutionCategoryCommand", "DeleteResolutionWorkOrderNoteCategory");
        }

        /// <summary>
        /// TCategory picks the dialog type that the answers wait for, a SingleFieldEditDialog of
        /// that category, so each kind is checked against its own dialog.
        /// </summary>
        private void AssertNoteCategoryIsStoredOpenedAndDeletedByName<TCategory>(string newCommandName, string openCommandName, string deleteCommandName)
        {
            using (var client = new ClientSession())
            {
                // The cast requires the command under that name to be a CreateEntityCommand; its
                // NewEntity and NewEntityInfo are read after the loop.
                var newCommand = (CreateEntityCommand)client.AddIn.HelpDeskModule.Commands[newCommandName];
                // Two categories are made so the delete can be shown to remove one and keep the
                // other.
                foreach (string name in new[] { "Cannot log in", "Slow PC" })
                {
                    client.AnswerNext<SingleFieldEditDialog<TCategory>>(dialog =>
                    {
                        ClientSession.Type(dialog, "nameTextBox", name);
                        ClientSession.Accept(dialog);
                    });
                    // A fresh answer is set up before each run, one for each dialog the command
                    // raises.
                    newCommand.Execute(this);
                }
                client.AssertNoDialogs();
                // Read after both runs, NewEntity is the category made last, 'Slow PC', which the
                // open and delete steps below expect.
                int id = ((WorkOrderNoteCategory)newCommand.NewEntity).Id;

                var openCommand = (OpenLookupTableEntityCommand)client.AddIn.HelpDeskModule.Commands[openCommandName];
                // The open command is pointed at the last created record through its info object,
                // not by id.
                openCommand.InfoObject = newCommand.NewEntityInfo;
                string shown = null;
                // The text is copied inside the answer while the dialog is still open, and it is
                // checked only after Execute returns.
                client.AnswerNext<SingleFieldEditDialog<TCategory>>(dialog =>
                {
                    shown = dialog.Controls.Find("nameTextBox", true).Single().Text;
                    ClientSession.Accept(dialog);
                });
                openCommand.Execute(this);
                client.AssertNoDialogs();
                Assert.Equal("Slow PC", shown);

                // The delete is aimed at the stored id of 'Slow PC'.
                var deleteCommand = (DeleteBaseDataCommand)client.AddIn.HelpDeskModule.Commands[deleteCommandName];
                deleteCommand.EntityId = id;
                deleteCommand.Execute(this);
                // No answer was set up for the delete, so exactly one dialog must be recorded: the
                // question the delete asks.
                Assert.Single(client.Dialogs);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    // 'Cannot log in' must still be stored exactly once and 'Slow PC' not at all,
                    // so the delete removed only the record with that id.
                    Assert.Single(client.AddIn.HelpDeskModule.Service.FindWorkOrderNoteCategoriesByName(session, "Cannot log in"));
                    Assert.Empty(client.AddIn.HelpDeskModule.Service.FindWorkOrderNoteCategoriesByName(session, "Slow PC"));
                }
            }
        }

        private void AssertNamedInDialogIsStored<TDialog>(string commandName, string nameBox, string name,
            Func<ClientSession, DBSession, IEnumerable<string>> storedNames) where TDialog : Form
        {
            using (var client = new ClientSession())
            {
                client.AnswerNext<TDialog>(dialog =>
                {
                    ClientSession.Type(dialog, nameBox, name);
                    ClientSession.Accept(dialog);
                });
                // Runs the command found by its name in the module's table; the answer set up
                // above handles the dialog it opens.
                client.AddIn.HelpDeskModule.Commands[commandName].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    // Only presence is checked, so other records already stored do not change the
                    // result.
                    Assert.Contains(name, storedNames(client, session));
                }
            }
        }
    }
}
