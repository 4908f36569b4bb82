// Stand-in for the client's help contexts of menu items (BrariVan.Application.Framework.Notification): the
// ids that the help window opens for a menu item.
namespace BrariVan.Application.Framework.Notification
{
    public enum MenuHelpContext
    {
        CommonToTechnician_PrintReport = 2000,
        RequestForChange_FileMenu_OpenRequestForChange = 2101,
        RequestForChange_FileMenu_OpenAssociatedWorkOrder = 2102,
        RequestForChange_FileMenu_PrintRequestsForChange = 2103
    }
}
