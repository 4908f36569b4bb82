/*
 * Builds and holds the entity search item through which requests for change are found, created,
 * opened and previewed in the search dialog. CreateChangeRequestSearchItem combines the shared
 * ChangeManagementSearchMetadata ids with command names, grid settings and column widths.
 * Licensing then decides which grid columns stay hidden, and the result is kept for
 * ChangeRequestSearchItem. Column widths live in one lazily built dictionary that
 * LoadColumnsWidthFromConfiguration can overwrite or extend from the add-in configuration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Configuration;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Contains <c>EntitySearchItems</c> belonging to Change Management.
    /// </summary>
    public static class ChangeManagementSearchItems
    {
        private const string ChangeRequestSearchItemGridViewKey = "ChangeManagementSearchView";
        private const string ChangeRequestSearchItemTableName = "vCHANGE_REQUEST";
#region SearchDialogColumns
        /// <summary>
        /// This is null until SearchDialogColumnsWidths is first read; from then on the same
        /// dictionary is returned and edited in place.
        /// </summary>
        private static Dictionary<string, int> _searchDialogColumnsWidth = null;
  
        private const string ColumnWidthSection = "columnWidth";
        private const int ChangeRequestMetadataId = 5990;
        /// <summary>
        /// The SearchDialogColumnsWidth for the columns headers that gets be shown in the search dialog.
        /// </summary>
        /// <value>The search dialog columns widths.</value>
        public static Dictionary<string, int> SearchDialogColumnsWidths
        {
            get
            {
                if (_searchDialogColumnsWidth == null)
                {
                    _searchDialogColumnsWidth = new Dictionary<string, int>();
                    // These are built-in widths for six columns; configuration entries with the
                    // same names replace these values.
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
#endregion
        /// <summary>
        /// This stays null until CreateChangeRequestSearchItem runs, so ChangeRequestSearchItem
        /// returns null before the module has loaded its search items.
        /// </summary>
        private static EntitySearchItem _changeRequestSearchItem;
        private const string SearchDialogColumnSetUpSection = "SearchDialogColumnSetUp";
        private const int WorkOrderMetadataId = 3724;
        private const string UserIdColumnFieldName = "USERID";
        private const string WorkOrderStatusIdColumnFieldName = "WorkOrderStatusId";
        private const string ChangeRequestIdColumnFieldName = "ChangeRequestId";
        private const string AssetNumberColumnFieldName = "WS_NUM";
        private const string ChangeRequestStatusIdColumnFieldName = "ChangeRequestStatusId";

        /// <summary>
        /// These columns are always kept out of view; licensing may append more to the per-item
        /// copy made from this array.
        /// </summary>
        private static readonly string[] ChangeManagementHiddenFieldNames = new[]
            {
                "PermitDelete",
                "PermitModify",
                ChangeRequestIdColumnFieldName,
                AssetNumberColumnFieldName,
                UserIdColumnFieldName,
                WorkOrderStatusIdColumnFieldName,
                ChangeRequestStatusIdColumnFieldName
            };


        /// <summary>
        /// Gets the change request search item.
        /// </summary>
        /// <value>The change request search item.</value>
        public static EntitySearchItem ChangeRequestSearchItem
        {
            get { return _changeRequestSearchItem; }
        }

        /// <summary>
        /// Creates the change request search item.
        /// </summary>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        /// <param name="module">The module.</param>
        public static EntitySearchItem CreateChangeRequestSearchItem(ApplicationModule module, bool isVisible)
        {
            EntitySearchItem changeRequestSearchItem = CreateChangeManagementSearchItem(
                ChangeManagementSearchMetadata.ChangeRequestSearchMetadataIds, isVisible);

            changeRequestSearchItem.Module = module;
            // A later call replaces the stored item, so ChangeRequestSearchItem reflects only the
            // most recent creation.
            _changeRequestSearchItem = changeRequestSearchItem;
            return changeRequestSearchItem;
        }
        private static EntitySearchItem CreateChangeManagementSearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            EntitySearchItem changeRequestSearchItem = new EntitySearchItem();
            changeRequestSearchItem.Key = typeof(RequestForChange).FullName;
            changeRequestSearchItem.IsVisible = isVisible;
            changeRequestSearchItem.DisplayName = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(ChangeRequestMetadataId);
            // Each of these names equals the class name of a command that
            // ChangeManagementModule.LoadCommands adds. That is the same form of key the module
            // uses with Commands["NewRequestForChangeCommand"].
            changeRequestSearchItem.CreateCommandName = "NewRequestForChangeCommand";
            changeRequestSearchItem.DataRowConversionCommandName = "GetRequestForChangeFromDataRowCommand";
            changeRequestSearchItem.EditCommandName = "OpenRequestForChangeCommand";
            changeRequestSearchItem.SearchCommandName = "SearchRequestForChangesCommand";
            changeRequestSearchItem.EntitySearchMetadata = metadata;
            changeRequestSearchItem.GridTableName = ChangeRequestSearchItemTableName;
            changeRequestSearchItem.GridViewKey = ChangeRequestSearchItemGridViewKey;
            changeRequestSearchItem.AllowPreviewing = true;
            changeRequestSearchItem.ShowItemPreviewCommandName = "ShowRequestForChangePreviewCommand";
            changeRequestSearchItem.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddWorkOrder;
            changeRequestSearchItem.ViewSecurableOperation = ChangeManagementSecurableOperations.ViewRequestForChange;
            changeRequestSearchItem.ColumnWidths = SearchDialogColumnsWidths;
            changeRequestSearchItem.ShowNewButtonOnEntitySearchDialog = false;
            changeRequestSearchItem.HelpContextId = 2004;
            changeRequestSearchItem.Image = Resources.RFC_16x16;
            // A new ArrayList copies the names, so the licensing step below can append to this
            // item's list while the static array stays as declared.
            changeRequestSearchItem.HiddenFields = new ArrayList(ChangeManagementHiddenFieldNames);
            // Both key arguments are the same constant, so the grid view key ends up unchanged
            // whatever the licenses; only the hidden field list varies.
            SetGridViewKeyBasedOnLicensing(changeRequestSearchItem, ChangeRequestSearchItemGridViewKey, ChangeRequestSearchItemGridViewKey);
            return changeRequestSearchItem;
        }

        private static void SetGridViewKeyBasedOnLicensing(EntitySearchItem searchItem,
            string EnterpriseViewKey, string NonEnterpriseViewKey)
        {

            // With neither SLA nor TieredTypes licensed, four names are appended and the item
            // hides eleven fields in all. With both licensed, it hides only the base seven.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.Sla))
            {
                searchItem.GridViewKey = EnterpriseViewKey;
            }
            else
            {
                searchItem.HiddenFields.Add("SLAName");
                searchItem.HiddenFields.Add("PolicyPendingDueAlarmDate");
            }

            // This is checked independently of the SLA branch and after it, so when both branches
            // assign a key, this one wins.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.TieredTypes))
            {
                searchItem.GridViewKey = NonEnterpriseViewKey;
                searchItem.HiddenFields.Add("WOTYPE2");
                searchItem.HiddenFields.Add("WOTYPE3");
            }
        }

        /// <summary>
        /// Loads the columns width from configuration.
        /// </summary>
        /// <param name="addInConfig">The add in config.</param>
        public static void LoadColumnsWidthFromConfiguration(ConfigurationSection addInConfig)
        {
            // Any failure, such as a missing columnWidth attribute or a non-numeric value, ends
            // the loop at that parameter. Widths applied before it are kept, and the rest are
            // skipped.
            try
            {
                ConfigurationSection SearchDialogColumnSetUp = addInConfig.GetSubsection(SearchDialogColumnSetUpSection);

                // A configuration without the SearchDialogColumnSetUp subsection leaves the
                // built-in widths untouched.
                if (SearchDialogColumnSetUp != null)
                {
                    Dictionary<string, ConfigurationParameter>.ValueCollection allSearchDialogParameters = SearchDialogColumnSetUp.GetParameters().Values;

                    foreach (ConfigurationParameter parameter in allSearchDialogParameters)
                    {
                        // Each parameter name is a column name: a known column is overwritten and
                        // an unknown one is added. For example, a parameter TASK with width 300
                        // replaces 220, and one named SLAName adds a new entry.
                        if (SearchDialogColumnsWidths.ContainsKey(parameter.Name))
                        {
                            // int.Parse throws on text such as "wide", and the catch below absorbs
                            // the exception.
                            SearchDialogColumnsWidths[parameter.Name] = int.Parse(parameter.GetAttribute(ColumnWidthSection).ToString());
                        }
                        else
                        {
                            SearchDialogColumnsWidths.Add(parameter.Name, int.Parse(parameter.GetAttribute(ColumnWidthSection).ToString()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is only written to debug output, so a bad configuration is otherwise
                // silent and the defaults stay in effect for the entries not read.
                Debug.WriteLine("WorkOrder column widths could not be loaded" + ex.Message);
            }
        }

    }
}
