// Stand-in for the product's business objects (BrariVan.Core.BOM.HelpDesk): the notes of a work order
// (issue description, technician, resolution and e-mail message notes) and note categories.
using System;
using BrariVan.Core.BOM.Notification;

namespace BrariVan.Core.BOM.HelpDesk
{
    public enum WorkOrderNoteType
    {
        Issue,
        IssueDescription = Issue,
        Technician,
        TechnicianNote = Technician,
        Resolution,
        EmailMessage
    }

    public enum MessageNoteState
    {
        New,
        Pending,
        Set,
        Queued,
        Scheduled,
        Sent,
        Failed,
        SystemNotification,
        ApprovalNotification
    }

    /// <summary>A note of a work order; e-mail message notes also use the message fields.</summary>
    public class WorkOrderNote : BusinessObject
    {
        public WorkOrderNote(string createdBy)
        {
            CreatedBy = createdBy;
            CreatedDate = DateTime.Now;
        }

        public WorkOrder Parent
        {
            get { return Get<WorkOrder>(); }
            set { Set(value); }
        }

        public virtual WorkOrderNoteType WorkOrderNoteType
        {
            get { return Get<WorkOrderNoteType>(); }
            set { Set(value); }
        }

        public string Text
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public bool IsPrivate
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public WorkOrderNoteCategory Category
        {
            get { return Get<WorkOrderNoteCategory>(); }
            set { Set(value); }
        }

        public string CreatedBy
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public DateTime CreatedDate
        {
            get { return Get<DateTime>(); }
            set { Set(value); }
        }

        public string LastModifiedBy
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Setting it marks the note edited, and the edit pending until the store saves it.</summary>
        public DateTime? LastModifiedDate
        {
            get { return Get<DateTime?>(); }
            set
            {
                Set(value);
                IsEditPending = value != null;
            }
        }

        /// <summary>True when the note was not stored yet.</summary>
        public bool IsNew
        {
            get { return Id == 0; }
        }

        public bool IsEdited
        {
            get { return LastModifiedDate != null; }
        }

        /// <summary>True from an edit until the store saves the note (the store clears it).</summary>
        public bool IsEditPending
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public RecipientType RecipientType
        {
            get { return Get<RecipientType>(); }
            set { Set(value); }
        }

        public MessageNoteState MessageNoteState
        {
            get { return Get<MessageNoteState>(); }
            set { Set(value); }
        }

        public DateTime? MessageSentDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public bool IsTextMessage
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public string ToAddress
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string CcAddress
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string BccAddress
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string MessageSubject
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string MessageTemplateText
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public bool IncludeAttachments
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }
    }

    public class IssueDescriptionWorkOrderNote : WorkOrderNote
    {
        public IssueDescriptionWorkOrderNote(string createdBy)
            : base(createdBy)
        {
            WorkOrderNoteType = WorkOrderNoteType.Issue;
        }
    }

    public class TechnicianWorkOrderNote : WorkOrderNote
    {
        public TechnicianWorkOrderNote(string createdBy)
            : base(createdBy)
        {
            WorkOrderNoteType = WorkOrderNoteType.Technician;
        }
    }

    public class ResolutionWorkOrderNote : WorkOrderNote
    {
        public ResolutionWorkOrderNote(string createdBy)
            : base(createdBy)
        {
            WorkOrderNoteType = WorkOrderNoteType.Resolution;
        }
    }

    public class EmailMessageWorkOrderNote : WorkOrderNote
    {
        public EmailMessageWorkOrderNote(string createdBy)
            : this(createdBy, MessageNoteState.New)
        {
        }

        public EmailMessageWorkOrderNote(string createdBy, MessageNoteState messageNoteState)
            : base(createdBy)
        {
            WorkOrderNoteType = WorkOrderNoteType.EmailMessage;
            MessageNoteState = messageNoteState;
        }
    }

    public class WorkOrderNoteCollection : BusinessObjectCollection<WorkOrderNote>
    {
    }

    public class ResolutionWorkOrderNoteCollection : BusinessObjectCollection<ResolutionWorkOrderNote>
    {
    }

    public class EmailMessageWorkOrderNoteCollection : BusinessObjectCollection<EmailMessageWorkOrderNote>
    {
    }

    /// <summary>A category (activity code) of notes.</summary>
    public class WorkOrderNoteCategory : LockableBusinessObject
    {
        public WorkOrderNoteCategory()
        {
        }

        public WorkOrderNoteCategory(string name)
        {
            Name = name;
        }

        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>The name as shown and edited; there is no translation here, so it is the name.</summary>
        public string LocalizedDescription
        {
            get { return Name; }
            set { Name = value; }
        }
    }

    public class IssueDescriptionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
        public IssueDescriptionWorkOrderNoteCategory()
        {
        }

        public IssueDescriptionWorkOrderNoteCategory(string name)
            : base(name)
        {
        }
    }

    public class ResolutionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
        public ResolutionWorkOrderNoteCategory()
        {
        }

        public ResolutionWorkOrderNoteCategory(string name)
            : base(name)
        {
        }
    }

    public class TechnicianWorkOrderNoteCategory : WorkOrderNoteCategory
    {
        public TechnicianWorkOrderNoteCategory()
        {
        }

        public TechnicianWorkOrderNoteCategory(string name)
            : base(name)
        {
        }
    }

    /// <summary>Summary of a stored note category.</summary>
    public class WorkOrderNoteCategoryInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string LocalizedDescription
        {
            get { return Name; }
        }
    }

    public class IssueDescriptionWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo
    {
    }

    public class ResolutionWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo
    {
    }

    public class TechnicianWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo
    {
    }
}
