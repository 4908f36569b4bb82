/*
 * Runs a knowledge base search for the query string held in Data and stores the outcome in Result.
 * The search is started before the wait dialog is shown. If the dialog is cancelled while the
 * search is still running, the search is aborted, and only a completed search produces results.
 * Error messages reported by a completed search are joined and thrown.
 */
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    ///<summary>
    /// Used to preform a knowledge base serch
    ///</summary>
    /// <LastReviewedDate>05/03/2012</LastReviewedDate>
    /// <keywords>search,AOM</keywords>
    [CommandHandler( HelpDeskAddInCommandName.SearchKnowledgeBase )]
    public sealed class SearchKnowledgeBaseCommand : SearchCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.KnowledgeBaseSearchError; }
        }

        ///<summary>
        /// constructor
        ///</summary>
        public SearchKnowledgeBaseCommand( ApplicationModule module )
            : base( module )
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization( HelpDeskSecurableOperations.ViewWorkOrder );
        }

        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            // An absent or empty query sets Result to a plain new object instead of null, and no
            // search is run.
            if( Data == null )
            {
                Result = new object();
                return;
            }

            string query = Data as string;

            if( query.Length <= 0 )
            {
                Result = new object();
                return;
            }

            object results = null;

            KnowledgeBaseSearchHandler search = HelpDeskAddIn.Instance.HelpDeskModule.Service.SearchKnowledgeBase( query, true );
            // Created from the search before it starts; the code below checks its IsCompleted.
            SearchEventHandler searchEventHandler = new SearchEventHandler( search );
            search.Search();

            Form parentWindow = sender as Form;
            SearchWaitDialog waitDialog = new SearchWaitDialog( parentWindow, searchEventHandler );

            // Cancelling aborts only a search that has not finished; a search that completed
            // before the dialog closed keeps its results.
            if( waitDialog.DialogCanceled && !searchEventHandler.IsCompleted )
            {
                search.AbortSearch();
            }

            if( searchEventHandler.IsCompleted )
            {
                results = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetKnowledgeBaseSearchResults( search );

                if( search.Results != null && search.Results.Errors != null && search.Results.Errors.Count > 0 )
                {
                    StringBuilder sb = new StringBuilder();

                    foreach( string message in search.Results.Errors )
                    {
                        sb.Append( message.ToString() );
                    }

                    // Messages are appended with no separator, so "A" and "B" give "AB"; Result is
                    // not assigned on this path.
                    throw new ApplicationException( sb.ToString() );
                }
            }

            // Null when the search did not complete, for example after an abort.
            Result = results;
        }

        public override object Clone()
        {
            SearchKnowledgeBaseCommand clone = new SearchKnowledgeBaseCommand( Module );
            CloneProperties( clone );
            return clone;
        }
    }
}
