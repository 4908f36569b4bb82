// Stand-in for the product's change management service (BrariVan.Business.ChangeManagement): requests for
// change, their decisions and the change management policies, kept in the in-memory store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;

namespace BrariVan.Business.ChangeManagement
{
    /// <summary>Record kinds of change management in the store.</summary>
    internal static class ChangeManagementKinds
    {
        public const string RequestForChange = "RequestForChange";
        public const string Decision = "Decision";
        public const string Policy = "ChangeManagementPolicy";
    }

    /// <summary>The change management service that <see cref="ChangeManagementFactory.GetInstance"/> hands out.</summary>
    public class ChangeManagement : IDisposable
    {
        internal ChangeManagement(Credentials credentials)
        {
            Credentials = credentials;
        }

        public Credentials Credentials { get; private set; }

        public void Dispose()
        {
        }

        // ---- policies ----

        public ChangeManagementPolicy BuildChangeManagementPolicy()
        {
            ChangeManagementPolicy policy = Records.Create<ChangeManagementPolicy>();
            Records.SetValue(policy, "IsEnabled", true);
            return policy;
        }

        public ChangeManagementPolicy GetChangeManagementPolicy(DBSession dbSession, int policyId)
        {
            return Records.Get<ChangeManagementPolicy>(dbSession, ChangeManagementKinds.Policy, policyId);
        }

        public void DeleteChangeManagementPolicy(DBSession dbSession, ChangeManagementPolicy policy)
        {
            Records.Delete(dbSession, ChangeManagementKinds.Policy, policy.Id);
        }

        public void PersistChangeManagementPolicy(DBSession dbSession, ChangeManagementPolicy policy)
        {
            Records.Persist(dbSession, ChangeManagementKinds.Policy, policy);
        }

        /// <summary>A plain text description of the policy.</summary>
        public string GetChangeManagementPolicyPreview(ChangeManagementPolicy policy)
        {
            if (policy == null)
            {
                return string.Empty;
            }
            List<string> lines = new List<string>();
            foreach (string name in new[] { "Name", "Description" })
            {
                string value = Records.GetString(policy, name);
                if (!string.IsNullOrEmpty(value))
                {
                    lines.Add(value);
                }
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>Finds the policy that the work order matches; false when none does.</summary>
        public bool TryGetPolicy(DBSession dbSession, WorkOrder workOrder, ref ChangeManagementPolicy policy)
        {
            ChangeManagementPolicy found = MatchingPolicy(dbSession, workOrder);
            if (found == null)
            {
                return false;
            }
            policy = found;
            return true;
        }

        /// <summary>Adds the work order (and, if asked, its assignments) with the policy each matches; true when any matched.</summary>
        public bool HasMatchingPolicies(DBSession dbSession, WorkOrder workOrder, bool includeAssignments, ref ChangeManagementPoliciesByWorkOrder matchingPolicies)
        {
            if (matchingPolicies == null)
            {
                matchingPolicies = new ChangeManagementPoliciesByWorkOrder();
            }
            List<WorkOrder> candidates = new List<WorkOrder> { workOrder };
            if (includeAssignments)
            {
                candidates.AddRange(HelpDesk.HelpDesk.FindAssignmentsOf(dbSession, workOrder.Id).Cast<WorkOrder>());
            }
            foreach (WorkOrder candidate in candidates)
            {
                ChangeManagementPolicy policy = MatchingPolicy(dbSession, candidate);
                if (policy != null)
                {
                    matchingPolicies[candidate] = policy;
                }
            }
            return matchingPolicies.Count > 0;
        }

        public bool HasAssignmentsMatchingPolicies(DBSession dbSession, IncidentTemplate template, ref ChangeManagementPoliciesByWorkOrder matchingPolicies)
        {
            if (matchingPolicies == null)
            {
                matchingPolicies = new ChangeManagementPoliciesByWorkOrder();
            }
            if (template == null)
            {
                return false;
            }
            foreach (Assignment assignment in HelpDesk.HelpDesk.FindAssignmentsOf(dbSession, template.Id))
            {
                ChangeManagementPolicy policy = MatchingPolicy(dbSession, assignment);
                if (policy != null)
                {
                    matchingPolicies[assignment] = policy;
                }
            }
            return matchingPolicies.Count > 0;
        }

        // ---- requests for change ----

        public RequestForChange GetRequestForChange(DBSession dbSession, int requestForChangeId)
        {
            return Records.Get<RequestForChange>(dbSession, ChangeManagementKinds.RequestForChange, requestForChangeId);
        }

        public RequestForChange GetRequestForChange(DBSession dbSession, WorkOrder workOrder)
        {
            return workOrder == null ? null : RequestOf(dbSession, workOrder.Id);
        }

        public bool IsChangeControlled(DBSession dbSession, WorkOrder workOrder)
        {
            return workOrder != null && RequestOf(dbSession, workOrder.Id) != null;
        }

        public bool IsChangeControlled(DBSession dbSession, WorkOrder workOrder, out RequestForChange requestForChange)
        {
            requestForChange = workOrder == null ? null : RequestOf(dbSession, workOrder.Id);
            return requestForChange != null;
        }

        public bool IsChangeControlled(DBSession dbSession, int workOrderId, out RequestForChange requestForChange)
        {
            requestForChange = RequestOf(dbSession, workOrderId);
            return requestForChange != null;
        }

        /// <summary>Whether the work order has a request for change that is not yet decided.</summary>
        public bool HasPendingRequestForChange(DBSession dbSession, int workOrderId)
        {
            RequestForChange request = RequestOf(dbSession, workOrderId);
            return request != null && !request.IsDecided
                && request.Status != RequestForChangeStatusType.Closed && request.Status != RequestForChangeStatusType.Cancelled;
        }

        /// <summary>A row object[] { request for change id, work order id } for each of the work orders that has a request for change.</summary>
        public IList FindRequestForChangesByWorkOrderIdList(DBSession dbSession, IdCollection workOrderIds)
        {
            List<object[]> found = new List<object[]>();
            foreach (int id in workOrderIds)
            {
                RequestForChange request = RequestOf(dbSession, id);
                if (request != null)
                {
                    found.Add(new object[] { request.Id, id });
                }
            }
            return found;
        }

        // ---- decisions ----

        /// <summary>The decision (from its request for change), or null.</summary>
        public Decision GetDecision(DBSession dbSession, int decisionId)
        {
            foreach (RequestForChange request in Records.All<RequestForChange>(dbSession, ChangeManagementKinds.RequestForChange))
            {
                Decision decision = request.Decisions.FirstOrDefault(d => d.Id == decisionId);
                if (decision != null)
                {
                    if (dbSession != null && dbSession.IsOpen)
                    {
                        dbSession.Track(ChangeManagementKinds.RequestForChange, request);
                    }
                    return decision;
                }
            }
            return null;
        }

        public void ReassignDecisionReviewer(DBSession dbSession, int decisionId, User user)
        {
            Decision decision = GetDecision(dbSession, decisionId);
            if (decision == null)
            {
                throw new InvalidOperationException("No decision " + decisionId + ".");
            }
            decision.DecisionReviewer = user;
            SaveRequestOf(dbSession, decision);
        }

        /// <summary>Records the reviewer's answer to a request for more information on the decision.</summary>
        public void RespondToInformationRequest(DBSession dbSession, int decisionId, string respondentName, string noteText)
        {
            Decision decision = GetDecision(dbSession, decisionId);
            if (decision == null)
            {
                throw new InvalidOperationException("No decision " + decisionId + ".");
            }
            DecisionNote note = new DecisionNote();
            note.Text = noteText;
            note.CreatedBy = respondentName;
            note.CreatedDate = DateTime.Now;
            decision.Notes.Add(note);
            if (decision.Status == DecisionStatusType.RequestInformation)
            {
                decision.Status = DecisionStatusType.RequestedInformation;
            }
            SaveRequestOf(dbSession, decision);
        }

        /// <summary>Mails every reviewer of the request for change who has not decided yet.</summary>
        public void SendReviewersManualEmail(DBSession dbSession, int requestForChangeId)
        {
            RequestForChange request = GetRequestForChange(dbSession, requestForChangeId);
            if (request == null)
            {
                return;
            }
            foreach (Decision decision in request.Decisions.Where(d => !d.IsDecided).ToList())
            {
                SendToReviewer(dbSession, request, decision);
            }
        }

        /// <summary>Mails the reviewer of the decision.</summary>
        public void SendReviewerManualEmail(DBSession dbSession, int decisionId)
        {
            Decision decision = GetDecision(dbSession, decisionId);
            if (decision != null)
            {
                SendToReviewer(dbSession, decision.RequestForChange, decision);
            }
        }

        /// <summary>The message that asks the reviewer of the decision about the request for change.</summary>
        public Message BuildManualNotificationMessageFromTemplate(DBSession dbSession, RequestForChange requestForChange, Decision decision)
        {
            Message message = new Message();
            string address = decision == null ? null : Records.AddressOf(decision.DecisionReviewer);
            if (!string.IsNullOrEmpty(address))
            {
                message.ToAddresses.Add(address);
            }
            int workOrderId = requestForChange == null ? 0 : requestForChange.WorkOrderId;
            message.Subject = "Request for change for work order " + workOrderId;
            message.Body = requestForChange == null ? string.Empty : (requestForChange.PolicyName ?? string.Empty);
            return message;
        }

        // ---- search ----

        public SearchHandler SearchChangeManagement(DBSession dbSession, string query)
        {
            return new SearchHandler(query, () => ChangeManagementViews.RequestRows(dbSession, r => true, query));
        }

        public DataSet GetChangeManagementSearchResults(DBSession dbSession, SearchHandler handler)
        {
            return handler.ResultsAsDataSet();
        }

        // ---- helpers ----

        /// <summary>Raises a request for change for the work order under the policy (when it has none yet), with a decision per reviewer.</summary>
        internal static RequestForChange RaiseRequestForChange(DBSession dbSession, WorkOrder workOrder, ChangeManagementPolicy policy)
        {
            RequestForChange request = RequestOf(dbSession, workOrder.Id);
            if (request != null)
            {
                return request;
            }
            request = new RequestForChange();
            request.WorkOrderId = workOrder.Id;
            request.PolicyName = policy.Name;
            request.ApprovalWorkflow = policy.ApprovalWorkflow;
            request.RequiredNumberOfApprovals = policy.RequiredNumberOfApprovals;
            request.Status = RequestForChangeStatusType.Active;
            Records.Persist(dbSession, ChangeManagementKinds.RequestForChange, request);
            foreach (ChangeReviewer reviewer in policy.Reviewers)
            {
                Decision decision = new Decision();
                decision.Id = Records.Store(dbSession).NextId(ChangeManagementKinds.Decision);
                decision.RequestForChange = request;
                decision.Status = DecisionStatusType.Undecided;
                decision.DecisionReviewer = Records.All<User>(dbSession, Administration.AdministrationKinds.User)
                    .FirstOrDefault(u => string.Equals(u.FullName, reviewer.FullName, StringComparison.OrdinalIgnoreCase));
                request.Decisions.Add(decision);
            }
            Records.Persist(dbSession, ChangeManagementKinds.RequestForChange, request);
            return request;
        }

        internal static RequestForChange RequestOf(DBSession dbSession, int workOrderId)
        {
            return Records.All<RequestForChange>(dbSession, ChangeManagementKinds.RequestForChange).FirstOrDefault(r => r.WorkOrderId == workOrderId);
        }

        private static void SaveRequestOf(DBSession dbSession, Decision decision)
        {
            if (decision.RequestForChange != null)
            {
                Records.Persist(dbSession, ChangeManagementKinds.RequestForChange, decision.RequestForChange);
            }
        }

        private static void SendToReviewer(DBSession dbSession, RequestForChange request, Decision decision)
        {
            Message message = new ChangeManagement(null).BuildManualNotificationMessageFromTemplate(dbSession, request, decision);
            string recipient = message.ToAddresses.Count > 0 ? message.ToAddresses.DelimitedAddresses() : (decision.DecisionReviewerFullName ?? string.Empty);
            Records.Store(dbSession).SendMail(Records.Holder(dbSession), recipient, message.Subject, message.Body);
        }

        private static ChangeManagementPolicy MatchingPolicy(DBSession dbSession, WorkOrder workOrder)
        {
            return PolicyMatching.FirstMatch(Records.All<ChangeManagementPolicy>(dbSession, ChangeManagementKinds.Policy), workOrder);
        }
    }

    /// <summary>Hands out change management service instances for a signed-in user.</summary>
    public static class ChangeManagementFactory
    {
        public static ChangeManagement GetInstance(Credentials credentials)
        {
            ServerSeed.Ensure(credentials);
            return new ChangeManagement(credentials);
        }
    }
}
