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

        /// <summary>
        /// New Service Level Agreement asks for the agreement's name in its dialog and stores it.
        /// </summary>
        [Fact]
        public void NewServiceLevelAgreementIsStored()
        {
            using (var client = new ClientSession())
            {
                client.AnswerNext<SLADialog>(dialog =>
                {
                    ClientSession.Type(dialog, "nameTextBox", "Gold");
                    ClientSession.Accept(dialog);
                });
                client.AddIn.HelpDeskModule.Commands["NewServiceLevelAgreement"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Contains("Gold", client.AddIn.HelpDeskModule.Service
                        .GetAllServiceLevelAgreementInfos(session).Select(s => s.IdentifierName));
                }
            }
        }

        /// <summary>
        /// New Work Order Type asks for the type's name in its dialog and stores it.
        /// </summary>
        [Fact]
        public void NewWorkOrderTypeIsStored()
        {
            using (var client = new ClientSession())
            {
                client.AnswerNext<WorkOrderTypeDialog>(dialog =>
                {
                    ClientSession.Type(dialog, "workOrderTypeTextBox", "Hardware");
                    ClientSession.Accept(dialog);
                });
                client.AddIn.HelpDeskModule.Commands["NewWorkOrderType"].Execute(this);
                client.AssertNoDialogs();
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Assert.Contains("Hardware", client.AddIn.HelpDeskModule.Service.GetAllTypes(session).Select(s => s.Name));
                }
            }
        }
    }
}
