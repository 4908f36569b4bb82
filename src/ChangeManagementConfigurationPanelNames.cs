/*
 * Five string constants name the change-management configuration panels, and each value is spelled
 * the same as its constant's name.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public class ChangeManagementConfigurationPanelNames
  {
    /// <summary>
    /// Code that matches panels by these strings must be updated with them, because renaming a
    /// constant alone leaves its string unchanged.
    /// </summary>
    public const string ChangeManagementLandingConfigurationPanel = "ChangeManagementLandingConfigurationPanel";
    public const string ChangeManagementPoliciesBaseDataPanel = "ChangeManagementPoliciesBaseDataPanel";
    public const string ChangeManagementSchedulingPanel = "ChangeManagementSchedulingPanel";
    public const string ChangeManagementNotificationsPanel = "ChangeManagementNotificationsPanel";
    public const string RequestForChangePrintOutputConfigurationPanel = "RequestForChangePrintOutputConfigurationPanel";
  }
}
