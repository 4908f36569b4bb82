using System.Linq;
using BrariVan.Application.Framework.AOM;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class WorkOrderTests
    {
        [Fact]
        public void NewIncidentOpensItsWindow()
        {
            using (var client = new ClientSession())
            {
                client.Window.ShowModule(client.AddIn.HelpDeskModule);
                client.AddIn.HelpDeskModule.Commands[HelpDeskAddInCommandName.NewWorkOrder].Execute(this);
                client.AssertNoDialogs();
                WorkOrderDetailWindow window = TDE.Editors.OfType<WorkOrderDetailWindow>().Single();
                Assert.NotNull(window.WorkOrder);
            }
        }
    }
}
