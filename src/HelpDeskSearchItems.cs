using System.Collections;
using System.Collections.Generic;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Contains the <c>EntitySearchItems</c> that the help desk module offers to the client's
    /// search: work orders, incidents and knowledge base articles.
    /// </summary>
    public static class HelpDeskSearchItems
    {
        private const string WorkOrderSearchItemTableName = "z$vTASKS_BROWSE";
        private const string WorkOrderSearchItemGridViewKey = "HelpDeskSearchView";
        private const string IncidentSearchItemGridViewKey = "IncidentSearchView";
        /// <summary>
        /// The knowledge base search returns its articles as solution rows, each with the
        /// ViewSolutionUrl column that the data row conversion and the preview read.
        /// </summary>
        private const string KnowledgeBaseSearchItemTableName = "Solutions";
        private const string KnowledgeBaseSearchItemGridViewKey = "KnowledgeBaseSearchView";
        /// <summary>
        /// A knowledge base article has no business object of its own (the search gives its URL),
        /// so its search item is keyed by name.
        /// </summary>
        private const string KnowledgeBaseSearchItemKey = "KnowledgeBaseArticle";
        private const int WorkOrderMetadataId = 3724;
        private const int KnowledgeBaseMetadataId = 4651;

        /// <summary>
        /// Built lazily with defaults and shared by the work order and incident search items.
        /// </summary>
        private static Dictionary<string, int> _searchDialogColumnsWidth = null;

        /// <summary>
        /// Permission flags and id columns stay in the grid data but are hidden from the user.
        /// </summary>
        private static readonly string[] WorkOrderHiddenFieldNames = new[]
            {
                "PermitModify",
                "PermitDelete",
                "PolicyComponentId",
                "WorkOrderTypeId",
                "WorkOrderStatusId",
                "STATUS",
                "USERID",
                "AssetTypeId",
                "WorkOrderSystemStatusId",
                "GUIDO",
                "WORKSTAT_NAME"
            };

        private static EntitySearchItem _workOrderSearchItem;
        private static EntitySearchItem _incidentSearchItem;
        private static EntitySearchItem _knowledgeBaseSearchItem;

        /// <summary>
        /// The widths of the work order columns shown in the search dialog.
        /// </summary>
        private static Dictionary<string, int> SearchDialogColumnsWidths
        {
            get
            {
                if (_searchDialogColumnsWidth == null)
                {
                    _searchDialogColumnsWidth = new Dictionary<string, int>();
                    _searchDialogColumnsWidth.Add("WO_NUM", 95);
                    _searchDialogColumnsWidth.Add("WOID", 95);
                    _searchDialogColumnsWidth.Add("TASK", 220);
                    _searchDialogColumnsWidth.Add("RESPONS", 125);
                    _searchDialogColumnsWidth.Add("REQUEST", 125);
                    _searchDialogColumnsWidth.Add("WorkOrderStatusName", 90);
                }
                return _searchDialogColumnsWidth;
            }
        }

        /// <summary>
        /// Gets the work order search item; null until CreateWorkOrderSearchItem has run.
        /// </summary>
        public static EntitySearchItem WorkOrderSearchItem
        {
            get { return _workOrderSearchItem; }
        }

        /// <summary>
        /// Gets the incident search item; null until CreateIncidentSearchItem has run.
        /// </summary>
        public static EntitySearchItem IncidentSearchItem
        {
            get { return _incidentSearchItem; }
        }

        /// <summary>
        /// Gets the knowledge base search item; null until CreateKnowledgeBaseSearchItem has run.
        /// </summary>
        public static EntitySearchItem KnowledgeBaseSearchItem
        {
            get { return _knowledgeBaseSearchItem; }
        }

        /// <summary>
        /// Creates the work order search item of the module; it also becomes WorkOrderSearchItem.
        /// </summary>
        public static EntitySearchItem CreateWorkOrderSearchItem(ApplicationModule module, bool isVisible)
        {
            EntitySearchItem searchItem = CreateWorkOrderSearchItem(
                typeof(WorkOrder).FullName, WorkOrderMetadataId, HelpDeskAddInCommandName.SearchWorkOrders,
                WorkOrderSearchItemGridViewKey, isVisible);
            searchItem.Image = Resources.workordernottemp_16.ToBitmap();
            searchItem.Module = module;

            _workOrderSearchItem = searchItem;
            return searchItem;
        }

        /// <summary>
        /// Creates the incident search item of the module; it also becomes IncidentSearchItem.
        /// </summary>
        public static EntitySearchItem CreateIncidentSearchItem(ApplicationModule module, bool isVisible)
        {
            EntitySearchItem searchItem = CreateWorkOrderSearchItem(
                typeof(Incident).FullName, UiConstants.IncidentMetadataId, HelpDeskAddInCommandName.SearchIncidents,
                IncidentSearchItemGridViewKey, isVisible);
            searchItem.Image = Resources.incident_16_16x16.ToBitmap();
            searchItem.Module = module;

            _incidentSearchItem = searchItem;
            return searchItem;
        }

        /// <summary>
        /// Creates the knowledge base search item of the module; it also becomes
        /// KnowledgeBaseSearchItem. Choosing an article gives its URL.
        /// </summary>
        public static EntitySearchItem CreateKnowledgeBaseSearchItem(ApplicationModule module, bool isVisible)
        {
            EntitySearchItem searchItem = new EntitySearchItem();
            searchItem.Key = KnowledgeBaseSearchItemKey;
            searchItem.IsVisible = isVisible;
            searchItem.DisplayName = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(KnowledgeBaseMetadataId);
            searchItem.MultiSelectOnEntitySearchDialog = false;
            // Articles are only found, never created or edited from the search.
            searchItem.DataRowConversionCommandName = HelpDeskAddInCommandName.GetKnowledgeBasedURLFromDataRow;
            searchItem.SearchCommandName = HelpDeskAddInCommandName.SearchKnowledgeBase;
            searchItem.EntitySearchMetadata = HelpDeskSearchMetadata.KnowledgeBaseSearchMetadataIds;
            searchItem.GridTableName = KnowledgeBaseSearchItemTableName;
            searchItem.GridViewKey = KnowledgeBaseSearchItemGridViewKey;
            searchItem.AllowPreviewing = true;
            searchItem.ShowItemPreviewCommandName = HelpDeskAddInCommandName.ShowKnowledgeBasePreview;
            searchItem.ShowNewButtonOnEntitySearchDialog = false;
            searchItem.ViewSecurableOperation = HelpDeskSecurableOperations.ViewWorkOrder;
            searchItem.Image = Resources.InsertNewKnowledgeBaseArticle;
            searchItem.Module = module;

            _knowledgeBaseSearchItem = searchItem;
            return searchItem;
        }

        /// <summary>
        /// Work orders and incidents share their table, commands and columns; they differ in key,
        /// name, search command and grid view.
        /// </summary>
        private static EntitySearchItem CreateWorkOrderSearchItem(string key, int displayNameMetadataId,
            string searchCommandName, string gridViewKey, bool isVisible)
        {
            EntitySearchItem searchItem = new EntitySearchItem();
            searchItem.Key = key;
            searchItem.IsVisible = isVisible;
            searchItem.DisplayName = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(displayNameMetadataId);
            searchItem.MultiSelectOnEntitySearchDialog = false;
            searchItem.CreateCommandName = HelpDeskAddInCommandName.NewWorkOrder;
            searchItem.DataRowConversionCommandName = HelpDeskAddInCommandName.GetWorkOrderFromDataRow;
            searchItem.EditCommandName = HelpDeskAddInCommandName.OpenWorkOrder;
            searchItem.SearchCommandName = searchCommandName;
            searchItem.EntitySearchMetadata = HelpDeskSearchMetadata.WorkOrderSearchMetadataIds;
            searchItem.GridTableName = WorkOrderSearchItemTableName;
            searchItem.GridViewKey = gridViewKey;
            searchItem.AllowPreviewing = true;
            searchItem.ShowItemPreviewCommandName = HelpDeskAddInCommandName.ShowWorkOrderPreview;
            searchItem.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddWorkOrder;
            searchItem.ViewSecurableOperation = HelpDeskSecurableOperations.ViewWorkOrder;
            searchItem.ColumnWidths = SearchDialogColumnsWidths;
            // Copied into a new list because AddHiddenFieldsBasedOnLicensing appends to it.
            searchItem.HiddenFields = new ArrayList(WorkOrderHiddenFieldNames);
            AddHiddenFieldsBasedOnLicensing(searchItem);
            return searchItem;
        }

        /// <summary>
        /// Hides the columns of features that are not licensed, as the work order browse grid does.
        /// </summary>
        private static void AddHiddenFieldsBasedOnLicensing(EntitySearchItem searchItem)
        {
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Sla))
            {
                searchItem.HiddenFields.Add("SLAName");
                searchItem.HiddenFields.Add("PolicyDueDate");
            }

            // The pending alarm date is hidden in every licence mode.
            searchItem.HiddenFields.Add("PolicyPendingDueAlarmDate");

            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.TieredTypes))
            {
                searchItem.HiddenFields.Add("WOTYPE2");
                searchItem.HiddenFields.Add("WOTYPE3");
            }

            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
            {
                searchItem.HiddenFields.Add("AttachCount");
            }
        }
    }
}
