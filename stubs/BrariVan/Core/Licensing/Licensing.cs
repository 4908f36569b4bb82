// Stand-in for the client's licence server (BrariVan.Core.Licensing): it always refuses. Nothing turns it on.
using System;

namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// The licensable items that the add-in asks about.
    /// </summary>
    public enum LicenseItemName
    {
        ActivityCodes,
        Attachments,
        ChangeManagementPolicyActiveDecision,
        ChangeManagementPolicyCancelledRequestForChange,
        ChangeManagementPolicyCategory,
        ChangeManagementPolicyDepartment,
        ChangeManagementPolicyFinalDecision,
        ChangeManagementPolicyInformationRequest,
        ChangeManagementPolicyInformationResponse,
        ChangeManagementPolicyLocation,
        ChangeManagementPolicyNotifyReviewers,
        ChangeManagementPolicyNotifyTechnician,
        ChangeManagementPolicyOverdueRequestForChange,
        ChangeManagementPolicyPriority,
        ChangeManagementPolicyRequestor,
        ChangeManagementPolicySubType,
        ChangeManagementPolicyType,
        EventPolicyCategory,
        EventPolicyDepartment,
        EventPolicyLocation,
        EventPolicyNotifyBackupTech,
        EventPolicyNotifyRequestor,
        EventPolicyNotifyTechnician,
        EventPolicyPendingOverdue,
        EventPolicyPriority,
        EventPolicyRequestor,
        EventPolicySubType,
        EventPolicyType,
        Journal,
        KnowledgeBaseForTechnicians,
        MaximumERMPolicyCount,
        Receive,
        ResolutionCodes,
        ScheduledWorkOrders,
        SkillsRouteCategory,
        SkillsRouteDepartment,
        SkillsRouteLocation,
        SkillsRoutePriority,
        SkillsRouteRequestor,
        SkillsRouteSubType,
        SkillsRouteType,
        Sla,
        TechnicianNotes,
        Templates,
        TieredTypes,
        TieredWorkOrders,
        WorkOrderAuditTrail
    }

    /// <summary>
    /// The names of licensable items as constants, for use in attributes.
    /// </summary>
    public static class LicenseItemNameKey
    {
        public const string Attachments = "Attachments";
    }

    /// <summary>
    /// Marks a tool strip item that is shown only when its licence item is licensed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class LicensableToolbarItemAttribute : Attribute
    {
        public LicensableToolbarItemAttribute(string licenseItemName)
        {
            LicenseItemName = licenseItemName;
        }

        public string LicenseItemName { get; private set; }
    }

    /// <summary>
    /// A licence: this one licenses nothing.
    /// </summary>
    public sealed class License
    {
        internal License()
        {
        }

        public bool IsItemLicensed(LicenseItemName item)
        {
            return false;
        }

        public int GetItemQuantity(LicenseItemName item)
        {
            return 0;
        }
    }

    /// <summary>
    /// The licence server as the client sees it. It refuses every item.
    /// </summary>
    public sealed class LicenseManager
    {
        private readonly License _license = new License();

        public bool IsItemLicensed(LicenseItemName item)
        {
            return _license.IsItemLicensed(item);
        }

        public int GetItemQuantity(LicenseItemName item)
        {
            return _license.GetItemQuantity(item);
        }

        public License GetLicense()
        {
            return _license;
        }
    }
}
