using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Contains the <see cref="T:EntitySearchMetadata"/> objects (label ids of the search dialog)
    /// used for searching work orders, incidents and the knowledge base.
    /// </summary>
    public static class HelpDeskSearchMetadata
    {
        /// <summary>
        /// Each metadata set is built once on first access and then shared by all callers.
        /// </summary>
        private static EntitySearchMetadata _workOrderSearchMetadataIds;
        private static EntitySearchMetadata _knowledgeBaseSearchMetadataIds;

        /// <summary>
        /// Gets the metadata ids of the search dialog for work orders; incident searches use the
        /// same labels.
        /// </summary>
        public static EntitySearchMetadata WorkOrderSearchMetadataIds
        {
            get
            {
                if (_workOrderSearchMetadataIds == null)
                {
                    _workOrderSearchMetadataIds = CreateWorkOrderSearchMetadataIds();
                }
                return _workOrderSearchMetadataIds;
            }
        }

        /// <summary>
        /// Gets the metadata ids of the search dialog that picks a knowledge base article.
        /// </summary>
        public static EntitySearchMetadata KnowledgeBaseSearchMetadataIds
        {
            get
            {
                if (_knowledgeBaseSearchMetadataIds == null)
                {
                    _knowledgeBaseSearchMetadataIds = CreateKnowledgeBaseSearchMetadataIds();
                }
                return _knowledgeBaseSearchMetadataIds;
            }
        }

        private static EntitySearchMetadata CreateWorkOrderSearchMetadataIds()
        {
            // The common search dialog labels; the New button reads as the "New Work Order" label
            // of the help desk navigation bar.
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
                    NewButtinId = 1585,
                    SearchButtonId = 1236,
                    SearchTextBoxId = 1233,
                    SearchInComboBoxId = 1234
                };
        }

        private static EntitySearchMetadata CreateKnowledgeBaseSearchMetadataIds()
        {
            // Knowledge base articles are only found and inserted, never created here, so the New
            // button has no label.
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
                    NewButtinId = -1,
                    SearchButtonId = 1236,
                    SearchTextBoxId = 1233,
                    SearchInComboBoxId = 1234
                };
        }
    }
}
