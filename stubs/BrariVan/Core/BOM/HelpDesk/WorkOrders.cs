// Stand-in for the product's business objects (BrariVan.Core.BOM.HelpDesk).

namespace BrariVan.Core.BOM.HelpDesk
{
    public class WorkOrder
    {
    }

    public class Incident : WorkOrder
    {
    }

    public class Assignment : WorkOrder
    {
    }

    public class IncidentTemplate : WorkOrder
    {
    }

    public class AssignmentTemplate : WorkOrder
    {
    }

    public class WorkOrderInfo
    {
    }

    public class WorkOrderInfoCollection
    {
    }

    public class IncidentTemplateInfo
    {
    }

    public class IncidentTemplateInfoCollection
    {
    }

    public class WorkOrderPermission
    {
    }

    public class WorkOrderPermissionCollection
    {
    }

    public class CopyWorkOrderResult
    {
    }

    public class WorkOrderLineItem
    {
    }

    public class WorkOrderAssetInfo
    {
    }

    public class OutcomeSummary
    {
    }

    public class WorkOrderNote
    {
    }

    public class ResolutionWorkOrderNote : WorkOrderNote
    {
    }

    public class EmailMessageWorkOrderNote : WorkOrderNote
    {
    }

    public enum WorkOrderNoteType
    {
    }

    public class WorkOrderNoteCategory
    {
    }

    public class IssueDescriptionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
    }

    public class ResolutionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
    }

    public class TechnicianWorkOrderNoteCategory : WorkOrderNoteCategory
    {
    }

    public class WorkOrderStatus
    {
    }

    public class WorkOrderStatusCollection
    {
    }

    public class WorkOrderStatusInfo
    {
    }

    public class WorkOrderStatusInfoCollection
    {
    }

    public class WorkOrderType
    {
    }

    public class WorkOrderTypeCollection
    {
    }

    public class WorkOrderTypeInfo
    {
    }

    public class WorkOrderTypeInfoCollection
    {
    }

    public class Outcome
    {
    }

    public class Reason
    {
    }

    public class ServiceLevelAgreement
    {
    }

    public class ServiceLevelAgreementInfo
    {
    }

    public class ServiceLevelAgreementInfoCollection
    {
    }

    public class WorkOrderSchedule
    {
    }

    public class WorkOrderPolicy
    {
    }

    public class WorkOrderLifecyclePolicy : WorkOrderPolicy
    {
    }

    public class WorkOrderLifecyclePolicyCollection
    {
    }

    public class SkillRoutingPolicy : WorkOrderPolicy
    {
    }

    public class EmailRequestPolicy : WorkOrderPolicy
    {
    }

    public class EmailMonitorAddress
    {
    }

    public class EmailMonitorAddressInfo
    {
    }

    public class EmailMonitorAddressInfoCollection
    {
    }

    public class Solution
    {
    }

    public class SolutionInfo
    {
    }

    public class SolutionInfoCollection
    {
    }

    public enum SolutionStateType
    {
    }

    public class KnowledgeBaseType
    {
    }

    public class KnowledgeBaseTypeCollection
    {
    }

    public class Technician
    {
    }

    public class TechnicianInfoCollection
    {
    }
}
