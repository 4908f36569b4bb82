/*
 * Supplies the sets of numeric ids that configure entity search dialogs: one for requests for
 * change, one for reviewers and one for policy reviewers. Each set is built on its first read and
 * cached in a static field, so later readers share the same object. ChangeManagementSearchItems
 * passes the request-for-change set into its search item. The policy reviewer set reuses the
 * reviewer layout with a different description label.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Contains <see cref="T:EntitySearchMetadata"/> objects used for
    /// searching with <see cref="T:EntitySearchForm"/>.
    /// </summary>
    public static class ChangeManagementSearchMetadata
    {
        /// <summary>
        /// All three stay null until their property is first read, after which the same instance is
        /// returned each time.
        /// </summary>
        private static EntitySearchMetadata _changeRequestSearchMetadataIds;
        private static EntitySearchMetadata _reviewerSearchMetadataIds;
        private static EntitySearchMetadata _policyReviewerSearchMetadataIds;
        /// <summary>
        /// Gets the change request search metadata ids.
        /// </summary>
        /// <value>The change request search metadata ids.</value>
        public static EntitySearchMetadata ChangeRequestSearchMetadataIds
        {
            get
            {
                if (_changeRequestSearchMetadataIds == null)
                {
                    _changeRequestSearchMetadataIds = CreateChangeRequestSearchMetadataIds();
                }
                return _changeRequestSearchMetadataIds;
            }
        }

        /// <summary>
        /// Gets the reviewer search metadata ids.
        /// </summary>
        /// <value>The reviewer search metadata ids.</value>
        public static EntitySearchMetadata ReviewerSearchMetadataIds
        {
            get
            {
                if (_reviewerSearchMetadataIds == null)
                {
                    _reviewerSearchMetadataIds = CreateReviewerSearchMetadataIds();
                }
                return _reviewerSearchMetadataIds;
            }
        }

        /// <summary>
        /// Gets the policy reviewer search metadata ids.
        /// </summary>
        /// <value>The policy reviewer search metadata ids.</value>
        public static EntitySearchMetadata PolicyReviewerSearchMetadataIds
        {
            get
            {
                if (_policyReviewerSearchMetadataIds == null)
                {
                    _policyReviewerSearchMetadataIds = CreatePolicyReviewerSearchMetadataIds();
                }
                return _policyReviewerSearchMetadataIds;
            }
        }

        /// <summary>
        /// Unlike the reviewer sets, this one also assigns AcceptButtonIdForModuleSearch and
        /// SearchInComboBoxId; the reviewer sets leave those two properties unassigned.
        /// </summary>
        private static EntitySearchMetadata CreateChangeRequestSearchMetadataIds()
        {
            return
                new EntitySearchMetadata
                {
                    AcceptButtonIdForEntitySearch = 1238,
                    AcceptButtonIdForModuleSearch = 1237,
                    CancelButtonId = 153,
                    DescriptionLabelId = -1,
                    FormId = 1232,
                    GridLabelId = 209,
                    HelpButtonId = 1235,
                    NewButtinId = 6135,
                    SearchButtonId = 1236,
                    SearchTextBoxId = 1233,
                    SearchInComboBoxId = 1234
                };
        }

        /// <summary>
        /// This returns a new object on every call, which CreatePolicyReviewerSearchMetadataIds
        /// relies on.
        /// </summary>
        private static EntitySearchMetadata CreateReviewerSearchMetadataIds()
        {
            return
                new EntitySearchMetadata
                {
                    AcceptButtonIdForEntitySearch = 6322,
                    CancelButtonId = 6314,
                    DescriptionLabelId = 6315,
                    FormId = 6316,
                    GridLabelId = 6319,
                    HelpButtonId = 6317,
                    NewButtinId = 6318,
                    SearchButtonId = 6320,
                    SearchTextBoxId = 6323
                };
        }

        private static EntitySearchMetadata CreatePolicyReviewerSearchMetadataIds()
        {
            // This calls the factory rather than the cached ReviewerSearchMetadataIds, so changing
            // the description label here leaves the shared reviewer set as it was.
            EntitySearchMetadata reviewerEntitySearchMetadata = CreateReviewerSearchMetadataIds(); 
            // This is the sole difference from the reviewer set: 6315 becomes 6324.
            reviewerEntitySearchMetadata.DescriptionLabelId = 6324;
            return reviewerEntitySearchMetadata;
        }
    }
}
