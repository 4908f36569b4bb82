using System.Linq;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class BaseDataTests
    {
        /// <summary>
        /// New Priority asks for the priority's name in its dialog and stores the priority.
        /// </summary>
        [Fact]
        public void NewPriorityIsStored()
        {
            using (var client = new ClientSession())
            {
                client.AnswerNext<PriorityDialog>(dialog =>
                {
                    ClientSession.Type(dialog, "descriptionTextBox", "Urgent");
                    ClientSession.Accept(dialog);
                });
                client.AddIn.HelpDeskModule.Commands["NewPriority"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Contains("Urgent", AdministrationAddIn.Instance.AdministrationModule.Service
                        .GetAllPriorityInfos(session).Select(p => p.Name));
                }
            }
        }

        /// <summary>
        /// New Work Order Status asks for the status's name (under an open or closed system status) and
        /// stores it.
        /// </summary>
        [Fact]
        public void NewWorkOrderStatusIsStored()
        {
            using (var client = new ClientSession())
            {
                client.AnswerNext<WorkOrderStatusDialog>(dialog =>
                {
                    ClientSession.Type(dialog, "descriptionTextBox", "Waiting for parts");
                    ClientSession.Accept(dialog);
                });
                client.AddIn.HelpDeskModule.Commands["NewWorkOrderStatus"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Contains("Waiting for parts", client.AddIn.HelpDeskModule.Service
                        .GetAllWorkOrderStatuses(session).Select(s => s.Name));
                }
            }
        }
    }
}
