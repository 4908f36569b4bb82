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
    /// Command to open a Issue Description Category
    /// </summary>
    [CommandHandler("OpenIssueDescriptionCategoryCommand")]
    public class OpenIssueDescriptionCategoryCommand : OpenWorkOrderNoteCategoryCommand
    {
        #region Meta data ids
        private const int DialogTitleMetaDataId = 2861;
        private const int DialogTextMetaDataId = 2862;
        private const int NameTextBoxMetaDataId = 2863;
        private const int HelpButtonMetaDataId = 2864;
        private const int OKButtonMetaDataId = 2865;
        private const int CancelButtonMetaDataId = 2866;
        private const int DuplicateNameValidationMessageMetaDataId = 2867;
        #endregion

        /// <summary>
        /// Gets the IssueDescriptionWorkOrderNoteCategory being opened
        /// </summary>
        public IssueDescriptionWorkOrderNoteCategory IssueDescriptionWorkOrderNoteCategory
        {
            // Non-matching InfoObjects are converted from an
            // IssueDescriptionWorkOrderNoteCategoryInfo through a short-lived database session.
            get
            {
                if (this.InfoObject is IssueDescriptionWorkOrderNoteCategory)
                {
                    return (IssueDescriptionWorkOrderNoteCategory)this.InfoObject;
                }
                else
                {
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            return HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(dbSession, (IssueDescriptionWorkOrderNoteCategoryInfo)this.InfoObject);
                        }
                    }
                    finally
                    {
                        // The session is closed unconditionally, unlike the IsOpen-guarded
                        // retrieve method below.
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
            get { return HelpDeskModuleErrorCode.OpenIssueDescriptionCategoryError; }
        }

        /// <summary>
        /// Accepts command module owner object
        /// </summary>
        /// <param name="module">Command module owner object</param>
        public OpenIssueDescriptionCategoryCommand(ApplicationModule module)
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
        /// Actually executes the command:  opens a IssueDescriptionWorkOrderNoteCategory
        /// </summary>
        /// <param name="sender">Object that sent this command</param>
        /// <param name="args">Arguments to this command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Create a single item edit dialog to edit the issue description category
            SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory> dialog;
            // No null check comes first, so a failed conversion reaches the dialog as null.
            dialog = new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>(
                this.IssueDescriptionWorkOrderNoteCategory,
                EditableObjectChangeType.Modify,
                SingleItemEditHelper, // Helper struct to extract dialog attributes
                new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>.FinderMethod(Finder),  // To find
                new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>.PersistMethod(Persist), // To save
                new SingleFieldEditDialog<IssueDescriptionWorkOrderNoteCategory>.NotifyMethod(Notify), // To send
                                                                                        // notification
                                                                                        // on save
                1054); // Max Chars of the text box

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

        private object RetrieveIssueDescriptionWorkOrderNoteCategoryInfo(int id)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIssueDescriptionNoteCategoryInfo(dbSession, id);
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
        /// <param name="Id">Id of the issue description category</param>
        /// <returns>Issue description category info object</returns>
        public object RetrieveInfoObject(int Id)
        {
            return RetrieveIssueDescriptionWorkOrderNoteCategoryInfo(Id);
        }

        /// <summary>
        /// Shallow copy of command object
        /// </summary>
        /// <returns>Command meta data object</returns>
        public override object Clone()
        {
            OpenIssueDescriptionCategoryCommand cloned = new OpenIssueDescriptionCategoryCommand(this.Module);

            this.CloneProperties(cloned);

            return cloned;
        }

        /// <summary>
        /// Finds an IssueDescriptionWorkOrderNoteCategory by name
        /// </summary>
        /// <param name="dbSession">Database manager</param>
        /// <param name="name">IssueDescriptionWorkOrderNoteCategory name</param>
        /// <returns>IssueDescriptionWorkOrderNoteCategory object</returns>
        private BindingCollection<IssueDescriptionWorkOrderNoteCategory> Finder(DBSession dbSession, string name)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.FindIssueDescriptionWorkOrderNoteCategoriesByName(dbSession, name);
        }

        /// <summary>
        /// Returns a helper object to extract dialog attributes
        /// </summary>
        private SingleItemEditHelper SingleItemEditHelper
        {
            get
            {
                // Uses this class's metadata ids, which replace the base placeholders for this
                // dialog.
                return new SingleItemEditHelper(
                    OpenIssueDescriptionCategoryCommand.DialogTitleMetaDataId,
                    OpenIssueDescriptionCategoryCommand.DialogTextMetaDataId,
                    OpenIssueDescriptionCategoryCommand.NameTextBoxMetaDataId,
                    OpenIssueDescriptionCategoryCommand.HelpButtonMetaDataId,
                    OpenIssueDescriptionCategoryCommand.CancelButtonMetaDataId,
                    OpenIssueDescriptionCategoryCommand.OKButtonMetaDataId,
                    OpenIssueDescriptionCategoryCommand.DuplicateNameValidationMessageMetaDataId,
                    "LocalizedDescription");
            }
        }
    }
}
