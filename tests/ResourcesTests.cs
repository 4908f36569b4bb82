/*
 * Reads one bitmap and two icons from the add-in's Resources properties and checks that each
 * loads, and that the bitmap and first icon have a positive width.
 */
using System.Drawing;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void PlaceholderArtLoadsAsBitmapsAndIcons()
        {
            Bitmap bitmap = Resources.AddAssignment;
            Icon icon = Resources._10___journal;
            Icon helpDeskIcon = Resources.helpdesk_16x16;
            Assert.NotNull(bitmap);
            Assert.NotNull(icon);
            Assert.NotNull(helpDeskIcon);
            // The help desk icon is checked only for null, not for width.
            Assert.True(bitmap.Width > 0 && icon.Width > 0);
        }
    }
}
