using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class ChangeManagementTests
    {
        /// <summary>
        /// The RFC grid's New Request for Change is enabled with no RFC selected and first asks for the
        /// change management policy; cancelling that opens no window. (No policy can be stored here: the
        /// policy dialog requires a matching criterion, and the refusing licence hides every criterion row.)
        /// </summary>
        [Fact]
        public void NewRequestForChangeFromTheGridMenuAsksForItsPolicyFirst()
        {
            using (var client = new ClientSession())
            {
                var explorer = (ChangeManagementExplorer)client.Window.ShowModule(client.AddIn.ChangeManagementModule);
                ToolStripItem newItem = ((Control)explorer.BrowseGrid).ContextMenuStrip.Items["newRFCToolStripMenuItem"];
                Assert.True(newItem.Enabled);
                bool asked = false;
                client.AnswerNext<ChangeManagementPolicySelectionDialog>(dialog =>
                {
                    asked = true;
                    dialog.Close();
                });
                newItem.PerformClick();
                client.AssertNoDialogs();
                Assert.True(asked);
                Assert.Empty(TDE.Editors);
            }
        }
    }
}
