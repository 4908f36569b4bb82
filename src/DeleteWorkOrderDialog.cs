/*
 * A Windows Forms dialog that lists the chosen work orders, together with their related incidents
 * and assignments, in a grid and deletes them when the user accepts. The constructor checks the
 * selection and widens it through the supplied delegate. That delegate also fills a map from each
 * assignment to its incident, and the grid is filtered to the widened id list. On accept, ids the
 * user may not delete are dropped along with their whole incident group, and the rest are
 * batch-deleted in one transaction. Afterwards, callers read the failed-lock and failed-permission
 * lists, the deleted count and per-row outcome summaries built from the grid and that map.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.Framework.WinForms.Dialogs;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    
    
    public class DeleteWorkOrderDialog : BrariVanDialog {
        
        /// <summary>
        /// Value stored in _assignmentDic for an incident key, so incidents can be told apart from
        /// assignments, whose value is their incident id. The description methods separately use 0
        /// to mean "id not in the map".
        /// </summary>
        private const int NoParentId = -1;
        private const string WorkOrderIdColumnName = "WOID";
        /// <summary>
        /// Ids of localized labels, passed to Localizer.GetLabelLocalized to build the failure
        /// descriptions in GetLockedDescription and GetPermissionDescription.
        /// </summary>
        private const int AssignmentsIncidentLockedId = 4744;
        private const int IncidentsAssignmentLockedId = 4745;
        private const int AssignmentOrParentIncidentLockedId = 4840;
        private const int LockedByFormatId = 4746;
        private const int AssignmentsIncidentCantBeDeletedId = 4747;
        private const int IncidentsAssignmentCantBeDeletedId = 4748;
        private const int ThisCantBeDeletedId = 4749;
        private const string ParentWorkOrderIdColumnName = "PARENTWOID";
        private const string AssignedTechColumn = "RESPONS";
        private const string RequestorColumn = "REQUEST";
        private const string StatusColumn = "WorkOrderStatusName";
        private const string TypeIndicatorColumn = "TypeIndicator";
        private const string SummaryColumn = "TASK";
        private const string WorkOrderTypeColumnName = "WorkOrderTypeName";
        private const string WorkOrderTypeIdColumnName = "WorkOrderTypeId";
        private const int WaitDialogTitleMetadataId = 1420;
        private const int WaitDialogMessageMetadataId = 1421;
        
        /// <summary>
        /// Maps work order id to its incident id (for assignments) or to NoParentId (for
        /// incidents); rebuilt by GetExtendedIdList, and ids with no relation are absent from it.
        /// </summary>
        private AssignmentIncidentDictionary _assignmentDic;
        /// <summary>
        /// Both failure lists stay null until a delete has run; ErrorCount and BuildOutcomeList
        /// treat null as empty.
        /// </summary>
        private IdCollection _failedLocks;
        private IdCollection _failedPermissions;
        private int _deletedWorkOrdersCount;
        private IdCollection _selectedWorkOrderIds;
        /// <summary>
        /// Starts as the selection plus related incidents and assignments; VerifyPermissions later
        /// removes unauthorized groups from it in place before the delete.
        /// </summary>
        private IdCollection _extendedIdList;
        private ExtendDelegate _extendDelegate;
        
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox warningPictureBox;
        private BrariVanLabel descriptionLabel;
        private BrariVanGrid deleteWorkOrderGrid;
        private DialogButtonBar deleteWorkOrderButtonBar;
        
        /// <summary>
        /// Added to the view's hidden fields before the grid is initialized; WOID, PARENTWOID and
        /// WorkOrderTypeId are hidden here but still loaded as key fields, so code can read them by
        /// column name.
        /// </summary>
        public static readonly string[] HiddenGridFields = new string[] {
                "AssignmentNumber",
                "ASSNDATE",
                "ATTACHCOUNT",
                "AWS_NUM",
                "CHARGE",
                "CLSDBY",
                "CLSDDATE",
                "COMPFLAG",
                "COMPLETED",
                "DUEDATE",
                "ELAPSEMIN",
                "ELAPSETIME",
                "HOURS",
                "LOOKUP1",
                "LOOKUP2",
                "MODIBY",
                "MODIDATE",
                "OPENBY",
                "OPENDATE",
                "PARENTIND",
                "PermitDelete",
                "PermitModify",
                "PHONE",
                "PHONE_EXT",
                "PolicyComponentId",
                "PolicyComponentName",
                "PolicyPendingDueAlarmDate",
                "PRIORITY",
                "RATE",
                "REQDATE",
                "REQUEST_DEPT",
                "REQUEST_DEPT_NUM",
                "REQUEST_EMAIL",
                "REQUEST_EMPLOYEE_ID",
                "REQUEST_FAX",
                "REQUEST_FULLNAME",
                "REQUEST_LOCATION",
                "REQUEST_PHONE",
                "REQUEST_TITLE",
                "REQUEST_USERDEF_1",
                "REQUEST_USERDEF_2",
                "STATUS",
                "TASK_DEPT",
                "TASK_DEPT_NUM",
                "TASK_EMAIL",
                "TASK_LOCATION",
                "TaskLookup3",
                "TaskLookup4",
                "TaskLookup5",
                "TaskLookup6",
                "TaskLookup7",
                "TaskLookup8",
                "TYPE",
                "USERID",
                "WO_DATE1",
                "WO_DATE2",
                "WO_INT1",
                "WO_NUM1",
                "WO_TEXT1",
                "WO_TEXT2",
                "WO_TEXT3",
                "WO_TEXT4",
                "WO_TEXT5",
                "WO_TEXT6",
                "WorkOrderStatusId",
                "WorkOrderTypeId",
                "WORKSTAT_COMPNAME",
                "WORKSTAT_DEPT",
                "WORKSTAT_LOCATION",
                "WORKSTAT_NAME",
                "WOTYPE2",
                "WOTYPE3",
                "WS_NUM",
                "WorkOrderTypeName",
                "SLAName",
                "AssetType",
                "AssetTypeId",
                "WorkOrderSystemStatusId",
                "WOID",
                "PARENTWOID",
                "PermitView",
                "IsTemplate"};
        
        /// <summary>
        /// Must return rows of object[] whose element 0 is an assignment id and element 1 its
        /// incident id; both are cast to int in GetExtendedIdList.
        /// </summary>
        public delegate IList ExtendDelegate(DBSession dbSession, IdCollection coll);
        
        /// <summary>
        /// LoadData runs inside the constructor, so a null or empty selection throws here, and a
        /// database session is opened before the dialog is shown.
        /// </summary>
        public DeleteWorkOrderDialog(IdCollection selectedWorkOrderIds, ExtendDelegate extendDelegate) {
            InitializeComponent();
            HelpContextId = 2003;
            _selectedWorkOrderIds = selectedWorkOrderIds;
            _extendDelegate = extendDelegate;
            LoadData();
        }
        
        public IdCollection FailedLocks {
            get { return _failedLocks; }
        }
        
        public IdCollection FailedPermissions {
            get { return _failedPermissions; }
        }
        
        public int DeletedWorkOrdersCount {
            get { return _deletedWorkOrdersCount; }
        }
        
        /// <summary>
        /// Returns the widened list, not the ids passed to the constructor, so the grid filter
        /// covers related work orders too.
        /// </summary>
        private IdCollection SelectedWorkOrderIds {
            get { return _extendedIdList; }
        }
        
        /// <summary>
        /// Reads WOID from every data row in current view order; rows the grid did not load are not
        /// included.
        /// </summary>
        public IdCollection WorkOrderIdsFromGrid {
            get {
                IdCollection ids = new IdCollection();
                int rowCount = deleteWorkOrderGrid.ActiveView.DataRowCount;
                for (int row = 0; row < rowCount; row++) {
                    int id = (int)deleteWorkOrderGrid.GetRowCellValue(row, WorkOrderIdColumnName);
                    ids.Add(id);
                }
                return ids;
            }
        }
        
        protected override ErrorCode CloseErrorCode {
            get { return HelpDeskModuleErrorCode.CloseDeleteWorkOrder; }
        }
        
        /// <summary>
        /// Rebuilt on each read; when failures exist, each read opens a new database session.
        /// </summary>
        public IList OutcomeList {
            get { return BuildOutcomeList(); }
        }
        
        /// <summary>
        /// Example: 2 failed locks and 3 failed permissions give 5; either list being null counts
        /// as 0.
        /// </summary>
        public int ErrorCount {
            get {
                return (_failedLocks == null ? 0 : _failedLocks.Count)
                    + (_failedPermissions == null ? 0 : _failedPermissions.Count);
            }
        }
        
        /// <summary>
        /// The null and empty checks run before anything touches the database or the grid.
        /// </summary>
        protected void LoadData() {
            if (_selectedWorkOrderIds == null) {
                throw new NullReferenceException("SelectedWorkOrderIds cannot be null.");
            }
            if (_selectedWorkOrderIds.Count == 0) {
                throw new InvalidOperationException("SelectedWorkOrderIds is empty.");
            }
            _extendedIdList = GetExtendedIdList(_selectedWorkOrderIds);
            SetUpGrid();
        }
        
        protected override void PostBindFormToData() {
            warningPictureBox.Image = SystemIcons.Warning.ToBitmap();
        }
        
        /// <summary>
        /// Hidden fields and the filter go onto the view definition before InitializeGrid so they
        /// take effect. The column options are set afterwards, because they walk the view's
        /// columns.
        /// </summary>
        private void SetUpGrid() {
            SetHiddenFieldsInGrid();
            deleteWorkOrderGrid.ActiveViewDefinition.Filter = GetFilterString();
            deleteWorkOrderGrid.InitializeGrid(TDE.Credentials);
            PreventGridFilteringSortingAndGrouping();
            SortGrid();
        }
        
        private void SetHiddenFieldsInGrid() {
            foreach (string fieldName in HiddenGridFields) {
                deleteWorkOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject(fieldName));
            }
        }
        
        private void PreventGridFilteringSortingAndGrouping() {
            deleteWorkOrderGrid.ActiveView.OptionsCustomization.AllowGroup = false;
            foreach (GridColumn column in deleteWorkOrderGrid.ActiveView.Columns) {
                column.OptionsFilter.AllowFilter = false;
                column.OptionsColumn.AllowSort = DefaultBoolean.False;
            }
        }
        
        /// <summary>
        /// The trailing 1 in ClearAndAddRange makes the first entry, PARENTWOID, a group column, so
        /// rows are grouped by parent and ordered by WOID within each group. BeginSort and EndSort
        /// wrap the change so it is applied once, even if it throws.
        /// </summary>
        private BrariVanGridView SortGrid() {
            BrariVanGridView view = deleteWorkOrderGrid.ActiveView;
            view.BeginSort();
            try {
                view.SortInfo.ClearAndAddRange(new GridColumnSortInfo[] {
                    new GridColumnSortInfo(view.Columns[ParentWorkOrderIdColumnName], ColumnSortOrder.Ascending),
                    new GridColumnSortInfo(view.Columns[WorkOrderIdColumnName], ColumnSortOrder.Ascending)}, 1);
            } finally {
                view.EndSort();
            }
            return view;
        }
        
        /// <summary>
        /// Example: ids 10, 11 and 13 give "WOID IN (10, 11, 13)".
        /// </summary>
        private string GetFilterString() {
            StringBuilder ids = new StringBuilder();
            foreach (int id in SelectedWorkOrderIds) {
                if (ids.Length > 0) {
                    ids.Append(", ");
                }
                ids.Append(id);
            }
            return "WOID IN (" + ids + ")";
        }
        
        /// <summary>
        /// DialogResult is set to OK after the delete even when some ids failed; callers use
        /// ErrorCount and OutcomeList to see what happened.
        /// </summary>
        private void deleteWorkOrderButtonBar_AcceptButtonClick(object sender, EventArgs e) {
            DeleteWorkOrders();
            DialogResult = DialogResult.OK;
            // For a modal dialog, setting DialogResult is enough to close it; a modeless one must
            // be closed explicitly.
            if (!Modal) {
                Close();
            }
        }
        
        private void deleteWorkOrderButtonBar_CancelButtonClick(object sender, EventArgs e) {
            CancelAndCloseDeleteWorkOrders();
        }
        
        private void CancelAndCloseDeleteWorkOrders() {
            DialogResult = DialogResult.Cancel;
            if (!Modal) {
                Close();
            }
        }
        
        private void deleteWorkOrderButtonBar_HelpButtonClick(object sender, EventArgs e) {
            Help();
        }
        
        private void DeleteWorkOrders() {
            // DeleteWorkOrdersCore is handed to a WaitDialog, which uses the title and message
            // metadata ids.
            new WaitDialog(this, new ActionMethodDelegate(DeleteWorkOrdersCore), WaitDialogTitleMetadataId, WaitDialogMessageMetadataId);
        }
        
        /// <summary>
        /// The permission check runs first, so unauthorized ids and their related group are taken
        /// out of _extendedIdList before PerformDelete sees it.
        /// </summary>
        private void DeleteWorkOrdersCore() {
            _failedPermissions = VerifyPermissions(ref _extendedIdList);
            PerformDelete(_extendedIdList);
        }
        
        /// <summary>
        /// Returns quietly when nothing is left to delete, leaving _failedLocks and the deleted
        /// count unchanged.
        /// </summary>
        private void PerformDelete(IdCollection idsToDelete) {
            if (idsToDelete == null || idsToDelete.Count == 0) {
                return;
            }
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try {
                try {
                    using (session = session.Connect()) {
                        IdCollection deletedIds = new IdCollection();
                        // Parent incidents are looked up before the delete, while the rows still
                        // exist; they are passed on in the WorkOrdersDeleted event.
                        IdCollection parentIds = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetParentIncidents(session, idsToDelete);
                        IdCollection failedLocks;
                        session.BeginTransaction();
                        try {
                            HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteWorkOrdersInBatch(session, idsToDelete, false, out failedLocks);
                            // deletedIds starts as every requested id, and locked ids are then
                            // removed from it, so it ends up holding only what was deleted.
                            deletedIds.AddRange(idsToDelete);
                            _failedLocks = failedLocks;
                            if (failedLocks != null && failedLocks.Count > 0) {
                                foreach (int lockedId in _failedLocks) {
                                    if (idsToDelete.Contains(lockedId)) {
                                        _deletedWorkOrdersCount--;
                                        deletedIds.Remove(lockedId);
                                    }
                                }
                            }
                            // If anything before this line throws, the transaction is still open
                            // and the finally block rolls it back.
                            session.CommitTransaction();
                        } finally {
                            if (session.CurrentTransaction != null) {
                                session.RollbackTransaction();
                            }
                        }
                        // Example: 5 ids sent and 2 of them reported locked gives a count of 3.
                        _deletedWorkOrdersCount = deletedIds.Count;
                        NotifyAddInOfChanges(deletedIds, parentIds);
                    }
                } catch (Exception ex) {
                    // Any failure inside, database or event handler, is rethrown as an
                    // ApplicationErrorException with the DeleteWorkOrder error code.
                    throw new ApplicationErrorException(ex, HelpDeskModuleErrorCode.DeleteWorkOrder, null);
                }
            } finally {
                // session is reassigned by Connect in the using statement, so this closes
                // whichever session object is current.
                if (session != null) {
                    session.Close();
                }
            }
        }
        
        private IdCollection VerifyPermissions(ref IdCollection extendedList) {
            IdCollection unauthorizedIds = new IdCollection();
            // Fills unauthorizedIds with the ids from extendedList that fail the check; the two
            // boolean arguments are passed through unchanged.
            HelpDeskCommon.GetUnauthorizedWorkOrderFromWorkOrderIds(ref unauthorizedIds, extendedList, false, true);
            return RemoveFailedIds(unauthorizedIds, ref extendedList);
        }
        
        /// <summary>
        /// Each failed id is removed with its whole group. Example: map {10:-1, 11:10, 12:10}. A
        /// failed 11 has parent 10, so 11, 10 and 12 are removed; a failed 10 maps to -1 and is
        /// treated as parent 10, with the same result. An id missing from the map is removed alone.
        /// The returned list, which becomes _failedPermissions, therefore also holds group members
        /// that passed the check.
        /// </summary>
        private IdCollection RemoveFailedIds(IdCollection failedIds, ref IdCollection extendedList) {
            if (failedIds == null || failedIds.Count == 0) {
                return new IdCollection();
            }
            IdCollection removedIds = new IdCollection();
            int parentId;
            foreach (int failedId in failedIds) {
                removedIds.Add(failedId);
                if (_assignmentDic.TryGetValue(failedId, out parentId)) {
                    if (parentId == NoParentId) {
                        parentId = failedId;
                    }
                    foreach (KeyValuePair<int, int> pair in _assignmentDic) {
                        if (pair.Value == parentId || pair.Key == parentId) {
                            if (!removedIds.Contains(pair.Key)) {
                                removedIds.Add(pair.Key);
                            }
                        }
                    }
                }
            }
            foreach (int removedId in removedIds) {
                extendedList.Remove(removedId);
            }
            return removedIds;
        }
        
        /// <summary>
        /// Example: relations (11,10) and (12,10) with ids {11, 13} give the map {11:10, 10:-1,
        /// 12:10} and the list {10, 11, 12, 13}. Each incident is added once, just before its first
        /// assignment, and selected ids with no relation are appended at the end.
        /// </summary>
        private IdCollection GetExtendedIdList(IdCollection ids) {
            IList relations;
            IdCollection extendedIds = new IdCollection();
            _assignmentDic = new AssignmentIncidentDictionary();
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try {
                using (session = session.Connect()) {
                    relations = _extendDelegate(session, ids);
                }
            } finally {
                // The delegate's result is fully read into relations before the session is closed
                // here.
                session.Close();
            }
            int assignmentId, incidentId;
            foreach (object[] relation in relations) {
                assignmentId = (int)relation[0];
                incidentId = (int)relation[1];
                _assignmentDic[assignmentId] = incidentId;
                // An id already present as a key is not overwritten with NoParentId, so an id
                // first recorded as an assignment keeps its incident value.
                if (!_assignmentDic.ContainsKey(incidentId)) {
                    _assignmentDic[incidentId] = NoParentId;
                    extendedIds.Add(incidentId);
                }
                extendedIds.Add(assignmentId);
            }
            foreach (int id in ids) {
                if (!_assignmentDic.ContainsKey(id)) {
                    extendedIds.Add(id);
                }
            }
            return extendedIds;
        }
        
        /// <summary>
        /// Produces one WorkOrderOutcomeSummary per grid row. Details for locked or unauthorized
        /// ids are fetched only when such ids exist, and a lock failure takes precedence over a
        /// permission failure for the same id.
        /// </summary>
        private IList BuildOutcomeList() {
            ArrayList outcomes = new ArrayList();
            WorkOrderInfoCollection infos = new WorkOrderInfoCollection();
            WorkOrderPermissionCollection permissions = new WorkOrderPermissionCollection();
            if ((_failedLocks != null && _failedLocks.Count > 0) || (_failedPermissions != null && _failedPermissions.Count > 0)) {
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try {
                    using (session = session.Connect()) {
                        if (_failedLocks != null && _failedLocks.Count > 0) {
                            infos = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderInfos(session, _failedLocks);
                        }
                        if (_failedPermissions != null && _failedPermissions.Count > 0) {
                            permissions = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermissions(session, _failedPermissions);
                        }
                    }
                } finally {
                    if (session != null) {
                        session.Close();
                    }
                }
            }
            // The grid was filtered to the widened list before the delete, so removed group
            // members still appear here and are matched against the failure lists.
            int rowCount = deleteWorkOrderGrid.ActiveView.DataRowCount;
            for (int row = 0; row < rowCount; row++) {
                int workOrderId = (int)deleteWorkOrderGrid.GetRowCellValue(row, WorkOrderIdColumnName);
                // Each row starts as Failed with reason Unknown and becomes Succeeded only when
                // its id is in neither failure list.
                Outcome outcome = Outcome.Failed;
                Reason reason = Reason.Unknown;
                string description = null;
                int typeIndicator = GetIntValue(row, TypeIndicatorColumn);
                if (_failedLocks != null && _failedLocks.Contains(workOrderId)) {
                    reason = Reason.Locked;
                    description = GetLockedDescription(infos, workOrderId, typeIndicator);
                } else if (_failedPermissions != null && _failedPermissions.Contains(workOrderId)) {
                    reason = Reason.Permission;
                    description = GetPermissionDescription(permissions, workOrderId);
                } else {
                    outcome = Outcome.Succeeded;
                }
                string summary = GetStringValue(row, SummaryColumn);
                WorkOrderOutcomeSummary outcomeSummary = new WorkOrderOutcomeSummary(summary, outcome, reason, description);
                outcomeSummary.Id = workOrderId;
                outcomeSummary.AssignedTechnician = GetStringValue(row, AssignedTechColumn);
                outcomeSummary.Requestor = GetStringValue(row, RequestorColumn);
                outcomeSummary.Status = GetStringValue(row, StatusColumn);
                outcomeSummary.TypeIndicator = typeIndicator;
                outcomeSummary.Summary = summary;
                outcomes.Add(outcomeSummary);
            }
            return outcomes;
        }
        
        /// <summary>
        /// Reads a cell as a DialectIndependentObject and converts it through AsString.
        /// </summary>
        private string GetStringValue(int i, string column) {
            DialectIndependentObject value = deleteWorkOrderGrid.GetRowCellValue(i, column);
            return value.AsString;
        }
        
        /// <summary>
        /// Uses the explicit int conversion of DialectIndependentObject on the cell value.
        /// </summary>
        private int GetIntValue(int i, string column) {
            DialectIndependentObject value = deleteWorkOrderGrid.GetRowCellValue(i, column);
            return (int)value;
        }
        
        /// <summary>
        /// Ids outside _assignmentDic get parentId 0 and a null description. Otherwise,
        /// ThisCantBeDeletedId is used when the work order itself cannot be deleted. When it can,
        /// the label depends on which side of the group failed: NoParentId (an incident) picks
        /// IncidentsAssignmentCantBeDeletedId, and an assignment picks
        /// AssignmentsIncidentCantBeDeletedId.
        /// </summary>
        private string GetPermissionDescription(WorkOrderPermissionCollection permissions, int workOrderId) {
            int labelId = -1;
            WorkOrderPermission permission = FindPermissions(permissions, workOrderId);
            int parentId;
            if (!_assignmentDic.TryGetValue(workOrderId, out parentId)) {
                parentId = 0;
            }
            if (permission != null && parentId != 0) {
                if (!permission.CanBeDeleted) {
                    labelId = ThisCantBeDeletedId;
                } else if (parentId == NoParentId) {
                    labelId = IncidentsAssignmentCantBeDeletedId;
                } else {
                    labelId = AssignmentsIncidentCantBeDeletedId;
                }
            }
            if (labelId == -1) {
                return null;
            }
            return Localizer.GetLabelLocalized(labelId);
        }
        
        /// <summary>
        /// Linear search returning the first entry with a matching Id, or null when none matches.
        /// </summary>
        private WorkOrderPermission FindPermissions(WorkOrderPermissionCollection permissions, int id) {
            foreach (WorkOrderPermission permission in permissions) {
                if (permission.Id == id) {
                    return permission;
                }
            }
            return null;
        }
        
        /// <summary>
        /// A non-empty LockedBy returns at once, with the name inserted into the LockedByFormatId
        /// label. Otherwise the label follows the incident/assignment split, as in
        /// GetPermissionDescription. A type of 2 then overrides that choice, even for ids outside
        /// the map or without info.
        /// </summary>
        private string GetLockedDescription(WorkOrderInfoCollection infos, int workOrderId, int type) {
            int labelId = -1;
            WorkOrderInfo info = FindInfo(infos, workOrderId);
            int parentId;
            if (!_assignmentDic.TryGetValue(workOrderId, out parentId)) {
                parentId = 0;
            }
            if (info != null && parentId != 0) {
                if (!string.IsNullOrEmpty(info.LockedBy)) {
                    return string.Format(Localizer.GetLabelLocalized(LockedByFormatId), info.LockedBy);
                }
                if (parentId == NoParentId) {
                    labelId = IncidentsAssignmentLockedId;
                } else {
                    labelId = AssignmentsIncidentLockedId;
                }
            }
            if (type == 2) {
                labelId = AssignmentOrParentIncidentLockedId;
            }
            if (labelId == -1) {
                return null;
            }
            return Localizer.GetLabelLocalized(labelId);
        }
        
        /// <summary>
        /// Linear search returning the first info with a matching Id, or null when none matches.
        /// </summary>
        private WorkOrderInfo FindInfo(WorkOrderInfoCollection infos, int id) {
            foreach (WorkOrderInfo info in infos) {
                if (info.Id == id) {
                    return info;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Raises the module's WorkOrdersDeleted event with this dialog as sender, the ids actually
        /// deleted and the parent incidents captured before deletion.
        /// </summary>
        private void NotifyAddInOfChanges(IdCollection deletedWorkOrderIds, IdCollection parentWorkOrderIds) {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDeleted(this, deletedWorkOrderIds, parentWorkOrderIds);
        }
        
        /// <summary>
        /// Disposes designer components only on an explicit dispose, then defers to the base
        /// dialog.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The grid's view reads table z$vTASKS_BROWSE$All with up to 5000 rows, and shows six
        /// default fields whose names match the column constants above. Its key fields WOID,
        /// PARENTWOID and WorkOrderTypeId are the columns that SortGrid and the outcome code read
        /// by name. The button bar's three click events are wired to the accept, cancel and help
        /// handlers.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeleteWorkOrderDialog));
            MetadataContainer menuStripContainer = new MetadataContainer();
            MetadataLinkableContainer menuStripLink = new MetadataLinkableContainer();
            ViewDefinition viewDefinition = new ViewDefinition();
            FieldObject typeIndicatorField = new FieldObject();
            FieldObject workOrderNumberField = new FieldObject();
            FieldObject summaryField = new FieldObject();
            FieldObject assignedTechField = new FieldObject();
            FieldObject requestorField = new FieldObject();
            FieldObject statusField = new FieldObject();
            FieldObject workOrderIdField = new FieldObject();
            FieldObject parentWorkOrderIdField = new FieldObject();
            FieldObject workOrderTypeIdField = new FieldObject();
            MetadataLeaf helpButtonLeaf = new MetadataLeaf();
            MetadataLeaf cancelButtonLeaf = new MetadataLeaf();
            MetadataLeaf acceptButtonLeaf = new MetadataLeaf();
            MetadataLeaf descriptionLabelLeaf = new MetadataLeaf();
            MetadataContainer gridContainer = new MetadataContainer();
            MetadataContainer buttonBarContainer = new MetadataContainer();
            this.descriptionLabel = new BrariVanLabel();
            this.deleteWorkOrderGrid = new BrariVanGrid();
            this.deleteWorkOrderButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.warningPictureBox = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Dock = DockStyle.Fill;
            this.descriptionLabel.Location = new Point(63, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(764, 50);
            this.descriptionLabel.TabIndex = 4;
            this.descriptionLabel.Text = resources.GetString("descriptionLabel.Text");
            // 
            // deleteWorkOrderGrid
            // 
            this.deleteWorkOrderGrid.AllowPreviewing = false;
            this.deleteWorkOrderGrid.AllowViewManagement = false;
            this.tableLayoutPanel1.SetColumnSpan(this.deleteWorkOrderGrid, 2);
            this.deleteWorkOrderGrid.Dock = DockStyle.Fill;
            this.deleteWorkOrderGrid.Location = new Point(10, 60);
            this.deleteWorkOrderGrid.Margin = new Padding(0);
            menuStripContainer.ComponentName = "internalMenuStrip";
            menuStripLink.ComponentName = null;
            menuStripLink.Id = -1;
            menuStripContainer.MetadataIds.Add(menuStripLink);
            this.deleteWorkOrderGrid.MetadataIds.Add(menuStripContainer);
            this.deleteWorkOrderGrid.MultiSelect = false;
            this.deleteWorkOrderGrid.Name = "deleteWorkOrderGrid";
            this.deleteWorkOrderGrid.Renderer.Source = null;
            this.deleteWorkOrderGrid.SaveSettings = true;
            this.deleteWorkOrderGrid.ShowAutoFilterRow = false;
            this.deleteWorkOrderGrid.ShowGroupPanel = false;
            this.deleteWorkOrderGrid.ShowIndicator = false;
            this.deleteWorkOrderGrid.Size = new Size(820, 485);
            this.deleteWorkOrderGrid.StoreFilter = false;
            this.deleteWorkOrderGrid.StoreGrouping = false;
            this.deleteWorkOrderGrid.StoreSorting = false;
            this.deleteWorkOrderGrid.TabIndex = 6;
            typeIndicatorField.FieldName = "TypeIndicator";
            workOrderNumberField.FieldName = "WO_NUM";
            summaryField.FieldName = "TASK";
            assignedTechField.FieldName = "RESPONS";
            requestorField.FieldName = "REQUEST";
            statusField.FieldName = "WorkOrderStatusName";
            viewDefinition.DefaultFields.Add(typeIndicatorField);
            viewDefinition.DefaultFields.Add(workOrderNumberField);
            viewDefinition.DefaultFields.Add(summaryField);
            viewDefinition.DefaultFields.Add(assignedTechField);
            viewDefinition.DefaultFields.Add(requestorField);
            viewDefinition.DefaultFields.Add(statusField);
            viewDefinition.HideKeyFields = false;
            workOrderIdField.FieldName = "WOID";
            parentWorkOrderIdField.FieldName = "PARENTWOID";
            workOrderTypeIdField.FieldName = "WorkOrderTypeId";
            viewDefinition.KeyFields.Add(workOrderIdField);
            viewDefinition.KeyFields.Add(parentWorkOrderIdField);
            viewDefinition.KeyFields.Add(workOrderTypeIdField);
            viewDefinition.MaxRows = 5000;
            viewDefinition.TableName = "z$vTASKS_BROWSE$All";
            this.deleteWorkOrderGrid.ViewDefinitions.Add(viewDefinition);
            this.deleteWorkOrderGrid.ViewKey = "DeleteWorkOrder.WorkOrderGrid";
            this.deleteWorkOrderGrid.ConsolidateMetadataIds();
            // 
            // deleteWorkOrderButtonBar
            // 
            this.deleteWorkOrderButtonBar.AutoSize = true;
            this.deleteWorkOrderButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.deleteWorkOrderButtonBar.CancelResult = DialogResult.Cancel;
            this.deleteWorkOrderButtonBar.CausesValidation = false;
            this.deleteWorkOrderButtonBar.Dock = DockStyle.Bottom;
            this.deleteWorkOrderButtonBar.FormDefaultButtons = true;
            this.deleteWorkOrderButtonBar.Location = new Point(0, 545);
            this.deleteWorkOrderButtonBar.Margin = new Padding(0);
            helpButtonLeaf.ComponentName = "helpButton";
            helpButtonLeaf.Id = 1229;
            cancelButtonLeaf.ComponentName = "cancelButton";
            cancelButtonLeaf.Id = 1231;
            acceptButtonLeaf.ComponentName = "acceptButton";
            acceptButtonLeaf.Id = 1230;
            this.deleteWorkOrderButtonBar.MetadataIds.Add(helpButtonLeaf);
            this.deleteWorkOrderButtonBar.MetadataIds.Add(cancelButtonLeaf);
            this.deleteWorkOrderButtonBar.MetadataIds.Add(acceptButtonLeaf);
            this.deleteWorkOrderButtonBar.MinimumSize = new Size(300, 23);
            this.deleteWorkOrderButtonBar.Name = "deleteWorkOrderButtonBar";
            this.deleteWorkOrderButtonBar.Padding = new Padding(10, 20, 10, 10);
            this.deleteWorkOrderButtonBar.Size = new Size(840, 53);
            this.deleteWorkOrderButtonBar.TabIndex = 2;
            this.deleteWorkOrderButtonBar.CancelButtonClick += new EventHandler(this.deleteWorkOrderButtonBar_CancelButtonClick);
            this.deleteWorkOrderButtonBar.AcceptButtonClick += new EventHandler(this.deleteWorkOrderButtonBar_AcceptButtonClick);
            this.deleteWorkOrderButtonBar.HelpButtonClick += new EventHandler(this.deleteWorkOrderButtonBar_HelpButtonClick);
            this.deleteWorkOrderButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.warningPictureBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.deleteWorkOrderGrid, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10, 10, 10, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(840, 545);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // warningPictureBox
            // 
            this.warningPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.warningPictureBox.Location = new Point(10, 10);
            this.warningPictureBox.Margin = new Padding(0);
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.Size = new Size(50, 50);
            this.warningPictureBox.TabIndex = 0;
            this.warningPictureBox.TabStop = false;
            // 
            // DeleteWorkOrderDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(840, 598);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.deleteWorkOrderButtonBar);
            this.FormMetadataId = 1227;
            descriptionLabelLeaf.ComponentName = "descriptionLabel";
            descriptionLabelLeaf.Id = 1228;
            descriptionLabelLeaf.ThisComponent = this.descriptionLabel;
            gridContainer.ComponentName = "BrariVanGrid";
            gridContainer.MetadataIds.Add(menuStripContainer);
            gridContainer.ThisComponent = this.deleteWorkOrderGrid;
            buttonBarContainer.ComponentName = "DialogButtonBar";
            buttonBarContainer.MetadataIds.Add(helpButtonLeaf);
            buttonBarContainer.MetadataIds.Add(cancelButtonLeaf);
            buttonBarContainer.MetadataIds.Add(acceptButtonLeaf);
            buttonBarContainer.ThisComponent = this.deleteWorkOrderButtonBar;
            this.MetadataIds.Add(descriptionLabelLeaf);
            this.MetadataIds.Add(gridContainer);
            this.MetadataIds.Add(buttonBarContainer);
            this.MinimumSize = new Size(400, 250);
            this.Name = "DeleteWorkOrderDialog";
            this.Text = "DeleteWorkOrderDialog";
            ((IPersistComponentSettings)(this.deleteWorkOrderGrid)).LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
