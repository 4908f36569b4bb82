/*
 * Names the change-management module's commands as string constants whose values are the same as
 * their identifiers.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// The values copy their identifiers, so renaming a constant leaves the string unchanged. Only
  /// editing the literal changes the name other code receives, and a case change in the literal
  /// produces a different ordinal string.
  /// </summary>
  public static class ChangeManagementModuleCommandName
  {
    #region Constants (15) 
    public const string EmailAllActiveDecisionReviewersCommand = "EmailAllActiveDecisionReviewersCommand";
    public const string EmailDecisionReviewerCommand = "EmailDecisionReviewerCommand";
    public const string GetRequestForChangeFromDataRowCommand = "GetRequestForChangeFromDataRowCommand";
    /// <summary>
    /// Unlike most names here, the three policy names (NewChangeManagementPolicy,
    /// OpenChangeManagementPolicy, OpenChangeManagementPolicyFromLookupEdit) have no "Command"
    /// suffix, so that suffix cannot be assumed when building a name.
    /// </summary>
    public const string NewChangeManagementPolicy = "NewChangeManagementPolicy";
    public const string NewRequestForChangeCommand = "NewRequestForChangeCommand";
    public const string OpenChangeManagementPolicy = "OpenChangeManagementPolicy";
    public const string OpenChangeManagementPolicyFromLookupEdit = "OpenChangeManagementPolicyFromLookupEdit";
    public const string OpenRelatedWorkOrderCommand = "OpenRelatedWorkOrderCommand";
    public const string OpenRequestForChangeCommand = "OpenRequestForChangeCommand";
    public const string PrintRequestForChangeCommand = "PrintRequestForChangeCommand";
    public const string ReassignDecisionReviewerCommand = "ReassignDecisionReviewerCommand";
    public const string RequestForChangeCommand = "RequestForChangeCommand";
    public const string RespondToInformationRequestCommand = "RespondToInformationRequestCommand";
    public const string SearchRequestForChangesCommand = "SearchRequestForChangesCommand";
    public const string ShowRequestForChangePreviewCommand = "ShowRequestForChangePreviewCommand";
    #endregion Constants 
  }
}
