/*
 * Pairs each change-management menu item's dot-separated path, whose first segment is File or
 * Tools, with an integer Id, and defines the keyboard shortcuts for these commands as Windows
 * Forms Keys values.
 */
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public static class ChangeManagementMenuBarKeys
  {
    #region Constants (12) 
    public const string NewRequestForChange = "File.New.RequestForChange";
    public const int NewRequestForChangeId = 5986;

    /// <summary>
    /// The path and Id (3852) are the same as HelpDeskMenuBarKeys.PrintReport.
    /// </summary>
    public const string PrintReport = "File.PrintReport";
    public const int PrintReportId = 3852;

    public const string OpenAssociatedWorkOrder = "File.OpenAssociatedWorkOrder";
    public const int OpenAssociatedWorkOrderId = 5980;

    /// <summary>
    /// The path uses the singular "OpenRequestForChange" although the constant's name is plural;
    /// only the string value reaches other code.
    /// </summary>
    public const string OpenRequestsForChange = "File.OpenRequestForChange";
    public const int OpenRequestsForChangeId = 5981;

    public const string PrintRequestsForChange = "File.PrintRequestsForChange";
    public const int PrintRequestsForChangeId = 5979;

    public const string SearchRequestsForChange = "Tools.SearchRequestForChange";
    public const int SearchRequestsForChangeId = 536;
    #endregion Constants 

    #region Fields (5) 
    /// <summary>
    /// Each shortcut ORs a key code with modifier flags, so Keys.R | Keys.Shift | Keys.Control is
    /// Ctrl+Shift+R. OpenRFCShortcutKeys and PrintRFCShortcutKeys are the same combinations as the
    /// open and print shortcuts in HelpDeskMenuBarKeys.
    /// </summary>
    public const Keys NewItemShortcutKey = Keys.R | Keys.Shift | Keys.Control;
    public const Keys OpenRelatedWOShortcutKeys = Keys.O | Keys.Shift | Keys.Control;
    public const Keys OpenRFCShortcutKeys = Keys.O | Keys.Control;
    public const Keys PrintRFCShortcutKeys = Keys.P | Keys.Control;
    public const Keys SearchRFCShortcutKeys = Keys.F | Keys.Control;
    #endregion Fields 
  }
}
