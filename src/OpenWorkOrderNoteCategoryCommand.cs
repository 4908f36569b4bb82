using System.Windows.Forms;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Command to open a Work Order Note Category
    /// </summary>
    [CommandHandler("OpenWorkOrderNoteCategory")]
    public class OpenWorkOrderNoteCategoryCommand : OpenLookupTableEntityCommand
    {
        #region Meta data ids
        /// <summary>
        /// These are -1 placeholders. Subclasses declare their own private constants with the same
        /// names, which do not override these, so each class must build its helper from its own
        /// constants.
        /// </summary>
        private const int DialogTitleMetaDataId = -1;
        private const int DialogTextMetaDataId = -1;
        private const int NameTextBoxMetaDataId = -1;
        private const int HelpButtonMetaDataId = -1;
        private const int OKButtonMetaDataId = -1;
        private const int CancelButtonMetaDataId = -1;
        private const int DuplicateNameValidationMessageMetaDataId = -1;
        private const int WorkOrderNoteCategoryTypeLookupTableNameId = -1;
        #endregion

        /// <summary>
        /// Gets the WorkOrderNoteCategory being opened
        /// </summary>
        public WorkOrderNoteCategory WorkOrderNoteCategory
        {
            // A direct cast, so an InfoObject of any other type throws instead of giving null.
            get { return (WorkOrderNoteCategory)this.InfoObject; }
        }

        /// <summary>
        /// Gets error code to be used if exception is trapped
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenWorkOrderNoteCategoryError; }
        }

        /// <summary>
        /// Accepts command module owner object
        /// </summary>
        /// <param name="module">Command module owner object</param>
        public OpenWorkOrderNoteCategoryCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Command is restricted to users with Administrator privilege
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Validate current user against Administrator privilege
            this.ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// Actually executes the command:  opens a Work Order Note Category
        /// </summary>
        /// <param name="sender">Object that sent this command</param>
        /// <param name="args">Arguments to this command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A null category means the item could not be resolved, so the lookup-table message is
            // shown and no dialog opens.
            if (this.WorkOrderNoteCategory == null)
            {
                DisplayItemNotInLookupTableMessage("", OpenWorkOrderNoteCategoryCommand.WorkOrderNoteCategoryTypeLookupTableNameId);
                return;
            }
            // Create a single item edit dialog to edit the work order note category
            SingleFieldEditDialog<WorkOrderNoteCategory> dialog;
            dialog = new SingleFieldEditDialog<WorkOrderNoteCategory>(
                this.WorkOrderNoteCategory,
                EditableObjectChangeType.Modify,
                SingleItemEditHelper, // Helper struct to extract dialog attributes
                new SingleFieldEditDialog<WorkOrderNoteCategory>.FinderMethod(Finder),  // To find
                new SingleFieldEditDialog<WorkOrderNoteCategory>.PersistMethod(Persist), // To save
                new SingleFieldEditDialog<WorkOrderNoteCategory>.NotifyMethod(Notify), // To send
                                                                                        // notification
                                                                                        // on save
                1054); // Max Chars of the text box

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Save the changes
                this.ModifiedInfoObject = RetrieveWorkOrderNoteCategoryInfo(this.WorkOrderNoteCategory.Id);
            }
            else
            {
                // Args may be null when the command is invoked directly; cancellation is then
                // simply not reported.
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        private object RetrieveWorkOrderNoteCategoryInfo(int id)
        {
            // The session variable is reassigned to the connected session, so the finally block
            // checks and closes that connected session.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderNoteCategoryInfo(dbSession, id);
                }
            }
            finally
            {
                // The IsOpen check avoids closing a session that disposal has already closed.
                if (dbSession.IsOpen)
                {
                    dbSession.Close();
                }
            }
        }

        /// <summary>
        /// Shallow copy of command object
        /// </summary>
        /// <returns>Command meta data object</returns>
        public override object Clone()
        {
            OpenWorkOrderNoteCategoryCommand cloned = new OpenWorkOrderNoteCategoryCommand(this.Module);

            this.CloneProperties(cloned);

            return cloned;
        }

        /// <summary>
        /// Finds an WorkOrderNoteCategory by name
        /// </summary>
        /// <param name="dbSession">Database manager</param>
        /// <param name="name">WorkOrderNoteCategory name</param>
        /// <returns>WorkOrderNoteCategory object</returns>
        private BindingCollection<WorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindWorkOrderNoteCategoriesByName(dbSession, name);
        }

        /// <summary>
        /// Persists an WorkOrderNoteCategory object
        /// </summary>
        /// <param name="dbSession">Database manager</param>
        /// <param name="editingItem">WorkOrderNoteCategory object</param>
        protected void Persist(DBSession dbSession,
            WorkOrderNoteCategory editingItem)
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderNoteCategory(
                dbSession, editingItem);
        }

        /// <summary>
        /// Send notification about a persisted WorkOrderNoteCategory object
        /// </summary>
        /// <param name="editingItem">Persisted WorkOrderNoteCategory object</param>
        /// <param name="editableObjectChangeType">Kind of change made</param>
        protected void Notify(
            WorkOrderNoteCategory editingItem,
            EditableObjectChangeType editableObjectChangeType)
        {
            WorkOrderNoteCategoryChangeEventArgs eventArgs = new WorkOrderNoteCategoryChangeEventArgs(editingItem, editableObjectChangeType);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderNoteCategoryChanged(this, eventArgs);
        }

        /// <summary>
        /// Returns a helper object to extract dialog attributes
        /// </summary>
        private SingleItemEditHelper SingleItemEditHelper
        {
            get
            {
                // Cancel is passed before OK here; the argument order must match the helper
                // constructor.
                return new SingleItemEditHelper(DialogTitleMetaDataId,
                    DialogTextMetaDataId,
                    NameTextBoxMetaDataId,
                    HelpButtonMetaDataId,
                    CancelButtonMetaDataId,
                    OKButtonMetaDataId,
                    DuplicateNameValidationMessageMetaDataId,
                    "LocalizedDescription");
            }
        }
    }
}
