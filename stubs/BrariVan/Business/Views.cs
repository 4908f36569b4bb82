// Stand-in for the product's database views (BrariVan.Business): the rows that the add-in's grids and searches
// show, read from the in-memory store with the columns the add-in reads and filtered as the view's name says.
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
                row["PRIORITY"] = Text(Records.GetString(Records.GetValue(workOrder, "Priority"), "Name"));
                row["TYPE"] = Text(Records.GetString(type, "Name"));
                row["STATUS"] = Text(status == null ? null : status.Name);
                row["WORKSTAT_NAME"] = Text(status == null ? null : status.Name);
                row["WorkOrderStatusName"] = Text(status == null ? null : status.Name);
                row["WorkOrderStatusId"] = status == null ? (object)DBNull.Value : status.Id;
                row["WorkOrderSystemStatusId"] = status == null ? (object)DBNull.Value : (int)status.SystemStatus;
                row["WorkOrderTypeId"] = type == null ? (object)DBNull.Value : DataStore.IdOf(type);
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
                if (HelpDeskViews.Matches(row, criteria))
                {
                    table.Rows.Add(row);
                }
            }
            return table;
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

    /// <summary>The base data views: one row per stored record with its id and its plain values.</summary>
    internal static class BaseDataViews
    {
        private static readonly Dictionary<string, string> KindByTable = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PRIORITY", Administration.AdministrationKinds.Priority },
            { "SLADEF", HelpDeskKinds.ServiceLevelAgreement },
            { "EmailMonitorAddress", HelpDeskKinds.EmailMonitorAddress },
            { "WorkOrderStatus", HelpDeskKinds.WorkOrderStatus },
            { "TaskNoteCategory", HelpDeskKinds.WorkOrderNoteCategory },
            { "Solutions", HelpDeskKinds.Solution },
            { "vWorkOrderSchedules", HelpDeskKinds.WorkOrderSchedule },
            { "ServiceLevelAgreementPolicies", HelpDeskKinds.LifecyclePolicy },
            { "PolicyComponent", ChangeManagementKinds.Policy }
        };

        public static DataTable ViewRows(string tableName)
        {
            DataTable table = new DataTable(tableName);
            table.Columns.Add("ID", typeof(int));
            string kind;
            List<object> records;
            if (string.Equals(tableName, "vWorkOrderTemplate", StringComparison.OrdinalIgnoreCase))
            {
                records = Records.All<WorkOrder>(null, HelpDeskKinds.WorkOrder).Where(w => w is IncidentTemplate || w is AssignmentTemplate).Cast<object>().ToList();
            }
            else if (KindByTable.TryGetValue(tableName ?? string.Empty, out kind))
            {
                records = DataStore.Current.All(kind);
            }
            else
            {
                records = new List<object>();
            }
            foreach (object record in records)
            {
                DataRow row = table.NewRow();
                row["ID"] = DataStore.IdOf(record);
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
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
