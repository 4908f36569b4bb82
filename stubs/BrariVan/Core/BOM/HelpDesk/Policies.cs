// Stand-in for the product's business objects (BrariVan.Core.BOM.HelpDesk): the work order policies (lifecycle,
// skill routing, e-mail request) with their matching criteria, notifications and escalations.
using System;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>A policy that applies to the work orders that match its criteria (requestor, department, location, type, priority).</summary>
    public class WorkOrderPolicy : RulesPolicy
    {
        public bool IsEnabled
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public UserInfo User
        {
            get { return Get<UserInfo>(); }
            set { Set(value); }
        }

        public DepartmentInfo Department
        {
            get { return Get<DepartmentInfo>(); }
            set { Set(value); }
        }

        public LocationInfo Location
        {
            get { return Get<LocationInfo>(); }
            set { Set(value); }
        }

        public WorkOrderTypeInfo Type
        {
            get { return Get<WorkOrderTypeInfo>(); }
            set { Set(value); }
        }

        public WorkOrderTypeInfo SubType
        {
            get { return Get<WorkOrderTypeInfo>(); }
            set { Set(value); }
        }

        public WorkOrderTypeInfo Category
        {
            get { return Get<WorkOrderTypeInfo>(); }
            set { Set(value); }
        }

        public PriorityInfo Priority
        {
            get { return Get<PriorityInfo>(); }
            set { Set(value); }
        }

        public bool IsUserDefined
        {
            get { return User != null; }
        }

        public bool IsDepartmentDefined
        {
            get { return Department != null; }
        }

        public bool IsLocationDefined
        {
            get { return Location != null; }
        }

        public bool IsTypeDefined
        {
            get { return Type != null; }
        }

        public bool IsSubTypeDefined
        {
            get { return SubType != null; }
        }

        public bool IsCategoryDefined
        {
            get { return Category != null; }
        }

        public bool IsPriorityDefined
        {
            get { return Priority != null; }
        }
    }

    /// <summary>A lifecycle policy of a service level agreement: due times, alarms, notifications and escalations.</summary>
    public class WorkOrderLifecyclePolicy : WorkOrderPolicy
    {
        public WorkOrderLifecyclePolicy()
        {
        }

        public WorkOrderLifecyclePolicy(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }

        public ServiceLevelAgreement ServiceLevelAgreement
        {
            get { return Get<ServiceLevelAgreement>(); }
            set { Set(value); }
        }

        public bool ShouldOverrideOperatingSchedule
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public WorkOrderLifecycleNotificationsRecipients Notifications
        {
            get { return GetOrCreate(() => new WorkOrderLifecycleNotificationsRecipients()); }
        }

        public WorkOrderLifecycleEscalations Escalations
        {
            get { return GetOrCreate(() => new WorkOrderLifecycleEscalations()); }
        }

        public TimeSpan RequiredTimeToResolution
        {
            get { return Get<TimeSpan>(); }
            set { Set(value); }
        }

        public int RequiredTimeToResolutionDays
        {
            get { return RequiredTimeToResolution.Days; }
            set { RequiredTimeToResolution = new TimeSpan(value, RequiredTimeToResolution.Hours, RequiredTimeToResolution.Minutes, 0); }
        }

        public int RequiredTimeToResolutionHours
        {
            get { return RequiredTimeToResolution.Hours; }
            set { RequiredTimeToResolution = new TimeSpan(RequiredTimeToResolution.Days, value, RequiredTimeToResolution.Minutes, 0); }
        }

        public int RequiredTimeToResolutionMinutes
        {
            get { return RequiredTimeToResolution.Minutes; }
            set { RequiredTimeToResolution = new TimeSpan(RequiredTimeToResolution.Days, RequiredTimeToResolution.Hours, value, 0); }
        }

        public TimeSpan ExpectedTimeToResolution
        {
            get { return Get<TimeSpan>(); }
            set { Set(value); }
        }

        public int ExpectedTimeToResolutionDays
        {
            get { return ExpectedTimeToResolution.Days; }
            set { ExpectedTimeToResolution = new TimeSpan(value, ExpectedTimeToResolution.Hours, ExpectedTimeToResolution.Minutes, 0); }
        }

        public int ExpectedTimeToResolutionHours
        {
            get { return ExpectedTimeToResolution.Hours; }
            set { ExpectedTimeToResolution = new TimeSpan(ExpectedTimeToResolution.Days, value, ExpectedTimeToResolution.Minutes, 0); }
        }

        public int ExpectedTimeToResolutionMinutes
        {
            get { return ExpectedTimeToResolution.Minutes; }
            set { ExpectedTimeToResolution = new TimeSpan(ExpectedTimeToResolution.Days, ExpectedTimeToResolution.Hours, value, 0); }
        }

        public TimeSpan PolicyPendingDueAlarmOffset
        {
            get { return Get<TimeSpan>(); }
            set { Set(value); }
        }

        public int PolicyPendingDueAlarmOffsetDays
        {
            get { return PolicyPendingDueAlarmOffset.Days; }
            set { PolicyPendingDueAlarmOffset = new TimeSpan(value, PolicyPendingDueAlarmOffset.Hours, PolicyPendingDueAlarmOffset.Minutes, 0); }
        }

        public int PolicyPendingDueAlarmOffsetHours
        {
            get { return PolicyPendingDueAlarmOffset.Hours; }
            set { PolicyPendingDueAlarmOffset = new TimeSpan(PolicyPendingDueAlarmOffset.Days, value, PolicyPendingDueAlarmOffset.Minutes, 0); }
        }

        public int PolicyPendingDueAlarmOffsetMinutes
        {
            get { return PolicyPendingDueAlarmOffset.Minutes; }
            set { PolicyPendingDueAlarmOffset = new TimeSpan(PolicyPendingDueAlarmOffset.Days, PolicyPendingDueAlarmOffset.Hours, value, 0); }
        }

        public TimeSpan ExpectedCompletionPendingDueAlarmOffset
        {
            get { return Get<TimeSpan>(); }
            set { Set(value); }
        }

        public int ExpectedCompletionPendingDueAlarmOffsetDays
        {
            get { return ExpectedCompletionPendingDueAlarmOffset.Days; }
            set { ExpectedCompletionPendingDueAlarmOffset = new TimeSpan(value, ExpectedCompletionPendingDueAlarmOffset.Hours, ExpectedCompletionPendingDueAlarmOffset.Minutes, 0); }
        }

        public int ExpectedCompletionPendingDueAlarmOffsetHours
        {
            get { return ExpectedCompletionPendingDueAlarmOffset.Hours; }
            set { ExpectedCompletionPendingDueAlarmOffset = new TimeSpan(ExpectedCompletionPendingDueAlarmOffset.Days, value, ExpectedCompletionPendingDueAlarmOffset.Minutes, 0); }
        }

        public int ExpectedCompletionPendingDueAlarmOffsetMinutes
        {
            get { return ExpectedCompletionPendingDueAlarmOffset.Minutes; }
            set { ExpectedCompletionPendingDueAlarmOffset = new TimeSpan(ExpectedCompletionPendingDueAlarmOffset.Days, ExpectedCompletionPendingDueAlarmOffset.Hours, value, 0); }
        }

        /// <summary>Copies this policy's settings (not its id or lock) onto another policy.</summary>
        public void CopyTo(WorkOrderLifecyclePolicy target)
        {
            CopyValuesTo(target, "Id", "LockedBy", "WasLocked", "WasAlreadyLockedBySelf");
        }
    }

    public class WorkOrderLifecyclePolicyCollection : BusinessObjectCollection<WorkOrderLifecyclePolicy>
    {
    }

    /// <summary>The lifecycle events that one kind of recipient is notified of.</summary>
    public class LifecycleEventNotifications : BindableObject
    {
        public LifecycleEventNotifications()
        {
        }

        public LifecycleEventNotifications(RecipientType recipientType)
        {
            RecipientType = recipientType;
        }

        /// <summary>Who these notifications go to.</summary>
        public RecipientType RecipientType
        {
            get { return Get<RecipientType>(); }
            set { Set(value); }
        }

        public bool Created
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool Modified
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool StatusModified
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool Completed
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool PolicyPendingDue
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool PolicyOverdue
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool ExpectedCompletionPendingDue
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool ExpectedCompletionOverdue
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }
    }

    /// <summary>Who a lifecycle policy notifies of which events: the requestor, the assigned technician, the technician escalated to.</summary>
    public class WorkOrderLifecycleNotificationsRecipients : BindableObject
    {
        public LifecycleEventNotifications RequestorNotifications
        {
            get { return GetOrCreate(() => new LifecycleEventNotifications(RecipientType.Requestor)); }
        }

        public LifecycleEventNotifications AssignedTechnicianNotifications
        {
            get { return GetOrCreate(() => new LifecycleEventNotifications(RecipientType.Technician)); }
        }

        public LifecycleEventNotifications EscalateToTechnicianNotifications
        {
            get { return GetOrCreate(() => new LifecycleEventNotifications(RecipientType.Technician)); }
        }
    }

    /// <summary>One escalation of a lifecycle policy: after an offset, to a technician.</summary>
    public class WorkOrderLifecycleEscalation : BindableObject
    {
        public TimeSpan Offset
        {
            get { return Get<TimeSpan>(); }
            set { Set(value); }
        }

        public int? TechnicianId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }
    }

    public class WorkOrderLifecycleEscalations : BusinessObjectCollection<WorkOrderLifecycleEscalation>
    {
    }

    /// <summary>A policy that names the technician for the work orders that match it.</summary>
    public class SkillRoutingPolicy : WorkOrderPolicy
    {
        public int? TechnicianId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }
    }

    /// <summary>A policy that turns e-mail requests matching its criteria into work orders.</summary>
    public class EmailRequestPolicy : WorkOrderPolicy
    {
        public EmailMonitorAddressInfo ToAddress
        {
            get { return Get<EmailMonitorAddressInfo>(); }
            set { Set(value); }
        }

        public string Subject
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public UserInfo Requestor
        {
            get { return Get<UserInfo>(); }
            set { Set(value); }
        }

        public DepartmentInfo RequestorDepartment
        {
            get { return Get<DepartmentInfo>(); }
            set { Set(value); }
        }

        public LocationInfo RequestorLocation
        {
            get { return Get<LocationInfo>(); }
            set { Set(value); }
        }

        public int? TemplateId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        public int? AssignedTechnicianId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        public bool SendAutoResponse
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool UseToAddressForNotifications
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool IsToAddressDefined
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool IsSubjectDefined
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool IsRequestorDefined
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool IsRequestorDepartmentDefined
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool IsRequestorLocationDefined
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>The default policy is the one that matches on nothing.</summary>
        public bool IsDefaultPolicy()
        {
            return !IsToAddressDefined && !IsSubjectDefined && !IsRequestorDefined
                && !IsRequestorDepartmentDefined && !IsRequestorLocationDefined;
        }
    }
}
