// Stand-in for the product's business objects (BrariVan.Core.BOM.HelpDesk): work orders (incidents,
// assignments and their templates), their invoice, requestor and summaries.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    public enum WorkOrderSystemStatus
    {
        Open,
        Closed
    }

    /// <summary>A work order: an incident, an assignment, or a template of either.</summary>
    public class WorkOrder : LockableBusinessObject
    {
        public string Summary
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public WorkOrderStatus Status
        {
            get { return Get<WorkOrderStatus>(); }
            set { Set(value); }
        }

        /// <summary>True when the status belongs to the closed system status.</summary>
        public bool IsClosed
        {
            get { return Status != null && Status.SystemStatus == WorkOrderSystemStatus.Closed; }
        }

        /// <summary>True until the store has given the work order an id.</summary>
        public bool IsWorkOrderNewAndUnsaved
        {
            get { return Id == 0; }
        }

        public PriorityInfo Priority
        {
            get { return Get<PriorityInfo>(); }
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

        public Requestor Requestor
        {
            get { return GetOrCreate(() => new Requestor()); }
            set { Set(value); }
        }

        public Invoice Invoice
        {
            get { return GetOrCreate(() => new Invoice()); }
            set { Set(value); }
        }

        public TechnicianInfo AssignedTechnician
        {
            get { return Get<TechnicianInfo>(); }
            set { Set(value); }
        }

        public DateTime? AssignedDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public DateTime? EnteredCompletionDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public DateTime? ExpectedCompletionDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public DateTime? PolicyDueDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public TechnicianInfo LastModifiedBy
        {
            get { return Get<TechnicianInfo>(); }
            set { Set(value); }
        }

        public DateTime? LastModifiedDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public int? AssetId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        /// <summary>Id of the lifecycle policy that applies to the work order, if any.</summary>
        public int? PolicyId
        {
            get { return Get<int?>(); }
            set { Set(value); }
        }

        public string NotificationCcAddress
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string NotificationBccAddress
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string SkillRoutingPolicyName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>The technician that the matching skill routing policy names (set by the service).</summary>
        public TechnicianInfo SkillRoutingTechnician
        {
            get { return Get<TechnicianInfo>(); }
            set { Set(value); }
        }

        /// <summary>
        /// False only when a skill routing technician is known and another technician is assigned, so that
        /// applying the routing technician is the user's choice.
        /// </summary>
        public bool CanSkillRoutingAutoApply
        {
            get
            {
                return SkillRoutingTechnician == null || AssignedTechnician == null
                    || SkillRoutingTechnician.Equals(AssignedTechnician);
            }
        }

        /// <summary>Assigns the skill routing technician.</summary>
        public void ApplySkillRoutingTechnician()
        {
            if (SkillRoutingTechnician != null)
            {
                AssignedTechnician = SkillRoutingTechnician;
                AssignedDate = DateTime.Now;
            }
        }

        public UserDefinedFieldsDictionary UserDefinedFields
        {
            get { return GetOrCreate(() => new UserDefinedFieldsDictionary()); }
        }

        public BaseAttachmentCollection Attachments
        {
            get { return GetOrCreate(() => new BaseAttachmentCollection()); }
        }

        /// <summary>Assignments created with the work order and not stored yet.</summary>
        public AssignmentCollection PendingAssignments
        {
            get { return GetOrCreate(() => new AssignmentCollection()); }
        }

        public WorkOrderNoteCollection IssueDescriptionAndTechnicianNotes
        {
            get
            {
                return GetOrCreate(() => Children(new WorkOrderNoteCollection(),
                    (WorkOrderNote note) => note.Parent = this,
                    (WorkOrderNote note) => { if (note.Parent == this) { note.Parent = null; } }));
            }
        }

        public ResolutionWorkOrderNoteCollection ResolutionNotes
        {
            get
            {
                return GetOrCreate(() => Children(new ResolutionWorkOrderNoteCollection(),
                    (ResolutionWorkOrderNote note) => note.Parent = this,
                    (ResolutionWorkOrderNote note) => { if (note.Parent == this) { note.Parent = null; } }));
            }
        }

        public EmailMessageWorkOrderNoteCollection EmailMessageNotes
        {
            get
            {
                return GetOrCreate(() => Children(new EmailMessageWorkOrderNoteCollection(),
                    (EmailMessageWorkOrderNote note) => note.Parent = this,
                    (EmailMessageWorkOrderNote note) => { if (note.Parent == this) { note.Parent = null; } }));
            }
        }

        /// <summary>Adds a note to the list of its kind and makes this work order its parent.</summary>
        public void AddNote(WorkOrderNote note)
        {
            if (note is ResolutionWorkOrderNote)
            {
                ResolutionNotes.Add((ResolutionWorkOrderNote)note);
            }
            else if (note is EmailMessageWorkOrderNote)
            {
                EmailMessageNotes.Add((EmailMessageWorkOrderNote)note);
            }
            else
            {
                IssueDescriptionAndTechnicianNotes.Add(note);
            }
        }
    }

    public class Incident : WorkOrder
    {
    }

    public class Assignment : WorkOrder
    {
        public int ParentIncidentId
        {
            get { return Get<int>(); }
            set { Set(value); }
        }
    }

    public class WorkOrderTemplate : WorkOrder
    {
        public string TemplateName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class IncidentTemplate : WorkOrderTemplate
    {
    }

    public class AssignmentTemplate : WorkOrderTemplate
    {
        public int ParentIncidentId
        {
            get { return Get<int>(); }
            set { Set(value); }
        }
    }

    public class AssignmentCollection : BusinessObjectCollection<Assignment>
    {
    }

    /// <summary>The requestor of a work order: a known user, or only a name.</summary>
    public class Requestor : BindableObject
    {
        /// <summary>The id of the user of the requestor, or null for a requestor known only by name.</summary>
        public int? Id
        {
            get { return User != null ? (int?)User.Id : null; }
        }

        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public User User
        {
            get { return Get<User>(); }
            set
            {
                Set(value);
                if (value != null)
                {
                    Name = value.FullName;
                }
            }
        }

        public PhoneContact Phone
        {
            get { return GetOrCreate(() => new PhoneContact()); }
        }

        /// <summary>The address that replies to the requestor go to.</summary>
        public EmailContact ReplyBack
        {
            get { return GetOrCreate(() => new EmailContact()); }
        }

        /// <summary>The reply address, else the user's e-mail address; false when there is none.</summary>
        public bool TryGetEmailAddress(out string address)
        {
            address = ReplyBack.Address;
            if (string.IsNullOrEmpty(address) && User != null)
            {
                address = User.Email.Address;
            }
            return !string.IsNullOrEmpty(address);
        }
    }

    /// <summary>The billing of a work order.</summary>
    public class Invoice : BindableObject
    {
        public IList<WorkOrderLineItem> LineItems
        {
            get { return GetOrCreate<IList<WorkOrderLineItem>>(() => new List<WorkOrderLineItem> { new WorkOrderLineItem() }); }
        }
    }

    public class WorkOrderLineItem : BindableObject
    {
        /// <summary>Hours worked; null when not given.</summary>
        public double? Hours
        {
            get { return Get<double?>(); }
            set { Set(value); }
        }

        public double? Charge
        {
            get { return Get<double?>(); }
            set { Set(value); }
        }

        public DepartmentInfo Department
        {
            get { return Get<DepartmentInfo>(); }
            set { Set(value); }
        }

        public DepartmentNumberInfo DepartmentNumber
        {
            get { return Get<DepartmentNumberInfo>(); }
            set { Set(value); }
        }

        public LocationInfo Location
        {
            get { return Get<LocationInfo>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored work order.</summary>
    public class WorkOrderInfo : BusinessObject, IBOMInfoObject
    {
        public string Summary
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public WorkOrderStatus Status
        {
            get { return Get<WorkOrderStatus>(); }
            set { Set(value); }
        }

        public string LockedBy
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class IncidentInfo : WorkOrderInfo
    {
    }

    public class AssignmentInfo : WorkOrderInfo
    {
        public int ParentIncidentId
        {
            get { return Get<int>(); }
            set { Set(value); }
        }
    }

    public class WorkOrderInfoCollection : BusinessObjectCollection<WorkOrderInfo>
    {
    }

    public class AssignmentInfoCollection : BusinessObjectCollection<AssignmentInfo>
    {
    }

    public class IncidentTemplateInfo : BusinessObject, IBOMInfoObject
    {
        public string TemplateName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Summary
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class IncidentTemplateInfoCollection : BusinessObjectCollection<IncidentTemplateInfo>
    {
    }

    /// <summary>What the current user may do with one work order; it starts from the signed-in user's rights.</summary>
    public class WorkOrderPermission : BusinessObject
    {
        public WorkOrderPermission()
        {
            BrariVan.Application.Framework.AOM.ClientSecurity security = BrariVan.Application.Framework.AOM.TDE.Security;
            CanBeViewed = security.IsAuthorizedForExecution(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.ViewWorkOrder);
            CanBeModified = security.IsAuthorizedForExecution(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.ModifyWorkOrder);
            CanBeDeleted = security.IsAuthorizedForExecution(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.DeleteWorkOrder);
        }

        public bool CanBeViewed
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool CanBeModified
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool CanBeDeleted
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }
    }

    public class WorkOrderPermissionCollection : BusinessObjectCollection<WorkOrderPermission>
    {
    }

    public enum CopyWorkOrderResultType
    {
        Successful,
        ParentIncidentClosed,
        ParentIncidentLocked,
        SourceWorkOrderLocked,
        UserDoesntHavePermissionToCopyAssignments
    }

    /// <summary>What a copy of a work order came to.</summary>
    public class CopyWorkOrderResult
    {
        public CopyWorkOrderResultType CopyWorkOrderResultType { get; set; }

        public WorkOrder UnlockableSourceWorkOrder { get; set; }

        public WorkOrder UnlockableParentIncident { get; set; }
    }

    /// <summary>The asset that a work order is about.</summary>
    public class WorkOrderAssetInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Identifier
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string LocalizedAssetTypeName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public LocationInfo Location
        {
            get { return Get<LocationInfo>(); }
            set { Set(value); }
        }

        public DepartmentInfo Department
        {
            get { return Get<DepartmentInfo>(); }
            set { Set(value); }
        }

        public DepartmentNumberInfo DepartmentNumber
        {
            get { return Get<DepartmentNumberInfo>(); }
            set { Set(value); }
        }

        public string Manufacturer
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Model
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Custom1
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Custom2
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Path of the asset's picture.</summary>
        public string Graphic
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public enum Outcome
    {
        Succeeded,
        Failed,
        Fail = Failed
    }

    public enum Reason
    {
        Unknown,
        Locked,
        Permission
    }

    /// <summary>The outcome of an action on one item, as an outcome list shows it.</summary>
    public class OutcomeSummary
    {
        public OutcomeSummary(string name, Outcome outcome, Reason reason, string description)
        {
            Name = name;
            Outcome = outcome;
            Reason = reason;
            Description = description;
        }

        public string Name { get; set; }

        public Outcome Outcome { get; set; }

        public Reason Reason { get; set; }

        public string Description { get; set; }
    }
}
