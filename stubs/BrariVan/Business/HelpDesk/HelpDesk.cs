// Stand-in for the product's help desk service (BrariVan.Business.HelpDesk): work orders, templates, statuses,
// types, note categories, policies, solutions and topics kept in the in-memory store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>Why a work order cannot be opened (see <see cref="HelpDesk.VerifyOpenWorkOrderAction"/>).</summary>
    public enum OpenWorkOrderFailureReason
    {
        None,
        NotFound,
        InsufficientRights
    }

    /// <summary>Record kinds of the help desk in the store.</summary>
    internal static class HelpDeskKinds
    {
        public const string WorkOrder = "WorkOrder";
        public const string WorkOrderNote = "WorkOrderNote";
        public const string WorkOrderStatus = "WorkOrderStatus";
        public const string WorkOrderType = "WorkOrderType";
        public const string WorkOrderNoteCategory = "WorkOrderNoteCategory";
        public const string WorkOrderSchedule = "WorkOrderSchedule";
        public const string ServiceLevelAgreement = "ServiceLevelAgreement";
        public const string LifecyclePolicy = "WorkOrderLifecyclePolicy";
        public const string SkillRoutingPolicy = "SkillRoutingPolicy";
        public const string EmailRequestPolicy = "EmailRequestPolicy";
        public const string EmailMonitorAddress = "EmailMonitorAddress";
        public const string Solution = "Solution";
        public const string KnowledgeBaseType = "KnowledgeBaseType";
        public const string AutoLogEntry = "AutoLogEntry";
        public const string NotificationTemplate = "NotificationTemplate";
    }

    /// <summary>
    /// The help desk service that <see cref="HelpDeskFactory.GetInstance"/> hands out. Every instance works on the
    /// same store.
    /// </summary>
    public class HelpDesk : IDisposable
    {
        private static readonly HelpDeskConfigurationManager _configurationManager = new HelpDeskConfigurationManager();

        internal HelpDesk(Credentials credentials)
        {
            Credentials = credentials;
        }

        public Credentials Credentials { get; private set; }

        /// <summary>The help desk's settings (notes, email monitor, rules, ...).</summary>
        public static HelpDeskConfigurationManager ConfigurationManager
        {
            get
            {
                return _configurationManager;
            }
        }

        public void Dispose()
        {
        }

        // ---- work orders ----

        public WorkOrder BuildWorkOrder(WorkOrder workOrder, TechnicianInfo technician)
        {
            if (workOrder == null)
            {
                workOrder = Records.Create<WorkOrder>();
            }
            if (Records.GetValue(workOrder, "Status") == null)
            {
                Records.SetValue(workOrder, "Status", GetOpenWorkOrderStatus(null));
            }
            if (technician != null && workOrder.AssignedTechnician == null)
            {
                workOrder.AssignedTechnician = technician;
            }
            if (Records.GetValue(workOrder, "OpenedDate") is DateTime && (DateTime)Records.GetValue(workOrder, "OpenedDate") == default(DateTime))
            {
                Records.SetValue(workOrder, "OpenedDate", DateTime.Now);
            }
            return workOrder;
        }

        public Assignment BuildAssignment(Incident incident)
        {
            Assignment assignment = Records.Create<Assignment>();
            if (incident != null)
            {
                Records.SetValue(assignment, "ParentIncidentId", incident.Id);
                Records.SetValue(assignment, "Requestor", Records.GetValue(incident, "Requestor"));
                Records.SetValue(assignment, "Type", Records.GetValue(incident, "Type"));
            }
            Records.SetValue(assignment, "Status", GetOpenWorkOrderStatus(null));
            return assignment;
        }

        public WorkOrder GetWorkOrder(DBSession dbSession, int workOrderId, bool lockWorkOrder)
        {
            WorkOrder workOrder = Records.Get<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder, workOrderId);
            LockIfAsked(dbSession, workOrder, lockWorkOrder);
            return workOrder;
        }

        public Incident GetIncident(DBSession dbSession, int workOrderId, bool lockWorkOrder)
        {
            Incident incident = Records.Get<Incident>(dbSession, HelpDeskKinds.WorkOrder, workOrderId);
            LockIfAsked(dbSession, incident, lockWorkOrder);
            return incident;
        }

        public Assignment GetAssignment(DBSession dbSession, int workOrderId, bool lockWorkOrder)
        {
            Assignment assignment = Records.Get<Assignment>(dbSession, HelpDeskKinds.WorkOrder, workOrderId);
            LockIfAsked(dbSession, assignment, lockWorkOrder);
            return assignment;
        }

        public AssignmentInfo GetAssignmentInfo(DBSession dbSession, int workOrderId)
        {
            return Records.Info<AssignmentInfo>(Records.Get<Assignment>(dbSession, HelpDeskKinds.WorkOrder, workOrderId));
        }

        public WorkOrderInfo GetWorkOrderInfo(DBSession dbSession, int workOrderId)
        {
            return WorkOrderInfoOf(dbSession, Records.Get<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder, workOrderId));
        }

        public WorkOrderInfoCollection GetWorkOrderInfos(DBSession dbSession, IdCollection workOrderIds)
        {
            List<WorkOrderInfo> infos = new List<WorkOrderInfo>();
            foreach (int id in workOrderIds)
            {
                WorkOrderInfo info = GetWorkOrderInfo(dbSession, id);
                if (info != null)
                {
                    infos.Add(info);
                }
            }
            return Records.Collect<WorkOrderInfoCollection>(infos);
        }

        public void PersistWorkOrder(DBSession dbSession, WorkOrder workOrder)
        {
            PersistWorkOrder(dbSession, workOrder, null);
        }

        public void PersistWorkOrder(DBSession dbSession, WorkOrder workOrder, ChangeManagementPolicy changeManagementPolicy)
        {
            bool isNew = workOrder.Id <= 0;
            if (Records.GetValue(workOrder, "Status") == null)
            {
                Records.SetValue(workOrder, "Status", GetOpenWorkOrderStatus(dbSession));
            }
            SaveWorkOrder(dbSession, workOrder);
            if (isNew)
            {
                Records.Lock(dbSession, HelpDeskKinds.WorkOrder, workOrder);
            }
            if (changeManagementPolicy != null)
            {
                ChangeManagement.ChangeManagement.RaiseRequestForChange(dbSession, workOrder, changeManagementPolicy);
            }
        }

        public void PersistPendingAssignments(DBSession dbSession, Incident incident)
        {
            object pending = Records.GetValue(incident, "PendingAssignments");
            System.Collections.IEnumerable assignments = pending as System.Collections.IEnumerable;
            if (assignments == null)
            {
                return;
            }
            foreach (object item in assignments.Cast<object>().ToList())
            {
                Assignment assignment = item as Assignment;
                if (assignment != null)
                {
                    Records.SetValue(assignment, "ParentIncidentId", incident.Id);
                    PersistWorkOrder(dbSession, assignment);
                }
            }
            System.Collections.IList list = pending as System.Collections.IList;
            if (list != null)
            {
                list.Clear();
            }
        }

        public void StoreAttachmentsFromTemplate(Incident incident, object pendingAssignments)
        {
            // The templates' attachments are the work orders' own objects in this store: nothing to copy.
        }

        /// <summary>Reloads the work order's notes from the stored record (notes that others added appear).</summary>
        public void RefreshWorkOrderNotes(DBSession dbSession, WorkOrder workOrder)
        {
            WorkOrder stored = Records.Get<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder, workOrder.Id);
            if (stored == null)
            {
                return;
            }
            foreach (WorkOrderNote note in stored.IssueDescriptionAndTechnicianNotes.Cast<WorkOrderNote>()
                .Concat(stored.ResolutionNotes.Cast<WorkOrderNote>())
                .Concat(stored.EmailMessageNotes.Cast<WorkOrderNote>()).ToList())
            {
                bool known = workOrder.IssueDescriptionAndTechnicianNotes.Cast<WorkOrderNote>()
                    .Concat(workOrder.ResolutionNotes.Cast<WorkOrderNote>())
                    .Concat(workOrder.EmailMessageNotes.Cast<WorkOrderNote>())
                    .Any(n => n.Equals(note));
                if (!known)
                {
                    workOrder.AddNote(note);
                }
            }
        }

        public void LockWorkOrder(DBSession dbSession, WorkOrder workOrder)
        {
            Records.Lock(dbSession, HelpDeskKinds.WorkOrder, workOrder);
        }

        public void UnlockWorkOrder(DBSession dbSession, WorkOrder workOrder)
        {
            Records.Unlock(dbSession, HelpDeskKinds.WorkOrder, workOrder);
        }

        public bool VerifyOpenWorkOrderAction(DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason openFailureReason)
        {
            if (Records.Get<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder, workOrderId) == null)
            {
                openFailureReason = OpenWorkOrderFailureReason.NotFound;
                return false;
            }
            openFailureReason = OpenWorkOrderFailureReason.None;
            return true;
        }

        /// <summary>What the signed-in user may do with the work order (everything, while it exists).</summary>
        public WorkOrderPermission GetWorkOrderPermission(DBSession dbSession, int workOrderId)
        {
            bool exists = Records.Store(dbSession).Contains(HelpDeskKinds.WorkOrder, workOrderId);
            WorkOrderPermission permission = new WorkOrderPermission();
            permission.Id = workOrderId;
            permission.CanBeViewed = exists;
            permission.CanBeModified = exists;
            permission.CanBeDeleted = exists;
            return permission;
        }

        public WorkOrderPermissionCollection GetWorkOrderPermissions(DBSession dbSession, IdCollection workOrderIds)
        {
            List<WorkOrderPermission> permissions = new List<WorkOrderPermission>();
            foreach (int id in workOrderIds)
            {
                permissions.Add(GetWorkOrderPermission(dbSession, id));
            }
            return Records.Collect<WorkOrderPermissionCollection>(permissions);
        }

        /// <summary>The incidents that the given assignments belong to.</summary>
        public IdCollection GetParentIncidents(DBSession dbSession, IdCollection workOrderIds)
        {
            IdCollection parents = new IdCollection();
            foreach (int id in workOrderIds)
            {
                Assignment assignment = Records.Store(dbSession).Get(HelpDeskKinds.WorkOrder, id) as Assignment;
                if (assignment != null && !parents.Contains(assignment.ParentIncidentId))
                {
                    parents.Add(assignment.ParentIncidentId);
                }
            }
            return parents;
        }

        /// <summary>Deletes the work orders (and an incident's assignments); those locked by someone else are left and listed.</summary>
        public void DeleteWorkOrdersInBatch(DBSession dbSession, IdCollection workOrderIds, bool ignoreLocks, out IdCollection failedLocks)
        {
            failedLocks = Records.Create<IdCollection>();
            string holder = Records.Holder(dbSession);
            foreach (int id in workOrderIds)
            {
                string lockHolder = Records.Store(dbSession).LockHolder(HelpDeskKinds.WorkOrder, id);
                if (!ignoreLocks && lockHolder != null && !string.Equals(lockHolder, holder, StringComparison.OrdinalIgnoreCase))
                {
                    failedLocks.Add(id);
                    continue;
                }
                foreach (Assignment assignment in FindAssignmentsOf(dbSession, id))
                {
                    Records.Delete(dbSession, HelpDeskKinds.WorkOrder, assignment.Id);
                }
                Records.Delete(dbSession, HelpDeskKinds.WorkOrder, id);
            }
        }

        public bool TryCopyWorkOrder(DBSession dbSession, WorkOrder source, int numberOfCopies, bool copyAssignments, bool copyAttachments, ChangeManagementPoliciesByWorkOrder matchingPolicies, out IdCollection copiedWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            copiedWorkOrderIds = Records.Create<IdCollection>();
            copyWorkOrderResult = new CopyWorkOrderResult();
            string holder = Records.Holder(dbSession);
            string sourceHolder = Records.Store(dbSession).LockHolder(HelpDeskKinds.WorkOrder, source.Id);
            if (sourceHolder != null && !string.Equals(sourceHolder, holder, StringComparison.OrdinalIgnoreCase))
            {
                Records.SetValue(source, "LockedBy", sourceHolder);
                copyWorkOrderResult.CopyWorkOrderResultType = CopyWorkOrderResultType.SourceWorkOrderLocked;
                copyWorkOrderResult.UnlockableSourceWorkOrder = source;
                return false;
            }
            Assignment sourceAssignment = source as Assignment;
            if (sourceAssignment != null)
            {
                Incident parent = Records.Get<Incident>(dbSession, HelpDeskKinds.WorkOrder, sourceAssignment.ParentIncidentId);
                string parentHolder = parent == null ? null : Records.Store(dbSession).LockHolder(HelpDeskKinds.WorkOrder, parent.Id);
                if (parentHolder != null && !string.Equals(parentHolder, holder, StringComparison.OrdinalIgnoreCase))
                {
                    Records.SetValue(parent, "LockedBy", parentHolder);
                    copyWorkOrderResult.CopyWorkOrderResultType = CopyWorkOrderResultType.ParentIncidentLocked;
                    copyWorkOrderResult.UnlockableParentIncident = parent;
                    return false;
                }
            }
            for (int i = 0; i < numberOfCopies; i++)
            {
                WorkOrder copy = CopyOf(source);
                Records.SetValue(copy, "Status", GetOpenWorkOrderStatus(dbSession));
                SaveWorkOrder(dbSession, copy);
                copiedWorkOrderIds.Add(copy.Id);
                if (copyAssignments)
                {
                    foreach (Assignment assignment in FindAssignmentsOf(dbSession, source.Id))
                    {
                        Assignment assignmentCopy = (Assignment)CopyOf(assignment);
                        Records.SetValue(assignmentCopy, "ParentIncidentId", copy.Id);
                        SaveWorkOrder(dbSession, assignmentCopy);
                    }
                }
            }
            copyWorkOrderResult.CopyWorkOrderResultType = CopyWorkOrderResultType.Successful;
            return true;
        }

        // ---- assignments and incidents ----

        public AssignmentCollection FindAllAssignments(DBSession dbSession, int incidentId)
        {
            return Records.Collect<AssignmentCollection>(FindAssignmentsOf(dbSession, incidentId));
        }

        public AssignmentInfoCollection FindAllAssignmentInfos(DBSession dbSession, int incidentId)
        {
            return Records.InfoCollection<AssignmentInfoCollection, AssignmentInfo>(FindAssignmentsOf(dbSession, incidentId));
        }

        public int GetAssignmentsCount(DBSession dbSession, int incidentId)
        {
            return FindAssignmentsOf(dbSession, incidentId).Count;
        }

        public int GetOpenAssignmentsCount(DBSession dbSession, int incidentId)
        {
            return FindAssignmentsOf(dbSession, incidentId).Count(a => !IsClosed(a));
        }

        public int GetAssignmentTemplateCount(DBSession dbSession, int templateId)
        {
            return GetAssignmentsCount(dbSession, templateId);
        }

        public int GetOpenAssignmentTemplateCount(DBSession dbSession, int templateId)
        {
            return GetOpenAssignmentsCount(dbSession, templateId);
        }

        public bool IsLastOpenAssignment(DBSession dbSession, Assignment assignment)
        {
            List<Assignment> open = FindAssignmentsOf(dbSession, assignment.ParentIncidentId).Where(a => !IsClosed(a)).ToList();
            return open.Count == 1 && open[0].Id == assignment.Id;
        }

        /// <summary>Turns an incident into an assignment of another incident: the same record, now a child.</summary>
        public Assignment ConvertIncidentToAssignment(DBSession dbSession, Incident incident, Incident parentIncident)
        {
            Assignment assignment = new Assignment();
            Records.CopyAllValues(incident, assignment, "PendingAssignments", "WasLocked", "WasAlreadyLockedBySelf", "LockedBy");
            assignment.ParentIncidentId = parentIncident.Id;
            foreach (Assignment child in FindAssignmentsOf(dbSession, incident.Id))
            {
                Records.SetValue(child, "ParentIncidentId", parentIncident.Id);
                Records.Persist(dbSession, HelpDeskKinds.WorkOrder, child);
            }
            Records.Persist(dbSession, HelpDeskKinds.WorkOrder, assignment);
            return assignment;
        }

        /// <summary>Turns an assignment into an incident of its own (the same record, without a parent).</summary>
        public Incident CreateIncidentFromAssignment(DBSession dbSession, Assignment assignment)
        {
            Incident incident = new Incident();
            Records.CopyAllValues(assignment, incident, "ParentIncidentId", "WasLocked", "WasAlreadyLockedBySelf", "LockedBy");
            Records.Persist(dbSession, HelpDeskKinds.WorkOrder, incident);
            return incident;
        }

        // ---- status changes ----

        public WorkOrderStatus GetOpenWorkOrderStatus(DBSession dbSession)
        {
            return Records.All<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus).FirstOrDefault(s => !StatusIsClosed(s));
        }

        public WorkOrderStatus GetClosedWorkOrderStatus(DBSession dbSession)
        {
            return Records.All<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus).FirstOrDefault(StatusIsClosed);
        }

        /// <summary>
        /// Sets the work order's status (and completion date when it closes) and adds the note. Refused with a
        /// <see cref="WorkOrderStatusChangeException"/> when someone else holds the work order, when the status is
        /// not a stored one, or when an assignment would reopen under a closed incident.
        /// </summary>
        public void ChangeWorkOrderStatus(DBSession dbSession, WorkOrder workOrder, Technician technician, WorkOrderStatus newWorkOrderStatus, WorkOrderNote workOrderNote, DateTime dateCompleted)
        {
            Assignment assignment = workOrder as Assignment;
            string holder = Records.Store(dbSession).LockHolder(HelpDeskKinds.WorkOrder, workOrder.Id);
            if (holder != null && !string.Equals(holder, Records.Holder(dbSession), StringComparison.OrdinalIgnoreCase))
            {
                throw new WorkOrderStatusChangeException(assignment != null ? HelpDeskErrorCode.AssignmentCouldNotBeLockedError : HelpDeskErrorCode.IncidentCouldNotBeLockedError, workOrder.Id);
            }
            if (newWorkOrderStatus == null || Records.Get<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus, newWorkOrderStatus.Id) == null)
            {
                throw new WorkOrderStatusChangeException(StatusIsClosed(newWorkOrderStatus) ? HelpDeskErrorCode.InvalidClosedWorkOrderStatusError : HelpDeskErrorCode.InvalidOpenWorkOrderStatusError, workOrder.Id);
            }
            if (assignment != null && IsClosed(assignment) && !StatusIsClosed(newWorkOrderStatus))
            {
                Incident parent = Records.Get<Incident>(dbSession, HelpDeskKinds.WorkOrder, assignment.ParentIncidentId);
                if (parent != null && IsClosed(parent))
                {
                    throw new WorkOrderStatusChangeException(HelpDeskErrorCode.AssignmentCouldNotBeReopenedError, workOrder.Id, parent.Id);
                }
            }
            SetStatus(workOrder, newWorkOrderStatus, dateCompleted);
            AddNote(workOrder, workOrderNote);
            SaveWorkOrder(dbSession, workOrder);
        }

        public void CloseIncident(DBSession dbSession, Incident incident, WorkOrderStatus newWorkOrderStatus, DateTime dateCompleted, Technician technician, WorkOrderNote workOrderNote)
        {
            foreach (Assignment assignment in FindAssignmentsOf(dbSession, incident.Id).Where(a => !IsClosed(a)))
            {
                SetStatus(assignment, newWorkOrderStatus, dateCompleted);
                SaveWorkOrder(dbSession, assignment);
            }
            ChangeWorkOrderStatus(dbSession, incident, technician, newWorkOrderStatus, workOrderNote, dateCompleted);
        }

        public void CloseAssignment(DBSession dbSession, Assignment assignment, WorkOrderStatus newWorkOrderStatus, DateTime dateCompleted, Technician technician, WorkOrderNote workOrderNote, bool closeParentWorkOrder)
        {
            ChangeWorkOrderStatus(dbSession, assignment, technician, newWorkOrderStatus, workOrderNote, dateCompleted);
            if (closeParentWorkOrder)
            {
                Incident parent = Records.Get<Incident>(dbSession, HelpDeskKinds.WorkOrder, assignment.ParentIncidentId);
                if (parent != null)
                {
                    ChangeWorkOrderStatus(dbSession, parent, technician, newWorkOrderStatus, null, dateCompleted);
                }
            }
        }

        // ---- templates ----

        public IncidentTemplate GetIncidentTemplate(DBSession dbSession, int templateId)
        {
            return Records.Get<IncidentTemplate>(dbSession, HelpDeskKinds.WorkOrder, templateId);
        }

        public IncidentTemplateInfo GetIncidentTemplateInfo(DBSession dbSession, int templateId)
        {
            return Records.Info<IncidentTemplateInfo>(GetIncidentTemplate(dbSession, templateId));
        }

        public IncidentTemplate ConvertTemplate(DBSession dbSession, IncidentTemplateInfo info)
        {
            return info == null ? null : GetIncidentTemplate(dbSession, info.Id);
        }

        /// <summary>Applies a template to an incident: the template's values fill the incident; its assignments become pending assignments.</summary>
        public void ApplyIncidentTemplate(DBSession dbSession, Incident incident, IncidentTemplate template, TechnicianInfo technician, bool overwrite)
        {
            if (template == null)
            {
                return;
            }
            int id = incident.Id;
            foreach (string name in new[] { "Type", "Priority", "Task", "Description", "Subject", "AssignedTechnician", "Category", "SubType", "Location", "Department" })
            {
                object value = Records.GetValue(template, name);
                if (value != null && (overwrite || Records.GetValue(incident, name) == null))
                {
                    Records.SetValue(incident, name, value);
                }
            }
            DataStore.SetIdOf(incident, id);
            object pending = Records.GetValue(incident, "PendingAssignments");
            if (pending != null)
            {
                List<Assignment> built = new List<Assignment>();
                foreach (WorkOrder child in Records.All<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder).Where(w => Records.GetInt(w, "ParentIncidentId") == template.Id))
                {
                    Assignment assignment = BuildAssignment(incident);
                    Records.CopyProperties(child, assignment);
                    DataStore.SetIdOf(assignment, 0);
                    Records.SetValue(assignment, "ParentIncidentId", incident.Id);
                    built.Add(assignment);
                }
                Records.AddAll(pending, built);
            }
        }

        // ---- work order details that follow a change of field ----

        public void HandleAssignedTechnicianChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandleCategoryChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandleSubTypeChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandleTypeChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandlePriorityChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandleLocationChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandleWorkOrderAssetChanged(DBSession dbSession, WorkOrder workOrder)
        {
        }

        public void HandleWorkOrderRequestorChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandlePolicyMatchingCriteriaChanged(DBSession dbSession, WorkOrder workOrder)
        {
            ApplyPolicies(dbSession, workOrder);
        }

        public void HandleExpectedCompletionDateChanged(DBSession dbSession, WorkOrder workOrder)
        {
        }

        public void HandleWorkOrderDepartmentChanged(DBSession dbSession, WorkOrder workOrder, DepartmentInfo departmentInfo, DepartmentInfoCollection departments, DepartmentNumberInfoCollection departmentNumbers)
        {
            Records.SetValue(workOrder, "DepartmentId", departmentInfo == null ? (object)null : departmentInfo.Id);
        }

        public void HandleWorkOrderDepartmentNumberChanged(DBSession dbSession, WorkOrder workOrder, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departments, DepartmentNumberInfoCollection departmentNumbers)
        {
            Records.SetValue(workOrder, "DepartmentNumberId", departmentNumberInfo == null ? (object)null : departmentNumberInfo.Id);
        }

        /// <summary>
        /// Applies the lifecycle policy that the work order meets: its id, and the due and expected completion
        /// dates its times to resolution give (counted from now).
        /// </summary>
        public void ExecuteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrder workOrder)
        {
            WorkOrderLifecyclePolicy policy = PolicyMatching.FirstMatch(Records.All<WorkOrderLifecyclePolicy>(dbSession, HelpDeskKinds.LifecyclePolicy), workOrder);
            workOrder.PolicyId = policy == null ? (int?)null : policy.Id;
            if (policy != null)
            {
                DateTime now = DateTime.Now;
                if (policy.RequiredTimeToResolution > TimeSpan.Zero)
                {
                    workOrder.PolicyDueDate = now + policy.RequiredTimeToResolution;
                }
                if (policy.ExpectedTimeToResolution > TimeSpan.Zero)
                {
                    workOrder.ExpectedCompletionDate = now + policy.ExpectedTimeToResolution;
                }
            }
        }

        /// <summary>Assigns the technician of the matching skill routing policy when that is not the user's choice to make.</summary>
        public void ExecuteSkillRoutingPolicy(DBSession dbSession, WorkOrder workOrder)
        {
            ApplySkillRouting(dbSession, workOrder);
            if (workOrder.SkillRoutingTechnician != null && workOrder.CanSkillRoutingAutoApply)
            {
                workOrder.ApplySkillRoutingTechnician();
            }
        }

        // ---- billing ----

        /// <summary>The technician's hourly charge rate, or null when none is recorded.</summary>
        public double? GetTechnicianRate(DBSession dbSession, TechnicianInfo technician)
        {
            if (technician == null)
            {
                return null;
            }
            object stored = Records.Store(dbSession).Get(Administration.AdministrationKinds.Technician, technician.Id);
            object rate = Records.GetValue(stored, "Rate") ?? Records.GetValue(stored, "ChargeRate");
            if (rate is double)
            {
                return (double)rate;
            }
            if (rate is decimal)
            {
                return (double)(decimal)rate;
            }
            return null;
        }

        /// <summary>Charges the work order's time at its technician's rate.</summary>
        public void CalculateBilling(DBSession dbSession, WorkOrder workOrder)
        {
            double? rate = GetTechnicianRate(dbSession, workOrder.AssignedTechnician);
            object minutes = Records.GetValue(workOrder, "TotalTime") ?? Records.GetValue(workOrder, "TimeSpent");
            if (rate.HasValue && minutes is int)
            {
                Records.SetValue(workOrder, "ChargeRate", rate.Value);
                Records.SetValue(workOrder, "TotalCharge", rate.Value * (int)minutes / 60.0);
            }
        }

        // ---- history, preview, asset ----

        /// <summary>The work order's history: what each save changed, oldest first.</summary>
        public AutoLogEntryCollection GetAllWorkOrderAutoLogEntries(DBSession dbSession, int workOrderId)
        {
            return Records.Collect<AutoLogEntryCollection>(Records.All<AutoLogEntry>(dbSession, AutoLogKind(workOrderId)));
        }

        /// <summary>A plain HTML summary of a stored work order.</summary>
        public string GetWorkOrderPreview(DBSession dbSession, int workOrderId)
        {
            WorkOrder workOrder = Records.Get<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder, workOrderId);
            if (workOrder == null)
            {
                return string.Empty;
            }
            System.Text.StringBuilder html = new System.Text.StringBuilder("<html><body>");
            html.Append("<h1>").Append(System.Net.WebUtility.HtmlEncode(workOrder.Id.ToString())).Append("</h1>");
            object requestor = Records.GetValue(workOrder, "Requestor");
            foreach (string value in new[]
            {
                workOrder.Summary,
                workOrder.Status == null ? null : workOrder.Status.Name,
                Records.GetString(Records.GetValue(requestor, "User"), "FullName") ?? Records.GetString(requestor, "Name"),
                workOrder.AssignedTechnician == null ? null : workOrder.AssignedTechnician.Name
            })
            {
                if (!string.IsNullOrEmpty(value))
                {
                    html.Append("<p>").Append(System.Net.WebUtility.HtmlEncode(value)).Append("</p>");
                }
            }
            return html.Append("</body></html>").ToString();
        }

        public WorkOrderAssetInfo GetWorkOrderAssetInfo(DBSession dbSession, int assetId)
        {
            object asset = Records.Store(dbSession).Get(Inventory.InventoryKinds.Asset, assetId);
            return asset == null ? null : Records.Info<WorkOrderAssetInfo>(asset);
        }

        public WorkOrderSchedule GetWorkOrderSchedule(DBSession dbSession, int scheduleId)
        {
            return Records.Get<WorkOrderSchedule>(dbSession, HelpDeskKinds.WorkOrderSchedule, scheduleId);
        }

        public void PersistWorkOrderSchedule(DBSession dbSession, WorkOrderSchedule schedule)
        {
            Records.Persist(dbSession, HelpDeskKinds.WorkOrderSchedule, schedule);
        }

        // ---- statuses ----

        public WorkOrderStatusCollection GetAllWorkOrderStatuses(DBSession dbSession)
        {
            return Records.Collect<WorkOrderStatusCollection>(Records.All<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus));
        }

        /// <summary>The statuses that others derive from (the system's open and closed statuses).</summary>
        public WorkOrderStatusCollection GetAllWorkOrderStatusParents(DBSession dbSession)
        {
            return Records.Collect<WorkOrderStatusCollection>(Records.All<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus)
                .Where(s => Records.GetValue(s, "Parent") == null));
        }

        public WorkOrderStatusInfo GetWorkOrderStatusInfo(DBSession dbSession, int id)
        {
            return Records.Info<WorkOrderStatusInfo>(Records.Get<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus, id));
        }

        public void PersistWorkOrderStatus(DBSession dbSession, WorkOrderStatus status)
        {
            Records.Persist(dbSession, HelpDeskKinds.WorkOrderStatus, status);
        }

        public WorkOrderStatus Convert(DBSession dbSession, WorkOrderStatusInfo info)
        {
            return info == null ? null : Records.Get<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus, info.Id);
        }

        // ---- types ----

        public WorkOrderTypeCollection GetAllTypes(DBSession dbSession)
        {
            return Records.Collect<WorkOrderTypeCollection>(Records.All<WorkOrderType>(dbSession, HelpDeskKinds.WorkOrderType)
                .Where(t => Records.GetValue(t, "Parent") == null));
        }

        public WorkOrderTypeInfo GetWorkOrderTypeInfo(DBSession dbSession, int id)
        {
            return Records.Info<WorkOrderTypeInfo>(Records.Get<WorkOrderType>(dbSession, HelpDeskKinds.WorkOrderType, id));
        }

        public void PersistWorkOrderType(DBSession dbSession, WorkOrderType workOrderType)
        {
            Records.Persist(dbSession, HelpDeskKinds.WorkOrderType, workOrderType);
        }

        public void DeleteWorkOrderType(DBSession dbSession, WorkOrderType workOrderType)
        {
            foreach (WorkOrderType child in Records.All<WorkOrderType>(dbSession, HelpDeskKinds.WorkOrderType).Where(t => DataStore.IdOf(Records.GetValue(t, "Parent")) == workOrderType.Id).ToList())
            {
                DeleteWorkOrderType(dbSession, child);
            }
            DeleteUnlessHeld(dbSession, HelpDeskKinds.WorkOrderType, workOrderType.Id);
        }

        public WorkOrderType Convert(DBSession dbSession, WorkOrderTypeInfo info)
        {
            return info == null ? null : Records.Get<WorkOrderType>(dbSession, HelpDeskKinds.WorkOrderType, info.Id);
        }

        // ---- note categories ----

        public void PersistWorkOrderNoteCategory(DBSession dbSession, WorkOrderNoteCategory category)
        {
            Records.Persist(dbSession, HelpDeskKinds.WorkOrderNoteCategory, category);
        }

        public WorkOrderNoteCategoryInfo GetWorkOrderNoteCategoryInfo(DBSession dbSession, int id)
        {
            return Records.Info<WorkOrderNoteCategoryInfo>(Records.Get<WorkOrderNoteCategory>(dbSession, HelpDeskKinds.WorkOrderNoteCategory, id));
        }

        public BindingCollection<WorkOrderNoteCategory> FindWorkOrderNoteCategoriesByName(DBSession dbSession, string name)
        {
            return CategoriesNamed<WorkOrderNoteCategory>(dbSession, name);
        }

        public IssueDescriptionWorkOrderNoteCategory GetIssueDescriptionNoteCategory(DBSession dbSession, int id)
        {
            return Records.Get<IssueDescriptionWorkOrderNoteCategory>(dbSession, HelpDeskKinds.WorkOrderNoteCategory, id);
        }

        public IssueDescriptionWorkOrderNoteCategoryInfo GetIssueDescriptionNoteCategoryInfo(DBSession dbSession, int id)
        {
            return Records.Info<IssueDescriptionWorkOrderNoteCategoryInfo>(GetIssueDescriptionNoteCategory(dbSession, id));
        }

        public BindingCollection<IssueDescriptionWorkOrderNoteCategory> FindIssueDescriptionWorkOrderNoteCategoriesByName(DBSession dbSession, string name)
        {
            return CategoriesNamed<IssueDescriptionWorkOrderNoteCategory>(dbSession, name);
        }

        public void DeleteIssueDescriptionWorkOrderNoteCategory(DBSession dbSession, IssueDescriptionWorkOrderNoteCategory category)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.WorkOrderNoteCategory, category.Id);
        }

        public IssueDescriptionWorkOrderNoteCategory Convert(DBSession dbSession, IssueDescriptionWorkOrderNoteCategoryInfo info)
        {
            return info == null ? null : GetIssueDescriptionNoteCategory(dbSession, info.Id);
        }

        public ResolutionWorkOrderNoteCategory GetResolutionNoteCategory(DBSession dbSession, int id)
        {
            return Records.Get<ResolutionWorkOrderNoteCategory>(dbSession, HelpDeskKinds.WorkOrderNoteCategory, id);
        }

        public ResolutionWorkOrderNoteCategoryInfo GetResolutionNoteCategoryInfo(DBSession dbSession, int id)
        {
            return Records.Info<ResolutionWorkOrderNoteCategoryInfo>(GetResolutionNoteCategory(dbSession, id));
        }

        public BindingCollection<ResolutionWorkOrderNoteCategory> FindResolutionWorkOrderNoteCategoriesByName(DBSession dbSession, string name)
        {
            return CategoriesNamed<ResolutionWorkOrderNoteCategory>(dbSession, name);
        }

        public void DeleteResolutionWorkOrderNoteCategory(DBSession dbSession, ResolutionWorkOrderNoteCategory category)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.WorkOrderNoteCategory, category.Id);
        }

        public ResolutionWorkOrderNoteCategory Convert(DBSession dbSession, ResolutionWorkOrderNoteCategoryInfo info)
        {
            return info == null ? null : GetResolutionNoteCategory(dbSession, info.Id);
        }

        public TechnicianWorkOrderNoteCategory GetTechnicianNoteCategory(DBSession dbSession, int id)
        {
            return Records.Get<TechnicianWorkOrderNoteCategory>(dbSession, HelpDeskKinds.WorkOrderNoteCategory, id);
        }

        public TechnicianWorkOrderNoteCategoryInfo GetTechnicianNoteCategoryInfo(DBSession dbSession, int id)
        {
            return Records.Info<TechnicianWorkOrderNoteCategoryInfo>(GetTechnicianNoteCategory(dbSession, id));
        }

        public BindingCollection<TechnicianWorkOrderNoteCategory> FindTechnicianWorkOrderNoteCategoriesByName(DBSession dbSession, string name)
        {
            return CategoriesNamed<TechnicianWorkOrderNoteCategory>(dbSession, name);
        }

        public void DeleteTechnicianWorkOrderNoteCategory(DBSession dbSession, TechnicianWorkOrderNoteCategory category)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.WorkOrderNoteCategory, category.Id);
        }

        public TechnicianWorkOrderNoteCategory Convert(DBSession dbSession, TechnicianWorkOrderNoteCategoryInfo info)
        {
            return info == null ? null : GetTechnicianNoteCategory(dbSession, info.Id);
        }

        // ---- service level agreements and policies ----

        public ServiceLevelAgreementInfoCollection GetAllServiceLevelAgreementInfos(DBSession dbSession)
        {
            return Records.InfoCollection<ServiceLevelAgreementInfoCollection, ServiceLevelAgreementInfo>(Records.All<ServiceLevelAgreement>(dbSession, HelpDeskKinds.ServiceLevelAgreement));
        }

        public ServiceLevelAgreementInfo GetServiceLevelAgreementInfo(DBSession dbSession, int id)
        {
            return Records.Info<ServiceLevelAgreementInfo>(Records.Get<ServiceLevelAgreement>(dbSession, HelpDeskKinds.ServiceLevelAgreement, id));
        }

        public void PersistServiceLevelAgreement(DBSession dbSession, ServiceLevelAgreement sla)
        {
            Records.Persist(dbSession, HelpDeskKinds.ServiceLevelAgreement, sla);
        }

        public ServiceLevelAgreement Convert(DBSession dbSession, ServiceLevelAgreementInfo info)
        {
            return info == null ? null : Records.Get<ServiceLevelAgreement>(dbSession, HelpDeskKinds.ServiceLevelAgreement, info.Id);
        }

        public WorkOrderLifecyclePolicy GetWorkOrderLifecyclePolicy(DBSession dbSession, int? policyId)
        {
            return policyId.HasValue ? Records.Get<WorkOrderLifecyclePolicy>(dbSession, HelpDeskKinds.LifecyclePolicy, policyId.Value) : null;
        }

        public void PersistWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy policy)
        {
            Records.Persist(dbSession, HelpDeskKinds.LifecyclePolicy, policy);
        }

        public SkillRoutingPolicy GetSkillRoutingPolicy(DBSession dbSession, int policyId)
        {
            return Records.Get<SkillRoutingPolicy>(dbSession, HelpDeskKinds.SkillRoutingPolicy, policyId);
        }

        public void PersistSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy policy)
        {
            Records.Persist(dbSession, HelpDeskKinds.SkillRoutingPolicy, policy);
        }

        public EmailRequestPolicy GetEmailRequestPolicy(DBSession dbSession, int policyId)
        {
            return Records.Get<EmailRequestPolicy>(dbSession, HelpDeskKinds.EmailRequestPolicy, policyId);
        }

        public void PersistEmailRequestPolicy(DBSession dbSession, EmailRequestPolicy policy)
        {
            Records.Persist(dbSession, HelpDeskKinds.EmailRequestPolicy, policy);
        }

        public void DeleteEmailRequestPolicy(DBSession dbSession, EmailRequestPolicy policy)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.EmailRequestPolicy, policy.Id);
        }

        /// <summary>Whether another policy of the same kind has the same name.</summary>
        public bool IsDuplicatePolicyName(DBSession dbSession, RulesPolicy policy)
        {
            return PoliciesLike(dbSession, policy).Any(p => string.Equals(p.Name, policy.Name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Whether another policy of the same kind matches on the same criteria; returns it.</summary>
        public bool IsDuplicatePolicyCriteria(DBSession dbSession, RulesPolicy policy, out RulesPolicy duplicatePolicy)
        {
            string criteria = CriteriaOf(policy);
            duplicatePolicy = PoliciesLike(dbSession, policy).FirstOrDefault(p => CriteriaOf(p) == criteria);
            return duplicatePolicy != null;
        }

        // ---- email monitor ----

        public EmailMonitorAddress GetEmailMonitorAddress(DBSession dbSession, int id)
        {
            return Records.Get<EmailMonitorAddress>(dbSession, HelpDeskKinds.EmailMonitorAddress, id);
        }

        public EmailMonitorAddressInfo GetEmailMonitorAddressInfo(DBSession dbSession, int id)
        {
            return Records.Info<EmailMonitorAddressInfo>(GetEmailMonitorAddress(dbSession, id));
        }

        public void PersistEmailMonitorAddress(DBSession dbSession, EmailMonitorAddress address)
        {
            Records.Persist(dbSession, HelpDeskKinds.EmailMonitorAddress, address);
        }

        public void DeleteEmailMonitorAddress(DBSession dbSession, EmailMonitorAddress address)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.EmailMonitorAddress, address.Id);
        }

        public EmailMonitorAddress Convert(DBSession dbSession, EmailMonitorAddressInfo info)
        {
            return info == null ? null : GetEmailMonitorAddress(dbSession, info.Id);
        }

        /// <summary>Checks the monitored mailboxes now. The stand-in has no mail server, so nothing arrives.</summary>
        public void CheckEmailRequestMessages(DBSession dbSession)
        {
        }

        /// <summary>The stand-in's mail monitor never runs in the background, so there is nothing to wait for.</summary>
        public void StopAndWaitForMailMonitorToCompleteIfRunning()
        {
        }

        // ---- manual notifications ----

        public Template GetManualNotificationTemplate(DBSession dbSession, RecipientType recipientType)
        {
            Template template = Records.All<Template>(dbSession, HelpDeskKinds.NotificationTemplate)
                .FirstOrDefault(t => Equals(Records.GetValue(t, "RecipientType"), recipientType));
            if (template == null)
            {
                template = Records.Create<Template>();
                Records.SetValue(template, "RecipientType", recipientType);
            }
            return template;
        }

        /// <summary>The message that a manual notification of the work order sends: the template of the note's recipient filled in.</summary>
        public Message BuildManualNotificationMessageFromTemplate(DBSession dbSession, WorkOrder workOrder, EmailMessageWorkOrderNote note)
        {
            Template template = GetManualNotificationTemplate(dbSession, note == null ? RecipientType.Requestor : note.RecipientType);
            Message message = new Message();
            string recipient = note == null ? null : note.ToAddress;
            if (string.IsNullOrEmpty(recipient) && note != null)
            {
                recipient = note.RecipientType == RecipientType.Technician || note.RecipientType == RecipientType.Assignee
                    ? TechnicianAddress(dbSession, workOrder)
                    : RequestorAddress(workOrder);
            }
            foreach (string address in (recipient ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                message.ToAddresses.Add(address.Trim());
            }
            message.Subject = !string.IsNullOrEmpty(template.Subject) ? Fill(template.Subject, workOrder) : DefaultSubject(workOrder);
            message.Body = !string.IsNullOrEmpty(template.Body) ? Fill(template.Body, workOrder) : (workOrder.Summary ?? string.Empty);
            return message;
        }

        /// <summary>Whether the template's type, subtype and category belong together (each under the one before).</summary>
        public bool IsValidTypeCombination(DBSession dbSession, WorkOrderTemplate template)
        {
            if (template == null)
            {
                return false;
            }
            WorkOrderTypeInfo[] chain = { template.Type, template.SubType, template.Category };
            for (int i = 1; i < chain.Length; i++)
            {
                if (chain[i] == null)
                {
                    continue;
                }
                if (chain[i - 1] == null)
                {
                    return false;
                }
                WorkOrderType stored = Records.Get<WorkOrderType>(dbSession, HelpDeskKinds.WorkOrderType, chain[i].Id);
                if (stored == null || stored.Parent == null || stored.Parent.Id != chain[i - 1].Id)
                {
                    return false;
                }
            }
            return true;
        }

        public void SendRequestorManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange ownerRfc)
        {
            object requestor = Records.GetValue(workOrder, "Requestor");
            object user = Records.GetValue(requestor, "User") ?? requestor;
            SendMail(dbSession, workOrder, RequestorAddress(workOrder));
        }

        public void SendTechnicianManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange ownerRfc)
        {
            SendMail(dbSession, workOrder, TechnicianAddress(dbSession, workOrder));
        }

        public void SendTechnicianManualTextMessage(DBSession dbSession, WorkOrder workOrder, RequestForChange ownerRfc)
        {
            EmailMessageWorkOrderNote note = LastMessageNote(workOrder);
            Records.Store(dbSession).SendText(Records.Holder(dbSession), TechnicianAddress(dbSession, workOrder),
                note != null && !string.IsNullOrEmpty(note.MessageSubject) ? note.MessageSubject : DefaultSubject(workOrder),
                note != null && note.Text != null ? note.Text : (workOrder.Summary ?? string.Empty));
        }

        // ---- solutions and topics ----

        public Solution GetSolution(DBSession dbSession, int solutionId)
        {
            return GetSolution(dbSession, solutionId, false);
        }

        public Solution GetSolution(DBSession dbSession, int solutionId, bool lockSolution)
        {
            Solution solution = Records.Get<Solution>(dbSession, HelpDeskKinds.Solution, solutionId);
            if (solution != null)
            {
                solution.KnowledgeBaseType = StoredTopic(dbSession, solution.KnowledgeBaseType);
                if (lockSolution)
                {
                    Records.Lock(dbSession, HelpDeskKinds.Solution, solution);
                }
                else
                {
                    Records.ShowLock(dbSession, HelpDeskKinds.Solution, solution);
                }
            }
            return solution;
        }

        public SolutionInfo GetSolutionInfo(DBSession dbSession, int solutionId)
        {
            return Records.Info<SolutionInfo>(Records.Get<Solution>(dbSession, HelpDeskKinds.Solution, solutionId));
        }

        /// <summary>
        /// The stored topic of the one given, with the stored topics above it: a solution refers to its topic by the
        /// topic's id, so that a topic renamed or moved since the solution was saved shows as it is stored now.
        /// </summary>
        private static KnowledgeBaseType StoredTopic(DBSession dbSession, KnowledgeBaseType topic)
        {
            KnowledgeBaseType stored = topic == null ? null
                : DataStore.CopyOf(Records.Store(dbSession).Get(HelpDeskKinds.KnowledgeBaseType, topic.Id)) as KnowledgeBaseType;
            if (stored == null)
            {
                return topic;
            }
            stored.Parent = StoredTopic(dbSession, stored.Parent);
            return stored;
        }

        public void PersistSolution(DBSession dbSession, Solution solution)
        {
            Records.Persist(dbSession, HelpDeskKinds.Solution, solution);
        }

        public void DeleteSolution(DBSession dbSession, Solution solution)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.Solution, solution.Id);
        }

        public bool LockSolution(DBSession dbSession, Solution solution)
        {
            return Records.Lock(dbSession, HelpDeskKinds.Solution, solution);
        }

        public void UnlockSolution(DBSession dbSession, Solution solution)
        {
            Records.Unlock(dbSession, HelpDeskKinds.Solution, solution);
        }

        /// <summary>Sets the solution's state; refused (EntityLockError: kind, id, holder) while someone else holds the solution.</summary>
        public void SetSolutionState(DBSession dbSession, int solutionId, SolutionStateType state)
        {
            Solution solution = Records.Get<Solution>(dbSession, HelpDeskKinds.Solution, solutionId);
            if (solution != null)
            {
                string holder = Records.Store(dbSession).LockHolder(HelpDeskKinds.Solution, solutionId);
                if (!IsFree(dbSession, HelpDeskKinds.Solution, solutionId, Records.Holder(dbSession)))
                {
                    throw new HelpDeskException(DataAccessErrorCode.EntityLockError, HelpDeskKinds.Solution, solutionId, holder);
                }
                solution.IsPrivate = state == SolutionStateType.Private;
                Records.Persist(dbSession, HelpDeskKinds.Solution, solution);
            }
        }

        /// <summary>Sets the state of every solution under the topic and its subtopics.</summary>
        public bool SetSolutionStateForTopic(DBSession dbSession, int topicId, SolutionStateType state)
        {
            KnowledgeBaseType topic = Records.Get<KnowledgeBaseType>(dbSession, HelpDeskKinds.KnowledgeBaseType, topicId);
            if (topic == null)
            {
                return false;
            }
            IdCollection topicIds;
            IdCollection solutionIds;
            if (!EnumerateTopicsChildren(dbSession, topic, out topicIds, out solutionIds))
            {
                return false;
            }
            foreach (int id in solutionIds)
            {
                SetSolutionState(dbSession, id, state);
            }
            return true;
        }

        public KnowledgeBaseType GetKnowledgeBaseType(DBSession dbSession, int topicId, bool lockTopic)
        {
            KnowledgeBaseType topic = Records.Get<KnowledgeBaseType>(dbSession, HelpDeskKinds.KnowledgeBaseType, topicId);
            if (topic != null)
            {
                if (lockTopic)
                {
                    Records.Lock(dbSession, HelpDeskKinds.KnowledgeBaseType, topic);
                }
                else
                {
                    Records.ShowLock(dbSession, HelpDeskKinds.KnowledgeBaseType, topic);
                }
            }
            return topic;
        }

        public void PersistKnowledgeBaseType(DBSession dbSession, KnowledgeBaseType topic)
        {
            Records.Persist(dbSession, HelpDeskKinds.KnowledgeBaseType, topic);
        }

        public bool LockKnowledgeBaseType(DBSession dbSession, KnowledgeBaseType topic)
        {
            return Records.Lock(dbSession, HelpDeskKinds.KnowledgeBaseType, topic);
        }

        public void UnlockKnowledgeBaseType(DBSession dbSession, KnowledgeBaseType topic)
        {
            Records.Unlock(dbSession, HelpDeskKinds.KnowledgeBaseType, topic);
        }

        /// <summary>Lists the topic's subtopics (the topic first) and their solutions; false when one of them is locked by someone else.</summary>
        public bool EnumerateTopicsChildren(DBSession dbSession, KnowledgeBaseType topic, out IdCollection topicIds, out IdCollection solutionIds)
        {
            topicIds = Records.Create<IdCollection>();
            solutionIds = Records.Create<IdCollection>();
            string holder = Records.Holder(dbSession);
            bool free = true;
            Queue<int> pending = new Queue<int>();
            pending.Enqueue(topic.Id);
            while (pending.Count > 0)
            {
                int id = pending.Dequeue();
                if (topicIds.Contains(id))
                {
                    continue;
                }
                topicIds.Add(id);
                free &= IsFree(dbSession, HelpDeskKinds.KnowledgeBaseType, id, holder);
                foreach (KnowledgeBaseType child in Records.All<KnowledgeBaseType>(dbSession, HelpDeskKinds.KnowledgeBaseType).Where(t => ParentIdOf(t) == id))
                {
                    pending.Enqueue(child.Id);
                }
            }
            foreach (Solution solution in Records.All<Solution>(dbSession, HelpDeskKinds.Solution))
            {
                int topicId = Records.GetInt(solution, "TopicId");
                if (topicId == 0)
                {
                    topicId = Records.GetInt(solution, "KnowledgeBaseType");
                }
                if (topicIds.Contains(topicId))
                {
                    solutionIds.Add(solution.Id);
                    free &= IsFree(dbSession, HelpDeskKinds.Solution, solution.Id, holder);
                }
            }
            return free;
        }

        /// <summary>Deletes the topic, its subtopics and their solutions; false (nothing deleted) when one is locked by someone else.</summary>
        public bool DeleteTopicsInBatch(DBSession dbSession, KnowledgeBaseType topic)
        {
            IdCollection topicIds;
            IdCollection solutionIds;
            if (!EnumerateTopicsChildren(dbSession, topic, out topicIds, out solutionIds))
            {
                return false;
            }
            foreach (int id in solutionIds)
            {
                Records.Delete(dbSession, HelpDeskKinds.Solution, id);
            }
            foreach (int id in topicIds)
            {
                Records.Delete(dbSession, HelpDeskKinds.KnowledgeBaseType, id);
            }
            return true;
        }

        public KnowledgeBaseSearchHandler SearchKnowledgeBase(string query, bool includeSolutions)
        {
            return new KnowledgeBaseSearchHandler(query, () => SolutionRows(null, query));
        }

        public DataSet GetKnowledgeBaseSearchResults(KnowledgeBaseSearchHandler handler)
        {
            return handler.ResultsAsDataSet();
        }

        // ---- base data that the administration console deletes (by name, through the factory) ----

        public Priority GetPriority(DBSession dbSession, int id)
        {
            return Records.Get<Priority>(dbSession, Administration.AdministrationKinds.Priority, id);
        }

        public void DeletePriority(DBSession dbSession, Priority priority)
        {
            DeleteUnlessHeld(dbSession, Administration.AdministrationKinds.Priority, priority.Id);
        }

        public WorkOrderStatus GetWorkOrderStatus(DBSession dbSession, int id)
        {
            return Records.Get<WorkOrderStatus>(dbSession, HelpDeskKinds.WorkOrderStatus, id);
        }

        /// <summary>Deletes a status; the statuses of a fresh installation (system owned) stay.</summary>
        public void DeleteWorkOrderStatus(DBSession dbSession, WorkOrderStatus status)
        {
            WorkOrderStatus stored = GetWorkOrderStatus(dbSession, status.Id);
            if (stored != null && stored.IsSystemOwned)
            {
                throw new ProviderException("The status " + stored.Name + " belongs to the system and cannot be deleted.");
            }
            DeleteUnlessHeld(dbSession, HelpDeskKinds.WorkOrderStatus, status.Id);
        }

        public ServiceLevelAgreement GetServiceLevelAgreement(DBSession dbSession, int id)
        {
            return Records.Get<ServiceLevelAgreement>(dbSession, HelpDeskKinds.ServiceLevelAgreement, id);
        }

        public void DeleteServiceLevelAgreement(DBSession dbSession, ServiceLevelAgreement sla)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.ServiceLevelAgreement, sla.Id);
        }

        public void DeleteSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy policy)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.SkillRoutingPolicy, policy.Id);
        }

        public void DeleteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy policy)
        {
            DeleteUnlessHeld(dbSession, HelpDeskKinds.LifecyclePolicy, policy.Id);
        }

        // ---- searches ----

        public SearchHandler SearchHelpDesk(DBSession dbSession, string searchCriteria)
        {
            return new SearchHandler(searchCriteria, () => HelpDeskViews.WorkOrderRows(dbSession, w => true, searchCriteria));
        }

        public DataSet GetHelpDeskSearchResults(DBSession dbSession, SearchHandler handler)
        {
            return handler.ResultsAsDataSet();
        }

        public SearchHandler SearchIncidents(DBSession dbSession, string searchCriteria)
        {
            return new SearchHandler(searchCriteria, () => HelpDeskViews.WorkOrderRows(dbSession, w => w is Incident, searchCriteria));
        }

        public DataSet GetIncidentSearchResults(DBSession dbSession, SearchHandler handler)
        {
            return handler.ResultsAsDataSet();
        }

        public SearchHandler SearchSolutions(DBSession dbSession, string searchCriteria)
        {
            return new SearchHandler(searchCriteria, () => SolutionRows(dbSession, searchCriteria));
        }

        public DataSet GetSolutionSearchResults(DBSession dbSession, SearchHandler handler)
        {
            return handler.ResultsAsDataSet();
        }

        // ---- helpers ----

        internal static List<Assignment> FindAssignmentsOf(DBSession dbSession, int incidentId)
        {
            return Records.All<Assignment>(dbSession, HelpDeskKinds.WorkOrder).Where(a => a.ParentIncidentId == incidentId).ToList();
        }

        internal static bool StatusIsClosed(WorkOrderStatus status)
        {
            return status != null && status.SystemStatus == WorkOrderSystemStatus.Closed;
        }

        internal static bool IsClosed(WorkOrder workOrder)
        {
            return StatusIsClosed(workOrder.Status);
        }

        private static WorkOrderInfo WorkOrderInfoOf(DBSession dbSession, WorkOrder workOrder)
        {
            WorkOrderInfo info = workOrder is Assignment ? Records.Info<AssignmentInfo>(workOrder)
                : workOrder is Incident ? Records.Info<IncidentInfo>(workOrder)
                : Records.Info<WorkOrderInfo>(workOrder);
            if (info != null)
            {
                Records.SetValue(info, "LockedBy", Records.Store(dbSession).LockHolder(HelpDeskKinds.WorkOrder, workOrder.Id));
            }
            return info;
        }

        private static void LockIfAsked(DBSession dbSession, WorkOrder workOrder, bool lockWorkOrder)
        {
            if (workOrder == null)
            {
                return;
            }
            if (lockWorkOrder)
            {
                Records.Lock(dbSession, HelpDeskKinds.WorkOrder, workOrder);
            }
            else
            {
                Records.ShowLock(dbSession, HelpDeskKinds.WorkOrder, workOrder);
            }
        }

        /// <summary>Deletes the record unless someone else holds it (then a ProviderException says who).</summary>
        private static void DeleteUnlessHeld(DBSession dbSession, string kind, int id)
        {
            if (!IsFree(dbSession, kind, id, Records.Holder(dbSession)))
            {
                throw new ProviderException(string.Format("The {0} {1} is locked by {2}.", kind, id, Records.Store(dbSession).LockHolder(kind, id)));
            }
            Records.Delete(dbSession, kind, id);
        }

        private static bool IsFree(DBSession dbSession, string kind, int id, string holder)
        {
            string current = Records.Store(dbSession).LockHolder(kind, id);
            return current == null || string.Equals(current, holder, StringComparison.OrdinalIgnoreCase);
        }

        private static int ParentIdOf(object record)
        {
            int parentId = Records.GetInt(record, "ParentId");
            return parentId != 0 ? parentId : Records.GetInt(record, "Parent");
        }

        private static void SetStatus(WorkOrder workOrder, WorkOrderStatus status, DateTime dateCompleted)
        {
            workOrder.Status = status;
            if (StatusIsClosed(status))
            {
                workOrder.EnteredCompletionDate = dateCompleted == default(DateTime) ? DateTime.Now : dateCompleted;
            }
        }

        private static void AddNote(WorkOrder workOrder, WorkOrderNote note)
        {
            if (note != null && note.Parent != workOrder)
            {
                workOrder.AddNote(note);
            }
        }

        /// <summary>Stores the work order: sends its message notes that are set to go and records what changed in its history.</summary>
        private static void SaveWorkOrder(DBSession dbSession, WorkOrder workOrder)
        {
            SendMessageNotes(dbSession, workOrder);
            StoreNotes(dbSession, workOrder);
            WorkOrder before = workOrder.Id <= 0 ? null : Records.Store(dbSession).Get(HelpDeskKinds.WorkOrder, workOrder.Id) as WorkOrder;
            Records.Persist(dbSession, HelpDeskKinds.WorkOrder, workOrder);
            LogChanges(dbSession, before, workOrder);
        }

        /// <summary>Gives each note not stored yet the next note id, and ends the pending edits of the notes.</summary>
        private static void StoreNotes(DBSession dbSession, WorkOrder workOrder)
        {
            foreach (WorkOrderNote note in workOrder.IssueDescriptionAndTechnicianNotes.Cast<WorkOrderNote>()
                .Concat(workOrder.ResolutionNotes.Cast<WorkOrderNote>())
                .Concat(workOrder.EmailMessageNotes.Cast<WorkOrderNote>()))
            {
                if (note.Id <= 0)
                {
                    note.Id = Records.Store(dbSession).NextId(HelpDeskKinds.WorkOrderNote);
                }
                note.IsEditPending = false;
            }
        }

        private static string AutoLogKind(int workOrderId)
        {
            return HelpDeskKinds.AutoLogEntry + "#" + workOrderId;
        }

        /// <summary>Adds a history entry for each summary field that the save changed (one "Created" entry for a new work order).</summary>
        private static void LogChanges(DBSession dbSession, WorkOrder before, WorkOrder after)
        {
            Dictionary<string, string> old = before == null ? null : SummaryFields(before);
            Dictionary<string, string> now = SummaryFields(after);
            List<KeyValuePair<string, string>> changes = new List<KeyValuePair<string, string>>();
            if (old == null)
            {
                changes.Add(new KeyValuePair<string, string>("Created", after.Summary ?? string.Empty));
            }
            else
            {
                changes.AddRange(now.Where(pair => !string.Equals(pair.Value, old[pair.Key], StringComparison.Ordinal)));
            }
            foreach (KeyValuePair<string, string> change in changes)
            {
                AutoLogEntry entry = new AutoLogEntry();
                entry.ItemName = change.Key;
                entry.Value = change.Value;
                entry.Date = DateTime.Now;
                entry.UserName = Records.Holder(dbSession);
                Records.Persist(dbSession, AutoLogKind(after.Id), entry);
            }
        }

        private static Dictionary<string, string> SummaryFields(WorkOrder workOrder)
        {
            return new Dictionary<string, string>
            {
                { "Summary", workOrder.Summary },
                { "Status", workOrder.Status == null ? null : workOrder.Status.Name },
                { "Priority", workOrder.Priority == null ? null : workOrder.Priority.Name },
                { "Type", workOrder.Type == null ? null : workOrder.Type.Name },
                { "AssignedTechnician", workOrder.AssignedTechnician == null ? null : workOrder.AssignedTechnician.Name }
            };
        }

        private static EmailMessageWorkOrderNote LastMessageNote(WorkOrder workOrder)
        {
            return workOrder.EmailMessageNotes.LastOrDefault();
        }

        private static void SendMail(DBSession dbSession, WorkOrder workOrder, string recipient)
        {
            EmailMessageWorkOrderNote note = LastMessageNote(workOrder);
            Records.Store(dbSession).SendMail(Records.Holder(dbSession), recipient ?? string.Empty,
                note != null && !string.IsNullOrEmpty(note.MessageSubject) ? note.MessageSubject : DefaultSubject(workOrder),
                note != null && note.Text != null ? note.Text : (workOrder.Summary ?? string.Empty));
        }

        /// <summary>Sends the work order's message notes that are set to go (state Set or Queued) and marks them sent.</summary>
        private static void SendMessageNotes(DBSession dbSession, WorkOrder workOrder)
        {
            foreach (EmailMessageWorkOrderNote note in workOrder.EmailMessageNotes)
            {
                if (note.MessageNoteState != MessageNoteState.Set && note.MessageNoteState != MessageNoteState.Queued)
                {
                    continue;
                }
                string recipient = note.ToAddress;
                if (string.IsNullOrEmpty(recipient))
                {
                    recipient = note.RecipientType == RecipientType.Technician || note.RecipientType == RecipientType.Assignee
                        ? TechnicianAddress(dbSession, workOrder)
                        : RequestorAddress(workOrder);
                }
                string subject = !string.IsNullOrEmpty(note.MessageSubject) ? note.MessageSubject : DefaultSubject(workOrder);
                DataStore store = Records.Store(dbSession);
                if (note.IsTextMessage)
                {
                    store.SendText(Records.Holder(dbSession), recipient ?? string.Empty, subject, note.Text ?? string.Empty);
                }
                else
                {
                    store.SendMail(Records.Holder(dbSession), recipient ?? string.Empty, subject, note.Text ?? string.Empty);
                }
                note.MessageNoteState = MessageNoteState.Sent;
                note.MessageSentDate = DateTime.Now;
            }
        }

        private static string DefaultSubject(WorkOrder workOrder)
        {
            return string.IsNullOrEmpty(workOrder.Summary) ? "Work order " + workOrder.Id : "Work order " + workOrder.Id + ": " + workOrder.Summary;
        }

        /// <summary>Puts the work order's number and summary into a template text ("{0}", "{1}").</summary>
        private static string Fill(string text, WorkOrder workOrder)
        {
            return text.Replace("{0}", workOrder.Id.ToString()).Replace("{1}", workOrder.Summary ?? string.Empty);
        }

        private static string RequestorAddress(WorkOrder workOrder)
        {
            object requestor = Records.GetValue(workOrder, "Requestor");
            object user = Records.GetValue(requestor, "User");
            return Records.AddressOf(user) ?? Records.AddressOf(requestor) ?? Records.GetString(user, "FullName") ?? Records.GetString(requestor, "Name");
        }

        private static string TechnicianAddress(DBSession dbSession, WorkOrder workOrder)
        {
            TechnicianInfo info = workOrder.AssignedTechnician;
            if (info == null)
            {
                return null;
            }
            object technician = Records.Store(dbSession).Get(Administration.AdministrationKinds.Technician, info.Id);
            return Records.AddressOf(technician) ?? info.Name;
        }

        private static WorkOrder CopyOf(WorkOrder source)
        {
            WorkOrder copy = (WorkOrder)Activator.CreateInstance(source.GetType(), true);
            Records.CopyProperties(source, copy);
            DataStore.SetIdOf(copy, 0);
            Records.SetValue(copy, "WasLocked", false);
            Records.SetValue(copy, "LockedBy", null);
            return copy;
        }

        /// <summary>Notes on the work order which lifecycle and skill routing policies it now meets.</summary>
        private static void ApplyPolicies(DBSession dbSession, WorkOrder workOrder)
        {
            WorkOrderLifecyclePolicy policy = PolicyMatching.FirstMatch(Records.All<WorkOrderLifecyclePolicy>(dbSession, HelpDeskKinds.LifecyclePolicy), workOrder);
            workOrder.PolicyId = policy == null ? (int?)null : policy.Id;
            ApplySkillRouting(dbSession, workOrder);
        }

        private static void ApplySkillRouting(DBSession dbSession, WorkOrder workOrder)
        {
            SkillRoutingPolicy routing = PolicyMatching.FirstMatch(Records.All<SkillRoutingPolicy>(dbSession, HelpDeskKinds.SkillRoutingPolicy), workOrder);
            workOrder.SkillRoutingPolicyName = routing == null ? null : routing.Name;
            TechnicianInfo technician = null;
            if (routing != null && routing.TechnicianId.HasValue)
            {
                technician = Records.Info<TechnicianInfo>(Records.Store(dbSession).Get(Administration.AdministrationKinds.Technician, routing.TechnicianId.Value));
            }
            workOrder.SkillRoutingTechnician = technician;
        }

        private static IEnumerable<RulesPolicy> PoliciesLike(DBSession dbSession, RulesPolicy policy)
        {
            string kind = policy is EmailRequestPolicy ? HelpDeskKinds.EmailRequestPolicy
                : policy is SkillRoutingPolicy ? HelpDeskKinds.SkillRoutingPolicy
                : HelpDeskKinds.LifecyclePolicy;
            return Records.All<RulesPolicy>(dbSession, kind).Where(p => p.Id != policy.Id);
        }

        private static string CriteriaOf(object policy)
        {
            System.Text.StringBuilder key = new System.Text.StringBuilder();
            foreach (string name in new[] { "User", "Department", "Location", "Type", "SubType", "Category", "Priority", "ToAddress", "Subject", "Requestor", "RequestorDepartment" })
            {
                object value = Records.GetValue(policy, name);
                key.Append(name).Append('=').Append(value == null ? string.Empty : (DataStore.IdOf(value) != 0 ? DataStore.IdOf(value).ToString() : value.ToString())).Append(';');
            }
            return key.ToString();
        }

        private static BindingCollection<T> CategoriesNamed<T>(DBSession dbSession, string name) where T : class
        {
            BindingCollection<T> found = Records.Create<BindingCollection<T>>();
            Records.AddAll(found, Records.All<T>(dbSession, HelpDeskKinds.WorkOrderNoteCategory)
                .Where(c => string.Equals(Records.GetString(c, "Name"), name, StringComparison.OrdinalIgnoreCase)));
            return found;
        }

        /// <summary>
        /// Solutions whose summary or description contains the text: key SOLUTIONID, and ViewSolutionUrl, a page
        /// (a data: URI) that shows the solution, since no self service site is installed.
        /// </summary>
        internal static DataTable SolutionRows(DBSession dbSession, string searchCriteria)
        {
            DataTable table = new DataTable("Solutions");
            table.Columns.Add("SOLUTIONID", typeof(int));
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Summary", typeof(string));
            table.Columns.Add("Topic", typeof(string));
            table.Columns.Add("IsPrivate", typeof(bool));
            table.Columns.Add("ViewSolutionUrl", typeof(string));
            foreach (Solution solution in Records.All<Solution>(dbSession, HelpDeskKinds.Solution))
            {
                solution.KnowledgeBaseType = StoredTopic(dbSession, solution.KnowledgeBaseType);
                string text = (solution.Summary ?? string.Empty) + " " + (solution.Description ?? string.Empty);
                if (string.IsNullOrEmpty(searchCriteria) || text.IndexOf(searchCriteria, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    string page = "<html><body><h1>" + System.Net.WebUtility.HtmlEncode(solution.Summary ?? string.Empty) + "</h1><p>"
                        + System.Net.WebUtility.HtmlEncode(solution.Description ?? string.Empty) + "</p></body></html>";
                    table.Rows.Add(solution.Id, solution.Id, solution.Summary, solution.KnowledgeBaseType == null ? null : solution.KnowledgeBaseType.Name,
                        solution.IsPrivate, "data:text/html," + Uri.EscapeDataString(page));
                }
            }
            return table;
        }
    }

    /// <summary>Hands out help desk service instances for a signed-in user.</summary>
    public static class HelpDeskFactory
    {
        public static HelpDesk GetInstance(Credentials credentials)
        {
            ServerSeed.Ensure(credentials);
            return new HelpDesk(credentials);
        }
    }
}
