/*
 * Builds the search item that lets search dialogs find solutions and keeps the most recent one for
 * later lookup. The public CreateSolutionsSearchItem combines the solution search dialog metadata
 * with fixed command names, grid keys, security operations and an icon, then attaches the module.
 * Column widths come from one shared dictionary, which LoadColumnsWidthFromConfiguration fills
 * from the add-in configuration and which each new item is given. SolutionSearchItem stays null
 * until CreateSolutionsSearchItem has run.
 */
using System;
using System.Collections.Generic;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	///	Contains methods for creating a solution search item.
	/// </summary>
	public static class SolutionsSearchItems
	{
        #region Constants

        private const string SolutionSearchItemTableName = "Solutions";
        private const string SolutionSearchItemGridViewKey = "SolutionsSearchView";
        private const int SolutionMetadataId = 1820;        
        private const string SearchDialogColumnSetUpSection = "SearchDialogColumnSetUp";
        private const string ColumnWidthSection = "columnWidth";
        #endregion

        #region Fields
        /// <summary>
        /// Stays null until SearchDialogColumnsWidths is first read; with no configuration loaded
        /// the table stays empty.
        /// </summary>
        private static Dictionary<string, int> _searchDialogColumnsWidth = null;
        private static EntitySearchItem _solutionSearchItem;
        #endregion

        #region Properties

        /// <summary>
        /// Returns the search dialog column widths for view.
        /// </summary>
        public static Dictionary<string, int> SearchDialogColumnsWidths
        {
            get
            {
                // The first read creates the dictionary and later reads return that same instance,
                // so the loader and every search item work on one table.
                if (_searchDialogColumnsWidth == null)
                {
                    _searchDialogColumnsWidth = new Dictionary<string, int>();
                }
                return _searchDialogColumnsWidth;
            }
        }

        /// <summary>
        /// Returns a search item for solutions.
        /// </summary>
        public static EntitySearchItem SolutionSearchItem
        {
            get { return _solutionSearchItem; }
        }
        #endregion

        #region Static Members

        /// <summary>
        /// Create a solution search item based on the provided module and based on its visibility.
        /// </summary>
        public static EntitySearchItem CreateSolutionsSearchItem(ApplicationModule module, bool isVisible)
        {
            EntitySearchItem searchItem = CreateSolutionsSearchItem(SolutionsSearchMetadata.SolutionSearchMetadataIds, isVisible);
            searchItem.Module = module;

            // Each call replaces the kept item, so SolutionSearchItem returns the item from the
            // most recent call.
            _solutionSearchItem = searchItem;
            return searchItem;
        }

        /// <summary>
        /// Create a solution search item using the provided search metadata.
        /// </summary>
        private static EntitySearchItem CreateSolutionsSearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            // Every call builds a new item; its ColumnWidths is set from the shared
            // SearchDialogColumnsWidths table.
            return new EntitySearchItem
            {
                MultiSelectOnEntitySearchDialog = false,
                Key = typeof(Solution).FullName,
                IsVisible = isVisible,
                DisplayName = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(SolutionMetadataId),
                CreateCommandName = "NewSolution",
                DataRowConversionCommandName = "GetSolutionFromDataRow",
                EditCommandName = "Edit",
                SearchCommandName = "SearchSolutions",
                EntitySearchMetadata = metadata,
                GridTableName = SolutionSearchItemTableName,
                GridViewKey = SolutionSearchItemGridViewKey,
                AllowPreviewing = true,
                ShowItemPreviewCommandName = "ShowSolutionPreview",
                ColumnWidths = SearchDialogColumnsWidths,
                AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddWorkOrder,
                ViewSecurableOperation = HelpDeskSecurableOperations.ViewWorkOrder,
                Image = Resources.solutions_16_16x16.ToBitmap()
            };
        }

        #endregion

        /// <summary>
        /// Loads column widths from config file and replaces default values if specified
        /// </summary>
        /// <param name="addInConfig"></param>
        public static void LoadColumnsWidthFromConfiguration(ConfigurationSection addInConfig)
        {
            // Any exception, including a null addInConfig, is swallowed, so loading never stops
            // the add-in.
            try
            {
                // When the subsection yields null, the widths are left as they are.
                ConfigurationSection searchDialogColumnWidthConfiguration = addInConfig.GetSubsection(SearchDialogColumnSetUpSection);

                if (searchDialogColumnWidthConfiguration != null)
                {
                    // If GetParameters does not return this dictionary type, the cast throws and
                    // the catch below ends the load.
                    Dictionary<String, ConfigurationParameter>.ValueCollection columnNames = ((Dictionary<String, ConfigurationParameter>)searchDialogColumnWidthConfiguration.GetParameters()).Values;
                    foreach (ConfigurationParameter columnName in columnNames)
                    {
                        // Names already present are overwritten and new names are added; for
                        // example a parameter Title whose columnWidth is 120 sets Title to 120
                        // either way.
                        if (SearchDialogColumnsWidths.ContainsKey(columnName.Name))
                        {
                            // Int32.Parse throws on a missing or non-numeric columnWidth; the loop
                            // then stops, and widths already written for earlier parameters stay
                            // in the table.
                            SearchDialogColumnsWidths[columnName.Name] = Int32.Parse(columnName.GetAttribute(ColumnWidthSection).ToString());
                            continue;
                        }
                        SearchDialogColumnsWidths.Add(columnName.Name, Int32.Parse(columnName.GetAttribute(ColumnWidthSection).ToString()));
                    }
                }
            }
            catch (Exception)
            {
                // If there were exceptions, do not change anything in the default values
            }
        }
    }
}
