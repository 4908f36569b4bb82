// Stand-in for the product's database views (BrariVan.Business): the rows that the add-in's grids, searches,
// previews and reports show, read from the in-memory store with the columns the add-in reads and filtered as the
// view's name says.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business
{
    /// <summary>The work order views (z$vTASKS_BROWSE and its variants).</summary>
    internal static class HelpDeskViews
    {
        public const string WorkOrdersTable = "z$vTASKS_BROWSE";
        // The "WorkOrderTypeId" column: 0 an incident and 1 an assignment (the add-in's UiConstants);
        // among templates, 2 an incident template (what ApplyTemplateDialog lists) and 3 an assignment template.
        internal const int IncidentTypeId = 0;
        internal const int AssignmentTypeId = 1;
        internal const int IncidentTemplateTypeId = 2;
        internal const int AssignmentTemplateTypeId = 3;

        public static DataTable WorkOrderTable()
        {
            DataTable table = new DataTable(WorkOrdersTable);
            table.Columns.Add("WOID", typeof(int));
            table.Columns.Add("WO_NUM", typeof(int));
            table.Columns.Add("PARENTWOID", typeof(int));
            table.Columns.Add("TypeIndicator", typeof(string));
            table.Columns.Add("TASK", typeof(string));
            table.Columns.Add("REQUEST", typeof(string));
            table.Columns.Add("REQUEST_FULLNAME", typeof(string));
            table.Columns.Add("USERID", typeof(int));
            table.Columns.Add("RESPONS", typeof(string));
            table.Columns.Add("RESPONS_ID", typeof(int));
            table.Columns.Add("PRIORITY", typeof(string));
            table.Columns.Add("TYPE", typeof(string));
            table.Columns.Add("STATUS", typeof(string));
            table.Columns.Add("WORKSTAT_NAME", typeof(string));
            table.Columns.Add("WorkOrderStatusName", typeof(string));
            table.Columns.Add("WorkOrderStatusId", typeof(int));
            table.Columns.Add("WorkOrderSystemStatusId", typeof(int));
            table.Columns.Add("WorkOrderTypeId", typeof(int));
            table.Columns.Add("WorkOrderTypeName", typeof(string));
            table.Columns.Add("PolicyComponentId", typeof(int));
            table.Columns.Add("AssetTypeId", typeof(int));
            table.Columns.Add("GUIDO", typeof(string));
            table.Columns.Add("PermitDelete", typeof(bool));
            table.Columns.Add("PermitModify", typeof(bool));
            return table;
        }

        /// <summary>The work orders (not templates) that the filter keeps and whose text contains the criteria.</summary>
        public static DataTable WorkOrderRows(DBSession dbSession, Func<WorkOrder, bool> filter, string criteria)
        {
            DataTable table = WorkOrderTable();
            foreach (WorkOrder workOrder in Records.All<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder))
            {
                if (workOrder is IncidentTemplate || workOrder is AssignmentTemplate || !filter(workOrder))
                {
                    continue;
                }
                DataRow row = table.NewRow();
                Assignment assignment = workOrder as Assignment;
                object requestor = Records.GetValue(workOrder, "Requestor");
                object requestorUser = Records.GetValue(requestor, "User");
                string requestorName = Records.GetString(requestorUser, "FullName") ?? Records.GetString(requestor, "Name");
                object technician = Records.GetValue(workOrder, "AssignedTechnician");
                object type = Records.GetValue(workOrder, "Type");
                WorkOrderStatus status = workOrder.Status;
                row["WOID"] = workOrder.Id;
                row["WO_NUM"] = workOrder.Id;
                row["PARENTWOID"] = assignment != null ? (object)assignment.ParentIncidentId : DBNull.Value;
                row["TypeIndicator"] = assignment != null ? "A" : "I";
                row["TASK"] = Text(Records.GetString(workOrder, "Summary"));
                row["REQUEST"] = Text(requestorName);
                row["REQUEST_FULLNAME"] = Text(requestorName);
                row["USERID"] = requestorUser != null ? (object)DataStore.IdOf(requestorUser) : DBNull.Value;
                row["RESPONS"] = Text(Records.GetString(technician, "Name"));
                row["RESPONS_ID"] = technician == null ? (object)DBNull.Value : DataStore.IdOf(technician);
                row["PRIORITY"] = Text(Records.GetString(Records.GetValue(workOrder, "Priority"), "Name"));
                row["TYPE"] = Text(Records.GetString(type, "Name"));
                row["STATUS"] = Text(status == null ? null : status.Name);
                row["WORKSTAT_NAME"] = Text(status == null ? null : status.Name);
                row["WorkOrderStatusName"] = Text(status == null ? null : status.Name);
                row["WorkOrderStatusId"] = status == null ? (object)DBNull.Value : status.Id;
                row["WorkOrderSystemStatusId"] = status == null ? (object)DBNull.Value : (int)status.SystemStatus;
                row["WorkOrderTypeId"] = assignment != null ? AssignmentTypeId : IncidentTypeId;
                row["WorkOrderTypeName"] = Text(Records.GetString(type, "Name"));
                row["PolicyComponentId"] = Records.GetInt(workOrder, "PolicyId");
                row["AssetTypeId"] = DBNull.Value;
                row["GUIDO"] = workOrder.Id.ToString();
                row["PermitDelete"] = true;
                row["PermitModify"] = true;
                if (Matches(row, criteria))
                {
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>
        /// The rows of a work order view, filtered as its name says: "Open"/"Closed" by system status,
        /// "Incidents"/"Assignments" by kind, "All" (or nothing said) keeps every work order.
        /// </summary>
        public static DataTable ViewRows(string viewName)
        {
            string name = (viewName ?? string.Empty).ToLowerInvariant();
            bool open = name.Contains("open") && !name.Contains("closed");
            bool closed = name.Contains("closed") && !name.Contains("open");
            bool incidents = name.Contains("incident") && !name.Contains("assignment");
            bool assignments = name.Contains("assignment") && !name.Contains("incident");
            return WorkOrderRows(null, w =>
                (!open || !HelpDesk.HelpDesk.IsClosed(w))
                && (!closed || HelpDesk.HelpDesk.IsClosed(w))
                && (!incidents || !(w is Assignment))
                && (!assignments || w is Assignment), null);
        }

        internal static object Text(string value)
        {
            return value == null ? (object)DBNull.Value : value;
        }

        internal static bool Matches(DataRow row, string criteria)
        {
            if (string.IsNullOrEmpty(criteria))
            {
                return true;
            }
            foreach (object value in row.ItemArray)
            {
                if (value != null && value != DBNull.Value && value.ToString().IndexOf(criteria, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>The request for change views (vCHANGE_REQUEST and its variants).</summary>
    internal static class ChangeManagementViews
    {
        public static DataTable RequestRows(DBSession dbSession, Func<RequestForChange, bool> filter, string criteria)
        {
            DataTable table = new DataTable("vCHANGE_REQUEST");
            table.Columns.Add("ChangeRequestId", typeof(int));
            table.Columns.Add("ChangeRequestStatusId", typeof(int));
            table.Columns.Add("WOID", typeof(int));
            table.Columns.Add("WO_NUM", typeof(int));
            table.Columns.Add("TASK", typeof(string));
            table.Columns.Add("REQUEST", typeof(string));
            table.Columns.Add("RESPONS", typeof(string));
            table.Columns.Add("WorkOrderStatusName", typeof(string));
            table.Columns.Add("USERID", typeof(int));
            table.Columns.Add("PermitDelete", typeof(bool));
            table.Columns.Add("PermitModify", typeof(bool));
            foreach (string column in new[] { "STATUS", "POLICYNAME", "WORKFLOWTYPENAME_LOCAL", "ASSIGNEDTECHNICIAN", "TYPE", "SUBTYPE", "CATEGORY", "PRIORITY", "TASK_DEPT", "TASK_LOCATION" })
            {
                table.Columns.Add(column, typeof(string));
            }
            foreach (string column in new[] { "DECISIONDUEDATE", "DECISIONCOMPLETIONDATE", "CREATEDATE" })
            {
                table.Columns.Add(column, typeof(DateTime));
            }
            foreach (RequestForChange request in Records.All<RequestForChange>(dbSession, ChangeManagementKinds.RequestForChange))
            {
                if (!filter(request))
                {
                    continue;
                }
                int workOrderId = request.WorkOrderId;
                WorkOrder workOrder = Records.Get<WorkOrder>(dbSession, HelpDeskKinds.WorkOrder, workOrderId);
                object requestor = Records.GetValue(workOrder, "Requestor");
                object requestorUser = Records.GetValue(requestor, "User");
                DataRow row = table.NewRow();
                row["ChangeRequestId"] = DataStore.IdOf(request);
                row["ChangeRequestStatusId"] = (int)request.Status;
                row["WOID"] = workOrderId;
                row["WO_NUM"] = workOrderId;
                row["TASK"] = HelpDeskViews.Text(Records.GetString(workOrder, "Summary"));
                row["REQUEST"] = HelpDeskViews.Text(Records.GetString(requestorUser, "FullName") ?? Records.GetString(requestor, "Name"));
                row["RESPONS"] = HelpDeskViews.Text(Records.GetString(Records.GetValue(workOrder, "AssignedTechnician"), "Name"));
                row["WorkOrderStatusName"] = HelpDeskViews.Text(workOrder == null || workOrder.Status == null ? null : workOrder.Status.Name);
                row["USERID"] = requestorUser != null ? (object)DataStore.IdOf(requestorUser) : DBNull.Value;
                row["PermitDelete"] = true;
                row["PermitModify"] = true;
                row["STATUS"] = request.LocalizedStatus;
                row["POLICYNAME"] = HelpDeskViews.Text(request.PolicyName);
                row["WORKFLOWTYPENAME_LOCAL"] = request.LocalizedApprovalWorkflow;
                row["ASSIGNEDTECHNICIAN"] = row["RESPONS"];
                foreach (string property in new[] { "Type", "SubType", "Category", "Priority" })
                {
                    row[property] = NameOf(workOrder, property);
                }
                row["TASK_DEPT"] = NameOf(requestorUser, "Department");
                row["TASK_LOCATION"] = NameOf(requestorUser, "Location");
                row["DECISIONDUEDATE"] = (object)request.DueDate ?? DBNull.Value;
                row["DECISIONCOMPLETIONDATE"] = (object)request.FinalDecisionDate ?? DBNull.Value;
                if (HelpDeskViews.Matches(row, criteria))
                {
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>
        /// The decisions of the requests for change (DECISION, with the name of each decision's status), or the
        /// notes of the decisions (VCHANGEREQUESTDECISIONNOTES); SORTSEQUENCE is the decision's place in its
        /// request's review order.
        /// </summary>
        public static DataTable DecisionRows(string tableName, bool notes)
        {
            DataTable table = new DataTable(tableName);
            table.Columns.Add("DECISIONID", typeof(int));
            table.Columns.Add("CHANGEREQUESTID", typeof(int));
            table.Columns.Add("SORTSEQUENCE", typeof(int));
            table.Columns.Add("REVIEWERFULLNAME", typeof(string));
            table.Columns.Add("DECISIONSTATUSNAME_LOCAL", typeof(string));
            if (notes)
            {
                table.Columns.Add("DECISIONNOTECATEGORYNAME_LOCAL", typeof(string));
                table.Columns.Add("NOTETEXT", typeof(string));
                table.Columns.Add("CREATEDATE", typeof(DateTime));
                table.Columns.Add("CREATEDBY", typeof(string));
            }
            foreach (RequestForChange request in Records.All<RequestForChange>(null, ChangeManagementKinds.RequestForChange))
            {
                int sequence = 0;
                foreach (Decision decision in request.Decisions)
                {
                    object[] values = { decision.Id, request.Id, ++sequence, HelpDeskViews.Text(decision.DecisionReviewerFullName), decision.LocalizedStatus };
                    if (!notes)
                    {
                        table.Rows.Add(values);
                        continue;
                    }
                    foreach (DecisionNote note in decision.Notes)
                    {
                        table.Rows.Add(values.Concat(new object[] { HelpDeskViews.Text(note.LocalizedCategory), HelpDeskViews.Text(note.Text), note.CreatedDate, HelpDeskViews.Text(note.CreatedBy) }).ToArray());
                    }
                }
            }
            return table;
        }

        private static object NameOf(object record, string property)
        {
            return HelpDeskViews.Text(Records.GetString(Records.GetValue(record, property), "Name"));
        }

        /// <summary>"$Open" keeps the requests still in work, "$NeedInfo" those whose reviewers asked for information.</summary>
        public static DataTable ViewRows(string tableName)
        {
            string name = tableName ?? string.Empty;
            if (name.EndsWith("$Open", StringComparison.OrdinalIgnoreCase))
            {
                return RequestRows(null, r => r.Status == RequestForChangeStatusType.Active || r.Status == RequestForChangeStatusType.Draft, null);
            }
            if (name.EndsWith("$NeedInfo", StringComparison.OrdinalIgnoreCase))
            {
                return RequestRows(null, r => r.Decisions.Any(d => d.Status == DecisionStatusType.RequestInformation), null);
            }
            return RequestRows(null, r => true, null);
        }
    }

    /// <summary>
    /// The base data views of the administration console, and the tables that previews and reports read: one row
    /// per stored record, with the key column the console names and the record's plain values.
    /// </summary>
    internal static class BaseDataViews
    {
        public static DataTable ViewRows(string tableName)
        {
            string name = tableName ?? string.Empty;
            switch (name.ToUpperInvariant())
            {
                case "PRIORITY":
                    return Rows(name, "Priority_Id", DataStore.Current.All(Administration.AdministrationKinds.Priority), null);
                case "WORKORDERSTATUS":
                    return Rows(name, "WorkOrderStatusId", DataStore.Current.All(HelpDeskKinds.WorkOrderStatus),
                        (record, row) => row["UserCanChooseFlag"] = ((WorkOrderStatus)record).CanBeChosen ? 1 : 0, "UserCanChooseFlag");
                case "EMAILMONITORADDRESS":
                    return Rows(name, "EmailMonitorAddressId", DataStore.Current.All(HelpDeskKinds.EmailMonitorAddress), null);
                case "SLADEF":
                    return Rows(name, "SLAKEY", DataStore.Current.All(HelpDeskKinds.ServiceLevelAgreement), (record, row) => row["SLAID"] = DataStore.IdOf(record), "SLAID");
                case "TASKNOTECATEGORY":
                    return Rows(name, "TaskNoteCategoryId", DataStore.Current.All(HelpDeskKinds.WorkOrderNoteCategory), (record, row) =>
                    {
                        row["TaskNoteTypeId"] = record is IssueDescriptionWorkOrderNoteCategory ? 0 : record is ResolutionWorkOrderNoteCategory ? 1 : 2;
                        row["TaskNoteCategoryDescr"] = Records.GetString(record, "Name") ?? string.Empty;
                        row["TaskNoteCategoryDescr_SRKey"] = Records.GetString(record, "Name") ?? string.Empty;
                    }, "TaskNoteTypeId", "TaskNoteCategoryDescr", "TaskNoteCategoryDescr_SRKey");
                case "POLICYCOMPONENT":
                    List<object> policies = new List<object>();
                    policies.AddRange(DataStore.Current.All(HelpDeskKinds.LifecyclePolicy));
                    policies.AddRange(DataStore.Current.All(HelpDeskKinds.SkillRoutingPolicy));
                    policies.AddRange(DataStore.Current.All(HelpDeskKinds.EmailRequestPolicy));
                    policies.AddRange(DataStore.Current.All(ChangeManagementKinds.Policy));
                    return Rows(name, null, policies, (record, row) =>
                    {
                        row["PolicyComponentId"] = PolicyComponentId(record);
                        row["PolicyComponentTypeId"] = PolicyComponentTypeId(record);
                        row["ParentPolicyComponentId"] = DBNull.Value;
                        row["SLAKEY"] = DBNull.Value;
                        row["IsDeleted"] = 0;
                        row["Context"] = DBNull.Value;
                    }, "PolicyComponentId", "PolicyComponentTypeId", "ParentPolicyComponentId", "SLAKEY", "IsDeleted", "Context");
                case "VWORKORDERTEMPLATE":
                    return TemplateRows();
                case "VWORKORDERSCHEDULES":
                    return Rows(name, "ID", DataStore.Current.All(HelpDeskKinds.WorkOrderSchedule), null);
                case "SOLUTIONS":
                    return HelpDesk.HelpDesk.SolutionRows(null, null);
                case "SOLUTION":
                    return Rows(name, "SOLUTIONID", DataStore.Current.All(HelpDeskKinds.Solution), (record, row) =>
                    {
                        row["DETAIL"] = HelpDeskViews.Text(((Solution)record).Description);
                        row["LASTUPDATED"] = (object)((Solution)record).LastUpdatedDate ?? DBNull.Value;
                    }, "DETAIL", "LASTUPDATED");
                case "TASKTYPE":
                    return Rows(name, "TYPEID", DataStore.Current.All(HelpDeskKinds.WorkOrderType), null);
                case "TASKS":
                    return HelpDeskViews.ViewRows("All");
                case "CHANGEREQUEST":
                    return ChangeManagementViews.ViewRows(name);
                case "DECISION":
                case "VCHANGEREQUESTDECISIONNOTES":
                    return ChangeManagementViews.DecisionRows(name, name.ToUpperInvariant() != "DECISION");
            }
            for (int number = 1; number <= 8; number++)
            {
                if (string.Equals(name, "USERLOOKUP" + number, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(name, "TASKLOOKUP" + number, StringComparison.OrdinalIgnoreCase))
                {
                    return Rows(name, "ID", DataStore.Current.All(Administration.AdministrationKinds.UserLookup(number)), null);
                }
            }
            return Rows(name, "ID", new List<object>(), null);
        }

        /// <summary>Policies of every kind share the PolicyComponent view; the kind's number tells them apart (3 lifecycle, 4 skill routing, 5 email request, 6 change management).</summary>
        private static int PolicyComponentTypeId(object policy)
        {
            if (policy is WorkOrderLifecyclePolicy)
            {
                return 3;
            }
            if (policy is SkillRoutingPolicy)
            {
                return 4;
            }
            if (policy is EmailRequestPolicy)
            {
                return 5;
            }
            return 6;
        }

        private static int PolicyComponentId(object policy)
        {
            return DataStore.IdOf(policy);
        }

        private static DataTable TemplateRows()
        {
            DataTable table = new DataTable("vWorkOrderTemplate");
            table.Columns.Add("WOID", typeof(int));
            table.Columns.Add("WorkOrderTemplateName", typeof(string));
            table.Columns.Add("TYPE", typeof(string));
            table.Columns.Add("WOTYPE2", typeof(string));
            table.Columns.Add("WOTYPE3", typeof(string));
            table.Columns.Add("PRIORITY", typeof(string));
            table.Columns.Add("TASK", typeof(string));
            table.Columns.Add("PARENTWOID", typeof(int));
            table.Columns.Add("AssignmentNumber", typeof(int));
            table.Columns.Add("WorkOrderStatusId", typeof(int));
            table.Columns.Add("COMPFLAG", typeof(bool));
            table.Columns.Add("SessionId", typeof(string));
            table.Columns.Add("AssignmentCount", typeof(int));
            table.Columns.Add("WorkOrderTypeId", typeof(int));
            table.Columns.Add("HasAssignments", typeof(bool));
            List<WorkOrderTemplate> templates = DataStore.Current.All(HelpDeskKinds.WorkOrder).OfType<WorkOrderTemplate>().ToList();
            foreach (WorkOrderTemplate template in templates)
            {
                AssignmentTemplate assignment = template as AssignmentTemplate;
                int children = templates.OfType<AssignmentTemplate>().Count(a => a.ParentIncidentId == template.Id);
                DataRow row = table.NewRow();
                row["WOID"] = template.Id;
                row["WorkOrderTemplateName"] = HelpDeskViews.Text(template.TemplateName);
                row["TYPE"] = HelpDeskViews.Text(template.Type == null ? null : template.Type.Name);
                row["WOTYPE2"] = HelpDeskViews.Text(template.SubType == null ? null : template.SubType.Name);
                row["WOTYPE3"] = HelpDeskViews.Text(template.Category == null ? null : template.Category.Name);
                row["PRIORITY"] = HelpDeskViews.Text(template.Priority == null ? null : template.Priority.Name);
                row["TASK"] = HelpDeskViews.Text(template.Summary);
                row["PARENTWOID"] = assignment != null ? (object)assignment.ParentIncidentId : DBNull.Value;
                row["AssignmentNumber"] = DBNull.Value;
                row["WorkOrderStatusId"] = template.Status == null ? (object)DBNull.Value : template.Status.Id;
                row["COMPFLAG"] = template.IsClosed;
                row["SessionId"] = DBNull.Value;
                row["AssignmentCount"] = children;
                row["WorkOrderTypeId"] = assignment != null ? HelpDeskViews.AssignmentTemplateTypeId : HelpDeskViews.IncidentTemplateTypeId;
                row["HasAssignments"] = children > 0;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>One row per record: the key column (when named) holds its id, then every plain value it has.</summary>
        private static DataTable Rows(string tableName, string keyColumn, IEnumerable<object> records, Action<object, DataRow> fill, params string[] filledColumns)
        {
            DataTable table = new DataTable(tableName);
            if (keyColumn != null)
            {
                table.Columns.Add(keyColumn, typeof(int));
            }
            foreach (string column in filledColumns)
            {
                table.Columns.Add(column, typeof(object));
            }
            List<object> list = records.ToList();
            List<DataRow> rows = new List<DataRow>();
            foreach (object record in list)
            {
                DataRow row = table.NewRow();
                if (keyColumn != null)
                {
                    row[keyColumn] = DataStore.IdOf(record);
                }
                foreach (PropertyInfo property in record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    if (property.GetIndexParameters().Length > 0 || property.Name == "Id"
                        || !(type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal)))
                    {
                        continue;
                    }
                    if (!table.Columns.Contains(property.Name))
                    {
                        table.Columns.Add(property.Name, type.IsEnum ? typeof(string) : type);
                    }
                    object value = property.GetValue(record, null);
                    row[property.Name] = value == null ? DBNull.Value : (type.IsEnum ? value.ToString() : value);
                }
                if (fill != null)
                {
                    fill(record, row);
                }
                table.Rows.Add(row);
            }
            return table;
        }

    }
}
