/*
 * Handles the NewTechnicianNotesCategory command for technician note categories. A
 * TechnicianWorkOrderNoteCategory is created from EntityName and edited in a SingleFieldEditDialog
 * that uses Finder for name lookups and the base Persist and Notify delegates. On OK it becomes
 * NewEntity with an info object reloaded by Id; otherwise NewEntity and NewEntityInfo are cleared
 * and args.Cancel is set so the caller stops.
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
    /// A class defining the new TechnicianNotesCategory.
    /// </summary>
    [CommandHandler("NewTechnicianNotesCategory")]
    public class NewTechnicianNotesCategoryCommand : NewWorkOrderNoteCategoryCommand
    {
        /// <summary>
        /// Ids 2853 to 2859 key the localized dialog strings; this command has seven, one fewer
        /// than the issue description and resolution commands.
        /// </summary>
        private const int DialogTitleMetaDataId = 2853; // Title for the dialog to add technicianNotes
        private const int DialogTextMetaDataId = 2854; // Text for the dialog to add technicianNotes
        private const int NameTextBoxMetaDataId = 2855; // Label for the Name of the technicianNotes
        private const int HelpButtonMetaDataId = 2856; // Text for the Help button of the dialog
        private const int OKButtonMetaDataId = 2857; // Text for the Ok button of the dialog
        private const int CancelButtonMetaDataId = 2858; // Text for the Cancel button of the dialog
        private const int DuplicateNameValidationMessageMetaDataId = 2859;

        #region  ApplicationCommand interface implementation

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get
            {
                return BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModuleErrorCode.NewTechnicianNoteCategoryError;
            }
        }

        public NewTechnicianNotesCategoryCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Clone builds a new command on the same Module and lets CloneProperties copy the base
        /// properties onto it.
        /// </summary>
        public override object Clone()
        {
            NewTechnicianNotesCategoryCommand command = new NewTechnicianNotesCategoryCommand(Module);
            CloneProperties(command);
            return command;
        }

        /// <summary>
        /// Administrators pass, as do users granted the on-the-fly technician note category
        /// operation.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.AddOnTheFlyTechnicianNoteCategory);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // create a new TechnicianNotesCategory			
            TechnicianWorkOrderNoteCategory workOrderNoteCategory = new TechnicianWorkOrderNoteCategory(this.EntityName);

            // Apart from the category type and its lookup method, this setup matches the other two
            // category commands; the last constructor argument differs per command and is passed
            // as is.
            SingleFieldEditDialog<TechnicianWorkOrderNoteCategory> changeTagDialog = new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>(
                        workOrderNoteCategory, EditableObjectChangeType.New, SingleItemEditHelper,
                            new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>.FinderMethod(Finder),
                            new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>.PersistMethod(Persist),
                            new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>.NotifyMethod(Notify),
                            1058);
            
            DialogResult result = changeTagDialog.ShowDialog();

            // The Id read on OK comes from the same instance the dialog edited.
            if (result == DialogResult.OK)
            {
                this.NewEntity = workOrderNoteCategory;
                this.NewEntityInfo = RefreshInfoObject(workOrderNoteCategory.Id);
                args.Cancel = false;
            }
            else
            {
                // Clearing both results on anything but OK keeps a stale entity from being
                // reported; args.Cancel tells the caller the command did not complete.
                this.NewEntity = null;
                this.NewEntityInfo = null;
                args.Cancel = true;
            }
        }
        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetTechnicianNoteCategoryInfo(dbSession, Id);
        }
        /// <summary>
        /// Returns the existing technician note categories matching name, which the dialog receives
        /// as its finder.
        /// </summary>
        private BindingCollection<TechnicianWorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindTechnicianWorkOrderNoteCategoriesByName(dbSession, name);
        }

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
