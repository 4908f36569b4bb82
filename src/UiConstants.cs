/*
 * Holds internal metadata Ids, type and status Ids, sentinel values and strings such as column
 * names, a fully qualified type name and a list bullet.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  class UiConstants
  {
    #region Fields (24) 

    internal const int AssignmentMetadataId = 1380;
    internal const int AssignmentWorkOrderTypeId = 1;
    /// <summary>
    /// A fully qualified type name stored as a plain string, so renaming or moving that type does
    /// not update this value.
    /// </summary>
    internal const string AssetInfoSearchItem = "BrariVan.Core.BOM.Inventory.AssetInfo";
    /// <summary>
    /// Dialog text comes in caption and message pairs with consecutive metadata Ids: 1718/1719,
    /// 1720/1721 and 1722/1723.
    /// </summary>
    internal const int CannotModifyLockedWorkOrdersDialogCaptionMetadataId = 1720;
    internal const int CannotModifyLockedWorkOrdersDialogMessageMetadataId = 1721;
    internal const string CMPanelName = "Change Management";
    internal const int CloseOpenWorkOrdersBeforeModifyDialogCaptionMetadataId = 1722;
    internal const int CloseOpenWorkOrdersBeforeModifyDialogMessageMetadataId = 1723;
    internal const string DescriptionAndTechnicianNotesTabName = "DescriptionAndTechnicianNotesTabName";
    internal const int IncidentMetadataId = 1379;
    internal const int IncidentWithAssignmentsMetadataId = 1381;
    internal const int IncidentWorkOrderTypeId = 0;
    internal const int InsufficientRightsToModifyDialogCaptionMetadataId = 1718;
    internal const int InsufficientRightsToModifyDialogMessageMetadataId = 1719;
    internal const int IsLockedByMetadataId = 727;
    internal const int MaximumWorkOrdersToShowInErrorDialogs = 5;
    /// <summary>
    /// An unsaved work order uses Id 0 and no selection uses -1, so the two states can be told
    /// apart by Id alone.
    /// </summary>
    internal const int NewUnsavedWorkOrderId = 0;
    internal const int NoWorkOrderSelectedId = -1;
    internal const string PermitDeleteFieldName = "PermitDelete";
    internal const string PermitModifyFieldName = "PermitModify";
    internal const string RequestForChangeIdColumnName = "ChangeRequestId";
    /// <summary>
    /// The bullet text is two spaces, an asterisk and a space.
    /// </summary>
    internal const string UnorderedListBullet = "  * ";
    internal const string WorkOrderIdColumnName = "WOID";
    internal const int WorkOrderStatusIdOpen = 1;

    #endregion Fields 
  }
}
