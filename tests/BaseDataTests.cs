using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.AOM;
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
            AssertNamedInDialogIsStored<SLADialog>("NewServiceLevelAgreement", "nameTextBox", "Gold",
                (client, session) => client.AddIn.HelpDeskModule.Service.GetAllServiceLevelAgreementInfos(session).Select(s => s.IdentifierName));
        }

        [Fact]
        public void NewWorkOrderTypeIsStored()
        {
            AssertNamedInDialogIsStored<WorkOrderTypeDialog>("NewWorkOrderType", "workOrderTypeTextBox", "Hardware",
                (client, session) => client.AddIn.HelpDeskModule.Service.GetAllTypes(session).Select(s => s.Name));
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
                client.AddIn.HelpDeskModule.Commands[commandName].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Contains(name, storedNames(client, session));
                }
            }
        }
    }
}
