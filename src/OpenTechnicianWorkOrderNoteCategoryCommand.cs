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
    /// Command to open a Technician Note Category
    /// </summary>
    [CommandHandler("OpenTechnicianWorkOrderNoteCategoryCommand")]
    public class OpenTechnicianWorkOrderNoteCategoryCommand : OpenWorkOrderNoteCategoryCommand
    {
        #region Meta data ids
        private const int DialogTitleMetaDataId = 2853;
        private const int DialogTextMetaDataId = 2854;
        private const int NameTextBoxMetaDataId = 2855;
        private const int HelpButtonMetaDataId = 2856;
        private const int OKButtonMetaDataId = 2857;
        private const int CancelButtonMetaDataId = 2858;
        private const int DuplicateNameValidationMessageMetaDataId = 2859;
        private const int TechnicianWorkOrderNoteCategoryInfoTypeLookupTableNameId = 2860;
        #endregion

        /// <summary>
        /// Gets the TechnicianWorkOrderNoteCategory being opened
        /// </summary>
        public TechnicianWorkOrderNoteCategory TechnicianWorkOrderNoteCategory
        {
            // An InfoObject that is not already the full category is taken to be a
            // TechnicianWorkOrderNoteCategoryInfo and converted through a new database session.
            // Any other type fails at the cast.
            get
            {
                // Each read of this property may open a session and return a new converted object.
                // ExecuteCore reads it twice, once for the null check and once for the dialog.
                if (this.InfoObject is TechnicianWorkOrderNoteCategory)
                {
                    return (TechnicianWorkOrderNoteCategory)this.InfoObject;
                }
                else
                {
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            return HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(dbSession, (TechnicianWorkOrderNoteCategoryInfo)this.InfoObject);
                        }
                    }
                    finally
                    {
                        // This runs on the connected session after disposal, without the IsOpen
                        // check used elsewhere.
                        dbSession.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Gets error code to be used if exception is trapped
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenTechnicianWorkOrderNoteCategoryError; }
        }

        /// <summary>
        /// Accepts command module owner object
        /// </summary>
        /// <param name="module">Command module owner object</param>
        public OpenTechnicianWorkOrderNoteCategoryCommand(ApplicationModule module)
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
        /// Actually executes the command:  opens a TechnicianWorkOrderNoteCategory
        /// </summary>
        /// <param name="sender">Object that sent this command</param>
        /// <param name="args">Arguments to this command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Takes the same lookup-table message path as the base command when the category
            // cannot be resolved.
            if (this.TechnicianWorkOrderNoteCategory == null)
            {
                DisplayItemNotInLookupTableMessage("", OpenTechnicianWorkOrderNoteCategoryCommand.TechnicianWorkOrderNoteCategoryInfoTypeLookupTableNameId);
                return;
            }
            // Create a single item edit dialog to edit the technician note category
            SingleFieldEditDialog<TechnicianWorkOrderNoteCategory> dialog;
            // The dialog receives the converted category, so edits go to that object and not to
            // InfoObject itself.
            dialog = new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>(
                this.TechnicianWorkOrderNoteCategory,
                EditableObjectChangeType.Modify,
                SingleItemEditHelper, // Helper struct to extract dialog attributes
                new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>.FinderMethod(Finder),  // To find
                new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>.PersistMethod(Persist), // To save
                new SingleFieldEditDialog<TechnicianWorkOrderNoteCategory>.NotifyMethod(Notify), // To send
                                                                                        // notification
                                                                                        // on save
                1058); // Max Chars of the text box

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Save the changes
                this.ModifiedInfoObject = this.InfoObject;
            }
            else
            {
                if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        private object RetrieveTechnicianWorkOrderNoteCategoryInfo(int id)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetTechnicianNoteCategoryInfo(dbSession, id);
                }
            }
            finally
            {
                if (dbSession.IsOpen)
                {
                    dbSession.Close();
                }
            }
        }

        /// <summary>
        /// Retrieves the info object with the given id
        /// </summary>
        /// <param name="Id">Id of the technician note category</param>
        /// <returns>Technician note category info object</returns>
        public object RetrieveInfoObject(int Id)
        {
            return RetrieveTechnicianWorkOrderNoteCategoryInfo(Id);
        }

        /// <summary>
        /// Shallow copy of command object
        /// </summary>
        /// <returns>Command meta data object</returns>
        public override object Clone()
        {
            OpenTechnicianWorkOrderNoteCategoryCommand cloned = new OpenTechnicianWorkOrderNoteCategoryCommand(this.Module);

            this.CloneProperties(cloned);

            return cloned;
        }

        /// <summary>
        /// Finds an TechnicianWorkOrderNoteCategory by name
        /// </summary>
        /// <param name="dbSession">Database manager</param>
        /// <param name="name">TechnicianWorkOrderNoteCategory name</param>
        /// <returns>TechnicianWorkOrderNoteCategory object</returns>
        private BindingCollection<TechnicianWorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindTechnicianWorkOrderNoteCategoriesByName(dbSession, name);
        }

        /// <summary>
        /// Returns a helper object to extract dialog attributes
        /// </summary>
        private SingleItemEditHelper SingleItemEditHelper
        {
            get
            {
                // Built from this class's own metadata ids; the base class's -1 ids are never used
                // here.
                return new SingleItemEditHelper(
                    OpenTechnicianWorkOrderNoteCategoryCommand.DialogTitleMetaDataId,
                    OpenTechnicianWorkOrderNoteCategoryCommand.DialogTextMetaDataId,
                    OpenTechnicianWorkOrderNoteCategoryCommand.NameTextBoxMetaDataId,
                    OpenTechnicianWorkOrderNoteCategoryCommand.HelpButtonMetaDataId,
                    OpenTechnicianWorkOrderNoteCategoryCommand.CancelButtonMetaDataId,
                    OpenTechnicianWorkOrderNoteCategoryCommand.OKButtonMetaDataId,
                    OpenTechnicianWorkOrderNoteCategoryCommand.DuplicateNameValidationMessageMetaDataId,
                    "LocalizedDescription");
            }
        }
    }
}
