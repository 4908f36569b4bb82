/*
 * Pairs each help desk menu item's path string with an integer Id and defines keyboard shortcuts
 * as Windows Forms Keys values. Paths start with File, Edit or Tools. A third segment nests an
 * item under another, as the Email and SMS entries under Edit.NotifyTechnician show.
 */
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public static class HelpDeskMenuBarKeys
  {
    #region Constants (38) 
    public const string AssignToIncident = "Edit.AssignToIncident";
    public const int AssignToIncidentId = 1883;

    public const string ChangeStatus = "Edit.ChangeStatus";
    public const int ChangeStatusId = 1887;

    public const string ChangeTechnician = "Edit.ChangeTechnician";
    public const int ChangeTechnicianId = 1886;

    public const string CopyWorkOrder = "Edit.CopyWorkOrder";
    public const int CopyWorkOrderId = 525;

    /// <summary>
    /// Id 526 is also SolutionsMenuBarKeys.DeleteId, which has the path "Edit.Delete", and
    /// OpenWorkOrderId shares 1882 with SolutionsMenuBarKeys.OpenId. An Id here is therefore not
    /// tied to one path string.
    /// </summary>
    public const string DeleteWorkOrder = "Edit.DeleteWorkOrder";
    public const int DeleteWorkOrderId = 526;

    public const string EditWorkOrder = "Edit.EditWorkOrder";
    public const int EditWorkOrderId = 514;

    public const string EmailRequestor = "Edit.EmailRequestor";
    public const int EmailRequestorId = 1884;

    /// <summary>
    /// Exit, EditWorkOrder, ChangeStatus, ChangeTechnician, PrintDefault, PrintReport and the Email
    /// and SMS sub-items have no shortcut constant with a matching name in the Fields region.
    /// </summary>
    public const string Exit = "File.Exit";
    public const int ExitId = 524;

    public const string GoToWorkOrder = "Edit.GoToWorkOrder";
    public const int GoToWorkOrderId = 6365;

    public const string NewAssignment = "File.New.Assignment";
    public const int NewAssignmentId = 1881;

    public const string NewWorkOrder = "File.New.WorkOrder";
    public const int NewWorkOrderId = 1880;

    public const string NotifyTechnician = "Edit.NotifyTechnician";
    public const int NotifyTechnicianId = 1885;

    public const string EmailTechnician = "Edit.NotifyTechnician.Email";
    public const int EmailTechnicianId = 6709;

    public const string OpenWorkOrder = "File.OpenWorkOrder";
    public const int OpenWorkOrderId = 1882;

    public const string PrintDefault = "File.PrintDefault";
    public const int PrintDefaultId = 3853;

    public const string PrintReport = "File.PrintReport";
    public const int PrintReportId = 3852;

    public const string PromoteAssignment = "Edit.PromoteAssignment";
    public const int PromoteAssignmentId = 5833;

    public const string SMSTechnician = "Edit.NotifyTechnician.SMS";
    public const int SMSTechnicianId = 6710;

    /// <summary>
    /// The path "Tools.Search" and Id 536 are the same as SolutionsMenuBarKeys.SearchSolutions.
    /// ChangeManagementMenuBarKeys reuses Id 536 with the different path
    /// "Tools.SearchRequestForChange".
    /// </summary>
    public const string SearchWorkOrders = "Tools.Search";
    public const int SearchWorkOrdersId = 536;
    #endregion Constants 

    #region Fields (12) 
    public const Keys AssignToIncidentShortcutKeys = Keys.A | Keys.Shift | Keys.Control;
    public const Keys CopyWorkOrderShortcutKeys = Keys.C | Keys.Control;
    /// <summary>
    /// Keys.Delete has no modifier flag, so this shortcut is a single keypress.
    /// </summary>
    public const Keys DeleteWorkOrderShortcutKeys = Keys.Delete;
    public const Keys EmailRequestorShortcutKeys = Keys.M | Keys.Shift | Keys.Control;
    public const Keys GoToWorkOrderShortcutKeys = Keys.G | Keys.Control;
    public const Keys NewAssignmentShortcutKeys = Keys.J | Keys.Control;
    public const Keys NewWorkOrderShortcutKeys = Keys.W | Keys.Control;
    public const Keys NotifyTechnicianShortcutKeys = Keys.T | Keys.Shift | Keys.Control;
    public const Keys OpenWorkOrderShortcutKeys = Keys.O | Keys.Control;
    /// <summary>
    /// Differs from PrintWorkOrderShortcutKeys only by the Alt flag: Ctrl+Alt+P versus Ctrl+P.
    /// </summary>
    public const Keys PromoteAssignmentShortcutKeys = Keys.P | Keys.Control | Keys.Alt;
    public const Keys PrintWorkOrderShortcutKeys = Keys.P | Keys.Control;
    public const Keys SearchWorkOrdersShortcutKeys = Keys.F | Keys.Control;
    #endregion Fields 
  }
}
