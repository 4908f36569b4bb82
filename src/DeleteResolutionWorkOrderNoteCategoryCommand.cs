/*
 * Deletes resolution work order note categories through the help desk service, built on the
 * generic note-category delete command. GetObjectToDelete fetches a category by id and
 * DeleteObject removes it, each on the session handed in. The constructor enables deleting several
 * selected categories at once and sets the localized text and title used when a category is
 * locked. Clone carries over both the single id and the id set.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>Represents the DeleteResolutionWorkOrderNoteCategory command.</summary>
	[CommandHandler("DeleteResolutionWorkOrderNoteCategory")]
	public class DeleteResolutionWorkOrderNoteCategoryCommand : DeleteTaskNoteCategoryCommand<ResolutionWorkOrderNoteCategory>
	{
		/// <summary>
		/// Metadata ids for the localized "resolution category in use" message and its title.
		/// </summary>
		private const int ResolutionNoteCategoryInUseMessageMetadataId	= 3865;
		private const int ResolutionNoteCategoryInUseTitleMetadataId	= 3864;

		public DeleteResolutionWorkOrderNoteCategoryCommand(ApplicationModule module)
			: base(module)
		{
			// Lets one run delete every id in EntityIDs.
			SupportsMultiDelete = true;
			ObjectLockedMessage = ResolutionNoteCategoryInUseMessageMetadataId;
			ObjectLockedTitle = ResolutionNoteCategoryInUseTitleMetadataId;
		}

		#region IApplicationCommand Members

		/// <summary>Clone the object.</summary>
		/// <returns>A new copy of the object.</returns>
		public override object Clone()
		{
			DeleteResolutionWorkOrderNoteCategoryCommand cmd = new DeleteResolutionWorkOrderNoteCategoryCommand(Module);
			CloneProperties(cmd);

			// Both id properties are copied along with CloneProperties so the clone targets the
			// same categories.
			cmd.EntityId = EntityId;
			cmd.EntityIDs = EntityIDs;

			return cmd;
		}

		#endregion

		#region DeleteTaskNoteCategoryCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.DeleteResolutionWorkOrderNoteCategory;
			}
		}

		/// <summary>
		/// Deletes through the help desk service on the caller's session.
		/// </summary>
		protected override void DeleteObject(DBSession dbSession, ResolutionWorkOrderNoteCategory objectToDelete)
		{
			HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteResolutionWorkOrderNoteCategory(dbSession, objectToDelete);
		}

		/// <summary>
		/// Fetches the resolution category for the given id so it can be deleted.
		/// </summary>
		protected override ResolutionWorkOrderNoteCategory GetObjectToDelete(DBSession dbSession, int id)
		{
			return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetResolutionNoteCategory(dbSession, id);
		}

		#endregion
	}
}
