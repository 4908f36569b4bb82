/*
 * Lets the user create a work order note category through a single-field edit dialog. ExecuteCore
 * builds an unsaved category named from EntityName and gives the dialog three callbacks: Finder
 * looks up categories by name, Persist saves, and Notify raises the change event. The
 * SingleItemEditHelper property supplies the dialog's text ids. When the dialog returns Yes, the
 * category and its reloaded info object become the command's result; otherwise both are cleared
 * and execution is cancelled. Persist and Notify are virtual, so derived commands can replace
 * them.
 */
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.Security;
using BrariVan.Core.Localization;
using BrariVan.Core.Licensing;
using BrariVan.Application.Framework.AOM;
using System.Windows.Forms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// NewWorkOrderNoteCategoryCommand is abstract as there is an implementation for dynamically created commands within the 
    ///   CatalogueHandlerModule
    /// </summary>
    [CommandHandler("NewWorkOrderNoteCategory")]
    public abstract class NewWorkOrderNoteCategoryCommand : CreateEntityCommand
    {
        #region MetaData Ids

        /// <summary>
        /// Every text id here is -1, and each is passed unchanged into SingleItemEditHelper.
        /// </summary>
        private const int DialogTitleMetaDataId = -1;
        private const int DialogTextMetaDataId = -1;
        private const int NameTextBoxMetaDataId = -1;
        private const int HelpButtonMetaDataId = -1;
        private const int OKButtonMetaDataId = -1;
        private const int CancelButtonMetaDataId = -1;
        private const int DuplicateNameValidationMessageMetaDataId = -1;

        #endregion

        private WorkOrderNoteCategory _workOrderNoteCategory;
        protected WorkOrderNoteCategory WorkOrderNoteCategory
        {
            get { return _workOrderNoteCategory; }
            set { _workOrderNoteCategory = value; }
        }


        /// <summary>
        /// Initializes a new instance of the NewWorkOrderNoteCategoryCommand class.
        /// </summary>
        /// <param name="module"></param>
        public NewWorkOrderNoteCategoryCommand(ApplicationModule module) : base(module) { }
        
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Only built in memory here; storing it is left to the Persist callback handed to the
            // dialog.
            WorkOrderNoteCategory = new WorkOrderNoteCategory(EntityName); //Must be created no locks.

            SingleFieldEditDialog<WorkOrderNoteCategory> workOrderNoteCategoryEditor = new SingleFieldEditDialog<WorkOrderNoteCategory>(WorkOrderNoteCategory, EditableObjectChangeType.Add,
                SingleItemEditHelper, new SingleFieldEditDialog<WorkOrderNoteCategory>.FinderMethod(Finder), new SingleFieldEditDialog<WorkOrderNoteCategory>.PersistMethod(Persist),
                new SingleFieldEditDialog<WorkOrderNoteCategory>.NotifyMethod(Notify), 1054);

            DialogResult result = workOrderNoteCategoryEditor.ShowDialog();
            
            //Saving item through the editor.
            if (result == DialogResult.Yes)
            {
                // Only DialogResult.Yes counts as saved; OK, Cancel or any other result takes the
                // else branch. The info object is reloaded by the Id the category holds after the
                // dialog returns.
                NewEntity = WorkOrderNoteCategory;
                NewEntityInfo = RefreshInfoObject(WorkOrderNoteCategory.Id);
                args.Cancel = false;
            }
            else//Not saving the edited item
            {
                NewEntity = null;
                NewEntityInfo = null;
                args.Cancel = true;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewIssueDescriptionCategoryError; }
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderNoteCategoryInfo(dbSession, Id);
        }


        /// <summary>
        /// Passed to the dialog as its finder; it returns whatever categories the service finds for
        /// the given name.
        /// </summary>
        private BindingCollection<WorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindWorkOrderNoteCategoriesByName(dbSession, name);
        }

        /// <summary>
        /// Passed to the dialog as its persist callback; derived commands may override it to save
        /// differently.
        /// </summary>
        protected virtual void Persist(DBSession dbSession, WorkOrderNoteCategory editingItem)
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderNoteCategory(dbSession, editingItem);
        }

        /// <summary>
        /// Raises WorkOrderNoteCategoryChanged with this command as the sender and the change type
        /// that the dialog supplies.
        /// </summary>
        protected virtual void Notify(WorkOrderNoteCategory editingItem, EditableObjectChangeType editableObjectChangeType)
        {
            WorkOrderNoteCategoryChangeEventArgs e = new WorkOrderNoteCategoryChangeEventArgs(editingItem, editableObjectChangeType);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderNoteCategoryChanged(this, e);
        }

        private SingleItemEditHelper SingleItemEditHelper
        {
            get
            {
                // A new helper is built on every read, from the seven text id constants and the
                // "LocalizedDescription" string.
                return new SingleItemEditHelper(DialogTitleMetaDataId,
                                                DialogTextMetaDataId,
                                                NameTextBoxMetaDataId,
                                                HelpButtonMetaDataId,
                                                OKButtonMetaDataId,
                                                CancelButtonMetaDataId,
                                                DuplicateNameValidationMessageMetaDataId,
                                                "LocalizedDescription");
            }
        }
    }
}
