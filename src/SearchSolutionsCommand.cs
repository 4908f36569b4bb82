using System.Data;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Represents an action that searhces solutions.
    /// </summary>
    [CommandHandler("SearchSolutions")]
    public sealed class SearchSolutionsCommand : SearchCommand
    {
        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return SolutionsModuleErrorCode.SearchSolutions;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchSolutionsCommand"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        public SearchSolutionsCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region AOM overriden methods

        /// <summary>
        /// Authorizes the command before it is run.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        /// <summary>
        /// Ensures the command logic.
        /// </summary>
        /// <param name="sender">The object that raised this event.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Null data and empty text both return an empty data set rather than null, so callers
            // can bind it directly.
            if (Data == null)
            {
                Result = new DataSet();
                return;
            }

            string searchText = Data as string;

            // Non-string data makes searchText null and this line throws.
            if (searchText.Length <= 0)
            {
                Result = new DataSet();
                return;
            }

            DataSet searchResult = null;
            using (BrariVan.Business.HelpDesk.HelpDesk helpDesk = HelpDeskFactory.GetInstance(TDE.Credentials))
            {
                // The session is opened before the try so the finally block can always close it.
                DBSession session = DBSession.OpenNew(TDE.Credentials);

                try
                {
                    using (session = session.Connect())
                    {
                        // query search. 
                        SearchHandler searchHandler = helpDesk.SearchSolutions(session, searchText);
                        SearchEventHandler target = new SearchEventHandler(searchHandler);
                        // The search is started before the wait dialog so the dialog can poll its
                        // progress.
                        searchHandler.Search();

                        // poll the search engine
                        System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
                        // The dialog is built with a null owner when the sender is not a form.
                        SearchWaitDialog waitDialog = new SearchWaitDialog(form, target);
                        // Aborted only when the user cancelled before completion; a search that
                        // finished just as the dialog was cancelled still returns results.
                        if (waitDialog.DialogCanceled && !target.IsCompleted)
                        {
                            searchHandler.AbortSearch();
                        }

                        // get result.
                        if (target.IsCompleted)
                        {
                            // An aborted or unfinished search leaves the result null, unlike the
                            // empty data set for empty input.
                            searchResult = helpDesk.GetSolutionSearchResults(session, searchHandler);
                        }
                    }
                }
                finally
                {
                    // Closed even if the search or result fetch throws.
                    session.Close();
                }
            }

            Result = searchResult;

        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Gets the clone.
        /// </summary>
        /// <returns>ApplicationCommand.</returns>
        public override object Clone()
        {
            // A clone gets a fresh instance on the same module, then copies the shared command
            // properties.
            SearchSolutionsCommand command = new SearchSolutionsCommand(Module);
            CloneProperties(command);
            return command;
        }
        #endregion
    }
}
