// Stand-in for the product's business objects (BrariVan.Core.BOM.HelpDesk): statuses, types, service level
// agreements, knowledge base topics and solutions, e-mail monitor addresses and work order schedules, with
// their summaries (...Info) and collections.
using System;
using System.Globalization;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>A work order status; a status under one of the two system statuses (open, closed) takes its system status from it.</summary>
    public class WorkOrderStatus : LockableBusinessObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string LocalizedName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public bool CanBeChosen
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool CanBeParent
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public int DisplayOrder
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public bool IsSystemOwned
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public WorkOrderStatus Parent
        {
            get { return Get<WorkOrderStatus>(); }
            set { Set(value); }
        }

        public WorkOrderStatusCollection Statuses
        {
            get
            {
                return GetOrCreate(() => Children(new WorkOrderStatusCollection(),
                    (WorkOrderStatus status) => status.Parent = this,
                    (WorkOrderStatus status) => { if (status.Parent == this) { status.Parent = null; } }));
            }
        }

        /// <summary>The parent's system status; a system status (no parent) keeps its own.</summary>
        public WorkOrderSystemStatus SystemStatus
        {
            get { return Parent != null ? Parent.SystemStatus : Get<WorkOrderSystemStatus>(); }
            set { Set(value); }
        }
    }

    public class WorkOrderStatusCollection : BusinessObjectCollection<WorkOrderStatus>
    {
    }

    /// <summary>Summary of a stored work order status.</summary>
    public class WorkOrderStatusInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public WorkOrderSystemStatus SystemStatus
        {
            get { return Get<WorkOrderSystemStatus>(); }
            set { Set(value); }
        }
    }

    public class WorkOrderStatusInfoCollection : BusinessObjectCollection<WorkOrderStatusInfo>
    {
    }

    /// <summary>A work order type; its refinements are its sub-types (and theirs the categories).</summary>
    public class WorkOrderType : LockableBusinessObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public WorkOrderType Parent
        {
            get { return Get<WorkOrderType>(); }
            set { Set(value); }
        }

        public WorkOrderTypeCollection Refinements
        {
            get
            {
                return GetOrCreate(() => Children(new WorkOrderTypeCollection(),
                    (WorkOrderType type) => type.Parent = this,
                    (WorkOrderType type) => { if (type.Parent == this) { type.Parent = null; } }));
            }
        }
    }

    public class WorkOrderTypeCollection : BusinessObjectCollection<WorkOrderType>
    {
    }

    /// <summary>Summary of a stored work order type.</summary>
    public class WorkOrderTypeInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class WorkOrderTypeInfoCollection : BusinessObjectCollection<WorkOrderTypeInfo>
    {
    }

    /// <summary>A service level agreement and the lifecycle policies that it groups.</summary>
    public class ServiceLevelAgreement : LockableBusinessObject
    {
        public string IdentifierName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Summary
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public WorkOrderLifecyclePolicyCollection WorkOrderLifecyclePolicies
        {
            get
            {
                return GetOrCreate(() => Children(new WorkOrderLifecyclePolicyCollection(),
                    (WorkOrderLifecyclePolicy policy) => policy.ServiceLevelAgreement = this,
                    (WorkOrderLifecyclePolicy policy) => { if (policy.ServiceLevelAgreement == this) { policy.ServiceLevelAgreement = null; } }));
            }
        }

        public BaseAttachmentCollection Attachments
        {
            get { return GetOrCreate(() => new BaseAttachmentCollection()); }
        }
    }

    /// <summary>Summary of a stored service level agreement.</summary>
    public class ServiceLevelAgreementInfo : BusinessObject, IBOMInfoObject
    {
        public string IdentifierName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>The identifier name, under the name the add-in reads it by.</summary>
        public string Identifier
        {
            get { return IdentifierName; }
        }
    }

    public class ServiceLevelAgreementInfoCollection : BusinessObjectCollection<ServiceLevelAgreementInfo>
    {
    }

    /// <summary>A topic of the knowledge base; KnowledgeBaseTypes are its sub-topics.</summary>
    public class KnowledgeBaseType : LockableBusinessObject
    {
        /// <summary>A new topic is a top-level topic (nesting level 1) until it is added under a parent.</summary>
        public KnowledgeBaseType()
        {
            NestingLevel = 1;
        }

        /// <summary>Sets this topic's level and its sub-topics' levels below it.</summary>
        internal void SetNestingLevel(int level)
        {
            NestingLevel = level;
            foreach (KnowledgeBaseType child in KnowledgeBaseTypes)
            {
                child.SetNestingLevel(level + 1);
            }
        }

        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public KnowledgeBaseType Parent
        {
            get { return Get<KnowledgeBaseType>(); }
            set { Set(value); }
        }

        public KnowledgeBaseTypeCollection KnowledgeBaseTypes
        {
            get
            {
                return GetOrCreate(() => Children(new KnowledgeBaseTypeCollection(),
                    (KnowledgeBaseType topic) => { topic.Parent = this; topic.SetNestingLevel((NestingLevel ?? 1) + 1); },
                    (KnowledgeBaseType topic) => { if (topic.Parent == this) { topic.Parent = null; topic.SetNestingLevel(1); } }));
            }
        }

        /// <summary>1 for a top-level topic, one more for each level below.</summary>
        public int? NestingLevel
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        public long LastUpdated
        {
            get { return Get<long>(); }
            set { Set(value); }
        }
    }

    public class KnowledgeBaseTypeCollection : BusinessObjectCollection<KnowledgeBaseType>
    {
    }

    public enum SolutionStateType
    {
        Public,
        Private
    }

    /// <summary>A solution of the knowledge base, filed under a topic.</summary>
    public class Solution : LockableBusinessObject
    {
        public string Summary
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Description
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public bool IsPrivate
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public KnowledgeBaseType KnowledgeBaseType
        {
            get { return Get<KnowledgeBaseType>(); }
            set { Set(value); }
        }

        public DateTime? LastUpdatedDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public BaseAttachmentCollection Attachments
        {
            get { return GetOrCreate(() => new BaseAttachmentCollection()); }
        }
    }

    /// <summary>Summary of a stored solution.</summary>
    public class SolutionInfo : BusinessObject, IBOMInfoObject
    {
        public string Summary
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public bool IsPrivate
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public KnowledgeBaseType KnowledgeBaseType
        {
            get { return Get<KnowledgeBaseType>(); }
            set { Set(value); }
        }
    }

    public class SolutionInfoCollection : BusinessObjectCollection<SolutionInfo>
    {
    }

    /// <summary>A mailbox address that the e-mail monitor reads requests from.</summary>
    public class EmailMonitorAddress : LockableBusinessObject
    {
        /// <summary>The display name of the mailbox.</summary>
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public EmailContact Email
        {
            get { return GetOrCreate(() => new EmailContact()); }
        }

        /// <summary>The mailbox address (what the summary of the record shows).</summary>
        public string EmailAddress
        {
            get { return Email.Address; }
        }
    }

    /// <summary>Summary of a stored e-mail monitor address.</summary>
    public class EmailMonitorAddressInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string EmailAddress
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class EmailMonitorAddressInfoCollection : BusinessObjectCollection<EmailMonitorAddressInfo>
    {
    }

    public enum WorkOrderScheduleFrequencyType
    {
        Hourly,
        Daily,
        Weekly,
        Monthly
    }

    [Flags]
    public enum WorkOrderScheduleWeekDays
    {
        None = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }

    /// <summary>A schedule that creates work orders from a template; times of day are kept as text ("HH:mm").</summary>
    public class WorkOrderSchedule : LockableBusinessObject
    {
        /// <summary>A new schedule runs from today at the current time, every time unit, not bound to operating hours.</summary>
        public WorkOrderSchedule()
        {
            ObeyOperatingHours = false;
            Interval = 1;
            StartDate = DateTime.Today;
            StartTime = DateTime.Now.ToString("HH:mm", CultureInfo.InvariantCulture);
        }

        public bool IsEnabled
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public int? WorkOrderTemplateId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        public int? TechnicianId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        /// <summary>Changes are announced as "Frequency", the name that the schedule dialog listens for.</summary>
        public WorkOrderScheduleFrequencyType FrequencyType
        {
            get { return Get<WorkOrderScheduleFrequencyType>("Frequency"); }
            set { Set(value, "Frequency"); }
        }

        public int? Interval
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        public WorkOrderScheduleWeekDays WeekDays
        {
            get { return Get<WorkOrderScheduleWeekDays>(); }
            set { Set(value); }
        }

        public DateTime? StartDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public string StartTime
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string EndTime
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public bool? ObeyOperatingHours
        {
            get { return Get<bool?>(); }
            set { Set(value); }
        }

        public bool ExecuteOnWorkOrderCompletion
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>The date of one value with the time of day that a time text gives (midnight if none).</summary>
        public static DateTime MergeDateAndTime(DateTime date, string time)
        {
            TimeSpan timeOfDay;
            DateTime parsed;
            if (string.IsNullOrEmpty(time))
            {
                timeOfDay = TimeSpan.Zero;
            }
            else if (TimeSpan.TryParse(time, CultureInfo.InvariantCulture, out timeOfDay))
            {
            }
            else if (DateTime.TryParse(time, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed))
            {
                timeOfDay = parsed.TimeOfDay;
            }
            else
            {
                timeOfDay = TimeSpan.Zero;
            }
            return date.Date.Add(timeOfDay);
        }
    }

    public class WorkOrderAttachment : BaseAttachment
    {
    }

    public class SolutionAttachment : BaseAttachment
    {
    }
}
