using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Administration.Cache;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This class constains the different search metadata for the Solution searching.
    /// </summary>
    public static class SolutionsSearchMetadata
    {

        /// <summary>
        /// Creates a metadata for the search dialog.
        /// </summary>
        private static EntitySearchMetadata CreateSolutionSearchMetadataIds()
        {
            // These numbers are metadata ids passed to the dialog, not sizes or positions; -1 for
            // the description label differs from the insert dialog, which gives one.
            return new EntitySearchMetadata
            {
                AcceptButtonIdForEntitySearch = 1238,
                AcceptButtonIdForModuleSearch = 1237,
                CancelButtonId = 153,
                DescriptionLabelId = -1,
                FormId = 1232,
                GridLabelId = 209,
                HelpButtonId = 1235,
                NewButtinId = 6103,
                SearchButtonId = 1236,
                SearchTextBoxId = 1233,
                SearchInComboBoxId = 1234
            };
        }

        private static EntitySearchMetadata _solutionSearchMetadataIds;

        /// <summary>
        /// Returns the search metada used on all solution search with search dialog
        /// </summary>
        public static EntitySearchMetadata SolutionSearchMetadataIds
        {
            get
            {
                // Built once on first access and reused, so every caller shares and can alter the
                // same metadata object.
                if (_solutionSearchMetadataIds == null)
                {
                    _solutionSearchMetadataIds = CreateSolutionSearchMetadataIds();
                }
                return _solutionSearchMetadataIds;
            }
        }

        private static EntitySearchMetadata _insertSolutionMetadataIds;


        /// <summary>
        /// Creates a metadata for the "Insert Solution" dialog.
        /// </summary>
        private static EntitySearchMetadata CreateInsertSolutionMetadataIds()
        {
            // Both accept ids are the same here, so this dialog shows one accept label whether
            // opened from an entity or a module.
            return new EntitySearchMetadata
            {
                AcceptButtonIdForEntitySearch = 1979,
                AcceptButtonIdForModuleSearch = 1979,
                CancelButtonId = 153,
                DescriptionLabelId = 1974,
                FormId = 1973,
                GridLabelId = 209,
                HelpButtonId = 1978,
                NewButtinId = 1977,
                SearchButtonId = 1236,
                SearchTextBoxId = 1975,
                SearchInComboBoxId = 1234
            };
        }

        /// <summary>
        /// Returns the search metada used on all solution search with "Insert Solution" dialog
        /// </summary>
        public static EntitySearchMetadata InsertSolutionMetadataIds
        {
            get
            {
                // Built once on first access, like the search metadata, and shared by all callers.
                if (_insertSolutionMetadataIds == null)
                {
                    _insertSolutionMetadataIds = CreateInsertSolutionMetadataIds();
                }
                return _insertSolutionMetadataIds;
            }
        }
    }
}
