/*
 * Binds the generic note-category delete flow to TechnicianWorkOrderNoteCategory by routing the
 * load and delete hooks to the help desk service. It also sets its own object-locked label ids and
 * reports its own error code.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// DeleteTechnicianWorkOrderNoteCategoryCommand deletes the selected technician work order note category entries.
    /// </summary>
    [CommandHandler("DeleteTechnicianWorkOrderNoteCategory")]
    public class DeleteTechnicianWorkOrderNoteCategoryCommand : DeleteTaskNoteCategoryCommand<TechnicianWorkOrderNoteCategory>
    {
        public DeleteTechnicianWorkOrderNoteCategoryCommand(ApplicationModule module)
            : base(module)
        {
            SupportsMultiDelete = true;
            // Replaces the base class's default lock label ids so the locked dialog shows texts
            // specific to this category type.
            ObjectLockedMessage = 3861;
            ObjectLockedTitle = 3860;
        }

        public override object Clone()
        {
            DeleteTechnicianWorkOrderNoteCategoryCommand newCommand = new DeleteTechnicianWorkOrderNoteCategoryCommand(Module);

            CloneProperties(newCommand);
            newCommand.EntityId = EntityId;
            // Copying EntityIDs as well as EntityId makes the clone act on the same multi-row
            // selection.
            newCommand.EntityIDs = EntityIDs;

            return newCommand;
        }

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.DeleteTechnicianWorkOrderNoteCategory; }
        }

        protected override void DeleteObject(DBSession dbSession, TechnicianWorkOrderNoteCategory objectToDelete)
        {
            // Runs inside the transaction opened by the base ExecuteCore.
            HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteTechnicianWorkOrderNoteCategory(dbSession, objectToDelete);
        }

        protected override TechnicianWorkOrderNoteCategory GetObjectToDelete(DBSession dbSession, int id)
        {
            // The base ExecuteCore calls this before DeleteObject, once for each selected id.
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetTechnicianNoteCategory(dbSession, id);
        }
    }
}
