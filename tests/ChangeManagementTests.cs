using BrariVan.Application.Framework.AOM;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class ChangeManagementTests
    {
        /// <summary>
        /// New Request for Change first asks for the change management policy; cancelling that (Esc, the
        /// dialog's cancel button) opens no window. (A policy needs matching criteria, which their licence
        /// items gate: with the licence server refusing, none can be made.)
        /// </summary>
        [Fact]
        public void NewRequestForChangeAsksForItsPolicyFirst()
        {
            using (var client = new ClientSession())
            {
                ChangeManagementModule module = client.AddIn.ChangeManagementModule;
                client.Window.ShowModule(module);
                bool asked = false;
                client.AnswerNext<ChangeManagementPolicySelectionDialog>(dialog =>
                {
                    asked = true;
                    dialog.CancelButton.PerformClick();
                });
                module.Commands[ChangeManagementModuleCommandName.NewRequestForChangeCommand].Execute(this);
                client.AssertNoDialogs();
                Assert.True(asked);
                Assert.Empty(TDE.Editors);
            }
        }
    }
}
