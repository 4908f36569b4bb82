// Stand-in for the client's directory user picker (BrariVan.Utility.Common): no directory service is
// reachable from this client, so the picker returns as if the user cancelled it.
namespace BrariVan.Utility.Common
{
    public static class IDsObjectPickerDialog
    {
        /// <summary>
        /// Lets the user pick a directory account ("DOMAIN\user"); false when none was picked.
        /// </summary>
        public static bool SelectUser(out string selectedUserAccount)
        {
            selectedUserAccount = null;
            return false;
        }
    }
}
