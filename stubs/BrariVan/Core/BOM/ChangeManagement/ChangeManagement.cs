// Stand-in for the product's business objects (BrariVan.Core.BOM.ChangeManagement): requests for change, the
// decisions of reviewers, and change management policies.
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.ChangeManagement
{
    public enum ApprovalWorkflowType
    {
        NoApprovalRequired,
        Sequential,
        Parallel
    }

    public enum RequestForChangeStatusType
    {
        Draft,
        Active,
        Closed,
        Cancelled
    }

    public enum DecisionStatusType
    {
        Undecided,
        RequestInformation,
        RequestedInformation,
        Approved,
        Rejected
    }

    /// <summary>A request for change raised for a work order, and the decisions of its reviewers.</summary>
    public class RequestForChange : LockableBusinessObject
    {
        public int WorkOrderId
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public string PolicyName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public ApprovalWorkflowType ApprovalWorkflow
        {
            get { return Get<ApprovalWorkflowType>(); }
            set { Set(value); }
        }

        public RequestForChangeStatusType Status
        {
            get { return Get<RequestForChangeStatusType>(); }
            set { Set(value); }
        }

        public int RequiredNumberOfApprovals
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public DateTime? DueDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public DateTime? FinalDecisionDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public DecisionCollection Decisions
        {
            get
            {
                return GetOrCreate(() => Children(new DecisionCollection(),
                    (Decision decision) => decision.RequestForChange = this,
                    (Decision decision) => { if (decision.RequestForChange == this) { decision.RequestForChange = null; } }));
            }
        }

        /// <summary>True once a final decision was made.</summary>
        public bool IsDecided
        {
            get { return FinalDecisionDate != null; }
        }

        public string LocalizedStatus
        {
            get { return Status.ToString(); }
        }

        public string LocalizedApprovalWorkflow
        {
            get { return ApprovalWorkflow.ToString(); }
        }
    }

    /// <summary>The decision of one reviewer on a request for change.</summary>
    public class Decision : LockableBusinessObject
    {
        public RequestForChange RequestForChange
        {
            get { return Get<RequestForChange>(); }
            set { Set(value); }
        }

        public User DecisionReviewer
        {
            get { return Get<User>(); }
            set { Set(value); }
        }

        public DecisionStatusType Status
        {
            get { return Get<DecisionStatusType>(); }
            set { Set(value); }
        }

        public DecisionNoteCollection Notes
        {
            get { return GetOrCreate(() => new DecisionNoteCollection()); }
        }

        public string DecisionReviewerFullName
        {
            get { return DecisionReviewer != null ? DecisionReviewer.FullName : null; }
        }

        /// <summary>True once the reviewer approved or rejected.</summary>
        public bool IsDecided
        {
            get { return Status == DecisionStatusType.Approved || Status == DecisionStatusType.Rejected; }
        }

        public string LocalizedStatus
        {
            get { return Status.ToString(); }
        }
    }

    public class DecisionCollection : BusinessObjectCollection<Decision>
    {
    }

    /// <summary>A note that a reviewer left on a decision.</summary>
    public class DecisionNote : BindableObject
    {
        public string Text
        {
            get { return Get<string>(); }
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

        public string LocalizedCategory
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class DecisionNoteCollection : BusinessObjectCollection<DecisionNote>
    {
    }

    /// <summary>A reviewer that a change management policy names, in review order.</summary>
    public class ChangeReviewer : BindableObject
    {
        public ChangeReviewer()
        {
        }

        public ChangeReviewer(string fullName, int order)
        {
            FullName = fullName;
            Order = order;
        }

        public string FullName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public int Order
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public User User
        {
            get { return Get<User>(); }
            set { Set(value); }
        }
    }

    public class ChangeReviewerCollection : BusinessObjectCollection<ChangeReviewer>
    {
    }

    /// <summary>A policy that puts matching work orders under change control, with its reviewers and notifications.</summary>
    public class ChangeManagementPolicy : WorkOrderPolicy
    {
        public ChangeManagementPolicy()
        {
            IsActive = true;
        }

        public bool IsActive
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public string Instructions
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public ApprovalWorkflowType ApprovalWorkflow
        {
            get { return Get<ApprovalWorkflowType>(); }
            set { Set(value); }
        }

        public int RequiredNumberOfApprovals
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public ChangeReviewerCollection Reviewers
        {
            get { return GetOrCreate(() => new ChangeReviewerCollection()); }
        }

        public bool ShouldOverrideOperatingHours
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public int TimeToApprovalDays
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public int TimeToApprovalHours
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public bool NotifyReviewersOfActive
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool NotifyReviewersOfCancelled
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool NotifyReviewersOfFinalDecision
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool NotifyReviewersOfInformationResponse
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool NotifyReviewersOfOverdue
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool NotifyTechnicianOfFinalDecision
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public bool NotifyTechnicianOfRequestForInformation
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>A copy of the policy (same id, same reviewer list) for editing apart.</summary>
        public ChangeManagementPolicy Clone()
        {
            return (ChangeManagementPolicy)CopyObject();
        }
    }

    public class ChangeManagementPolicyCollection : BusinessObjectCollection<ChangeManagementPolicy>
    {
    }

    /// <summary>The change management policy that each work order matches.</summary>
    public class ChangeManagementPoliciesByWorkOrder : Dictionary<WorkOrder, ChangeManagementPolicy>
    {
    }

    /// <summary>Thrown when a request for change or decision is asked to go to a state that its state forbids.</summary>
    public class InvalidWorkflowStateTransitionException : BaseException
    {
        public InvalidWorkflowStateTransitionException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }
    }

    /// <summary>Thrown when a request for change is not (or no longer) in the store.</summary>
    public class RequestForChangeNotFoundException : BaseException
    {
        public RequestForChangeNotFoundException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }
    }

    /// <summary>Thrown when a decision is not (or no longer) in the store.</summary>
    public class DecisionNotFoundException : BaseException
    {
        public DecisionNotFoundException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }
    }
}
