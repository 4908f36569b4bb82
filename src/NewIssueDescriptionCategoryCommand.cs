/*
 * Handles the NewIssueDescriptionCategory command. ExecuteCore builds an issue description note
 * category from EntityName and shows it in a SingleFieldEditDialog, which is given Finder for name
 * lookups and the inherited Persist and Notify for saving and notification. On OK, the edited
 * category and an info object reloaded by its Id become NewEntity and NewEntityInfo; otherwise
 * both are cleared and the command is cancelled. GetInfoObject and the helper property supply the
 * service lookup and the localized dialog strings.
 */
using System;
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
	/// A class defining the new IssueDescriptionCategory.
	/// </summary>
	[CommandHandler("NewIssueDescriptionCategory")]
    public class NewIssueDescriptionCategoryCommand : NewWorkOrderNoteCategoryCommand
    {
        /// <summary>
        /// Metadata ids 2861 to 2868 are keys for localized dialog strings; the resolution and
        /// technician commands use their own ranges, 2869 to 2876 and 2853 to 2859.
        /// </summary>
        private const int DialogTitleMetaDataId = 2861; // Title for the dialog to add IssueDescriptions
        private const int DialogTextMetaDataId = 2862; // Text for the dialog to add IssueDescriptions
        private const int NameTextBoxMetaDataId = 2863; // Label for the Name of the IssueDescription
        private const int HelpButtonMetaDataId = 2864; // Text for the Help button of the dialog
        private const int OKButtonMetaDataId = 2865; // Text for the Ok button of the dialog
        private const int CancelButtonMetaDataId = 2866; // Text for the Cancel button of the dialog
        private const int DuplicateNameValidationMessageMetaDataId = 2867;
        private const int ItemNotinLookupStringMetaDataId = 2868;
        
        #region  ApplicationCommand interface implementation

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get
            {
                return BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModuleErrorCode.NewIssueDescriptionCategoryError;
            }
        }

        public NewIssueDescriptionCategoryCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Passes when the user is an administrator or is granted the add-on-the-fly issue
        /// description category operation.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.AddOnTheFlyIssueDescriptionCategory);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // create a new IssueDescriptionCategory			
            IssueDescriptionWorkOrderNoteCategory workOrderNoteCategory = new IssueDescriptionWorkOrderNoteCategory(this.EntityName);

            // The dialog edits workOrderNoteCategory in place as a New item; passing the three
            // methods as delegates lets the dialog do the name lookup, the save and the
            // notification itself.
            SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory> changeTagDialog = new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>(
                        workOrderNoteCategory, EditableObjectChangeType.New, SingleItemEditHelper,
                            new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>.FinderMethod(Finder),
                            new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>.PersistMethod(Persist),
                            new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>.NotifyMethod(Notify),
                            1054);
            
            DialogResult result = changeTagDialog.ShowDialog();

            // Only OK publishes the category; reading workOrderNoteCategory.Id afterwards relies
            // on the dialog having edited the same instance passed in.
            if (result == DialogResult.OK)
            {
                this.NewEntity = workOrderNoteCategory;
                this.NewEntityInfo = RefreshInfoObject(workOrderNoteCategory.Id);
                args.Cancel = false;
            }
            else
            {
                // Clearing both results keeps a value from an earlier run of this command from
                // being taken as the new entity.
                this.NewEntity = null;
                this.NewEntityInfo = null;
                args.Cancel = true;
            }
        }
        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIssueDescriptionNoteCategoryInfo(dbSession, Id);
        }
        private BindingCollection<IssueDescriptionWorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindIssueDescriptionWorkOrderNoteCategoriesByName(dbSession, name);
        }

        /// <summary>
        /// Built afresh on each read; arguments are positional, and the Cancel id is passed before
        /// the OK id, so keep that order when changing the call.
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
        #region ICloneable Members

        public override object Clone()
        {
            NewIssueDescriptionCategoryCommand command = new NewIssueDescriptionCategoryCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion  ICloneable Members
    }
}
