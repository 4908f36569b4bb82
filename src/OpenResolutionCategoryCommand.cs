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
    /// Command to open a Resolution Category
    /// </summary>
    [CommandHandler("OpenResolutionCategoryCommand")]
    public class OpenResolutionCategoryCommand : OpenWorkOrderNoteCategoryCommand
    {
        #region Meta data ids
        private const int DialogTitleMetaDataId = 2869;
        private const int DialogTextMetaDataId = 2870;
        private const int NameTextBoxMetaDataId = 2871;
        private const int HelpButtonMetaDataId = 2872;
        private const int OKButtonMetaDataId = 2873;
        private const int CancelButtonMetaDataId = 2874;
        private const int DuplicateNameValidationMessageMetaDataId = 2875;
        private const int ResolutionWorkOrderNoteCategoryTypeLookupID = 2876;
        #endregion

        /// <summary>
        /// Gets the ResolutionWorkOrderNoteCategory being opened
        /// </summary>
        public ResolutionWorkOrderNoteCategory ResolutionWorkOrderNoteCategory
        {
            // Matching InfoObjects are used as they are; others are converted from a
            // ResolutionWorkOrderNoteCategoryInfo.
            get
            {
                if (this.InfoObject is ResolutionWorkOrderNoteCategory)
                {
                    return (ResolutionWorkOrderNoteCategory)this.InfoObject;
                }
                else
                {
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            return HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(dbSession, (ResolutionWorkOrderNoteCategoryInfo)this.InfoObject);
                        }
                    }
                    finally
                    {
                        // Closes the connected session whether or not disposal already closed it.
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
            get { return HelpDeskModuleErrorCode.OpenResolutionWorkOrderNoteCategoryError; }
        }

        /// <summary>
        /// Accepts command module owner object
        /// </summary>
        /// <param name="module">Command module owner object</param>
        public OpenResolutionCategoryCommand(ApplicationModule module)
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
        /// Actually executes the command:  opens a ResolutionWorkOrderNoteCategory
        /// </summary>
        /// <param name="sender">Object that sent this command</param>
        /// <param name="args">Arguments to this command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The property is evaluated again for the dialog, so a second conversion may occur.
            if (this.ResolutionWorkOrderNoteCategory == null)
            {
                DisplayItemNotInLookupTableMessage("", OpenResolutionCategoryCommand.ResolutionWorkOrderNoteCategoryTypeLookupID);
                return;
            }
            // Create a single item edit dialog to edit the resolution category
            SingleFieldEditDialog<ResolutionWorkOrderNoteCategory> dialog;
            dialog = new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>(
                this.ResolutionWorkOrderNoteCategory,
                EditableObjectChangeType.Modify,
                SingleItemEditHelper, // Helper struct to extract dialog attributes
                new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>.FinderMethod(Finder),  // To find
                new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>.PersistMethod(Persist), // To save
                new SingleFieldEditDialog<ResolutionWorkOrderNoteCategory>.NotifyMethod(Notify), // To send
                                                                                        // notification
                                                                                        // on save
                1056); // Max Chars of the text box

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

        private object RetrieveResolutionWorkOrderNoteCategoryInfo(int id)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetResolutionNoteCategoryInfo(dbSession, id);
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
        /// <param name="Id">Id of the resolution category</param>
        /// <returns>Resolution category info object</returns>
        public object RetrieveInfoObject(int Id)
        {
            return RetrieveResolutionWorkOrderNoteCategoryInfo(Id);
        }

        /// <summary>
        /// Shallow copy of command object
        /// </summary>
        /// <returns>Command meta data object</returns>
        public override object Clone()
        {
            OpenResolutionCategoryCommand cloned = new OpenResolutionCategoryCommand(this.Module);

            this.CloneProperties(cloned);

            return cloned;
        }

        /// <summary>
        /// Finds an ResolutionWorkOrderNoteCategory by name
        /// </summary>
        /// <param name="dbSession">Database manager</param>
        /// <param name="name">ResolutionWorkOrderNoteCategory name</param>
        /// <returns>ResolutionWorkOrderNoteCategory object</returns>
        private BindingCollection<ResolutionWorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindResolutionWorkOrderNoteCategoriesByName(dbSession, name);
        }

        /// <summary>
        /// Returns a helper object to extract dialog attributes
        /// </summary>
        private SingleItemEditHelper SingleItemEditHelper
        {
            get
            {
                // Uses the resolution-specific metadata ids, with Cancel passed before OK as the
                // helper expects.
                return new SingleItemEditHelper(
                    OpenResolutionCategoryCommand.DialogTitleMetaDataId,
                    OpenResolutionCategoryCommand.DialogTextMetaDataId,
                    OpenResolutionCategoryCommand.NameTextBoxMetaDataId,
                    OpenResolutionCategoryCommand.HelpButtonMetaDataId,
                    OpenResolutionCategoryCommand.CancelButtonMetaDataId,
                    OpenResolutionCategoryCommand.OKButtonMetaDataId,
                    OpenResolutionCategoryCommand.DuplicateNameValidationMessageMetaDataId,
                    "LocalizedDescription");
            }
        }
    }
}
