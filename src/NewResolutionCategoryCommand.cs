/*
 * Handles the NewResolutionCategory command in the same way as the issue description command, but
 * for resolution note categories. ExecuteCore creates a ResolutionWorkOrderNoteCategory named from
 * EntityName and lets SingleFieldEditDialog look names up through Finder and save through the
 * inherited Persist and Notify. On OK it publishes the category with an info object reloaded from
 * the service by Id; on any other result it clears both and cancels.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
	/// A class defining the new ResolutionCategory.
	/// </summary>
	[CommandHandler("NewResolutionCategory")]
    public class NewResolutionCategoryCommand : NewWorkOrderNoteCategoryCommand
    {
        /// <summary>
        /// Ids 2869 to 2876 key the localized strings for this dialog and continue directly after
        /// the issue description range.
        /// </summary>
        private const int DialogTitleMetaDataId = 2869; // Title for the dialog to add Resolutions
        private const int DialogTextMetaDataId = 2870; // Text for the dialog to add Resolutions
        private const int NameTextBoxMetaDataId = 2871; // Label for the Name of the Resolution
        private const int HelpButtonMetaDataId = 2872; // Text for the Help button of the dialog
        private const int OKButtonMetaDataId = 2873; // Text for the Ok button of the dialog
        private const int CancelButtonMetaDataId = 2874; // Text for the Cancel button of the dialog
        private const int DuplicateNameValidationMessageMetaDataId = 2875;
        private const int ItemNotinLookupStringMetaDataId = 2876;


        #region  ApplicationCommand interface implementation

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get
            {
                return BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModuleErrorCode.NewResolutionCategoryError;
            }
        }

        public NewResolutionCategoryCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Creates a new command on the same Module and copies the base state with CloneProperties,
        /// so the clone is a separate command carrying the same properties.
        /// </summary>
        public override object Clone()
        {
            NewResolutionCategoryCommand command = new NewResolutionCategoryCommand(Module);
            CloneProperties(command);
            return command;
        }

        /// <summary>
        /// Allows administrators, or users granted the on-the-fly resolution note category
        /// operation.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.AddOnTheFlyResolutionNoteCategory);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // create a new ResolutionCategory			
            ResolutionWorkOrderNoteCategory workOrderNoteCategory = new ResolutionWorkOrderNoteCategory(this.EntityName);

            // The category object is the one the dialog edits, so after OK its Id is the one read
            // for the info lookup.
            SingleFieldEditDialog<ResolutionWorkOrderNoteCategory> changeTagDialog = new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>(
                        workOrderNoteCategory, EditableObjectChangeType.New, SingleItemEditHelper,
                            new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>.FinderMethod(Finder),
                            new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>.PersistMethod(Persist),
                            new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>.NotifyMethod(Notify),
                            1056);
            
            DialogResult result = changeTagDialog.ShowDialog();

            // OK sets both results and clears args.Cancel; any other result, including closing the
            // window, clears them and cancels, so the caller keeps nothing from an earlier run.
            if (result == DialogResult.OK)
            {
                this.NewEntity = workOrderNoteCategory;
                this.NewEntityInfo = RefreshInfoObject(workOrderNoteCategory.Id);
                args.Cancel = false;
            }
            else
            {
                this.NewEntity = null;
                this.NewEntityInfo = null;
                args.Cancel = true;
            }
        }
        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetResolutionNoteCategoryInfo(dbSession, Id);
        }
        /// <summary>
        /// Unlike the other two category commands, this finder is protected virtual, so a subclass
        /// can replace the name lookup handed to the dialog.
        /// </summary>
        protected virtual BindingCollection<ResolutionWorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindResolutionWorkOrderNoteCategoriesByName(dbSession, name);
        }
        /// <summary>
        /// A new helper is built on every read; the Cancel id precedes the OK id in the positional
        /// arguments.
        /// </summary>
        private SingleItemEditHelper SingleItemEditHelper
        {
            get
            {
                return new SingleItemEditHelper(DialogTitleMetaDataId, DialogTextMetaDataId,
                   NameTextBoxMetaDataId, HelpButtonMetaDataId, CancelButtonMetaDataId, OKButtonMetaDataId, DuplicateNameValidationMessageMetaDataId, "LocalizedDescription");
            }
        }

        #endregion  ApplicationCommand interface implementation
    }
}
