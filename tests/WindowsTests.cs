using System;
using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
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
