/*
 * Deletes issue-description work order note categories by plugging type-specific steps into the
 * generic note-category delete command. The inherited command uses two hooks: GetObjectToDelete
 * loads a category by id through the help desk service, and DeleteObject removes it through the
 * same service, both on the session they are given. The constructor turns on multi-select deletion
 * and names the localized message and title shown when a category is locked. Clone copies the
 * target ids so a copied command deletes the same categories.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>Represents the DeleteIssueDescriptionWorkOrderNoteCategory command.</summary>
	[CommandHandler("DeleteIssueDescriptionWorkOrderNoteCategory")]
	public class DeleteIssueDescriptionWorkOrderNoteCategoryCommand : DeleteTaskNoteCategoryCommand<IssueDescriptionWorkOrderNoteCategory>
	{
		/// <summary>
		/// Localization metadata ids for the "category in use" text and title; the constructor
		/// assigns them to the inherited locked-object properties.
		/// </summary>
		private const int IssueDescriptionNoteCategoryInUseMessageMetadataId	= 3863;
		private const int IssueDescriptionNoteCategoryInUseTitleMetadataId		= 3862;

		public DeleteIssueDescriptionWorkOrderNoteCategoryCommand(ApplicationModule module)
			: base(module)
		{
			// Allows the command to act on a set of ids in EntityIDs, not only the single
			// EntityId.
			SupportsMultiDelete = true;
			ObjectLockedMessage = IssueDescriptionNoteCategoryInUseMessageMetadataId;
			ObjectLockedTitle = IssueDescriptionNoteCategoryInUseTitleMetadataId;
		}

		#region IApplicationCommand Members

		/// <summary>Clone the object.</summary>
		/// <returns>A new copy of the object.</returns>
		public override object Clone()
		{
			DeleteIssueDescriptionWorkOrderNoteCategoryCommand cmd = new DeleteIssueDescriptionWorkOrderNoteCategoryCommand(Module);
			CloneProperties(cmd);

			// The target ids are copied explicitly after CloneProperties, so the clone deletes the
			// same single id or id set as the original.
			cmd.EntityId = EntityId;
			cmd.EntityIDs = EntityIDs;

			return cmd;
		}

		#endregion

		#region DeleteTaskNoteCategoryCommand Members

		/// <summary>
		/// Error code reported for failures raised while this command runs.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.DeleteIssueDescriptionWorkOrderNoteCategory;
			}
		}

		/// <summary>
		/// Removes the category through the help desk service, using the session passed in by the
		/// inherited command.
		/// </summary>
		protected override void DeleteObject(DBSession dbSession, IssueDescriptionWorkOrderNoteCategory objectToDelete)
		{
			HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteIssueDescriptionWorkOrderNoteCategory(dbSession, objectToDelete);
		}

		/// <summary>
		/// Loads the category with the given id through the help desk service so the inherited
		/// command has an object to delete.
		/// </summary>
		protected override IssueDescriptionWorkOrderNoteCategory GetObjectToDelete(DBSession dbSession, int id)
		{
			return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIssueDescriptionNoteCategory(dbSession, id);
		}

		#endregion
	}
}
