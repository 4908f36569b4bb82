/*
 * Runs an incident search on the string in Data and stores a DataSet in Result. A missing or empty
 * search string gives an empty DataSet without touching the database. Otherwise a help desk
 * instance and a short-lived session start the search, and a wait dialog follows it through a
 * SearchEventHandler. A cancel that comes before completion aborts the search. Results are fetched
 * only when the search completed; in any other case Result is null.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using System.Diagnostics.CodeAnalysis;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("SearchIncidents")]
    public sealed class SearchIncidentsCommand : SearchCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.SearchWorkOrders; }
        }

        public SearchIncidentsCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The early returns give an empty DataSet rather than null, so callers can tell
            // "nothing to search" from an unfinished search.
            if (Data == null)
            {
                Result = new System.Data.DataSet();
                return;
            }

            string searchString = Data as string;

            if(searchString.Length <= 0)
            {
                Result = new System.Data.DataSet();
                return;
            }

            // call search handler.
            System.Data.DataSet incidentListDataSet = null;

            // The help desk instance is disposed only after the session has been closed in the
            // finally block.
            using (BrariVan.Business.HelpDesk.HelpDesk helpDesk = HelpDeskFactory.GetInstance(TDE.Credentials))
            {
                // open new session to prevent long-term datasession.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        SearchHandler searchHandler = helpDesk.SearchIncidents(dbSession, searchString);
                        // The wait dialog and the IsCompleted checks below read the search state
                        // through this handler.
                        SearchEventHandler eh = new SearchEventHandler(searchHandler);

                        // start searching.
                        searchHandler.Search();

                        // set up wait dialog.
                        System.Windows.Forms.Form parentForm = sender as System.Windows.Forms.Form;
                        // The dialog is parented to the sender when the sender is a Form,
                        // otherwise to null. It is built after Search() has started.
                        SearchWaitDialog wait = new SearchWaitDialog(parentForm, eh);

                        // do complete details now that we are done waiting.
                        // look at whether user cancelled the search.
                        if (wait.DialogCanceled && !eh.IsCompleted)
                        {
                            // A search that finished just as the user cancelled is not aborted and
                            // still returns its results.
                            searchHandler.AbortSearch();
                        }

                        if (eh.IsCompleted)
                        {
                            // Results are read on the same session before it is closed.
                            incidentListDataSet = helpDesk.GetIncidentSearchResults(dbSession, searchHandler);
                        }
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
            // Null when the search did not complete, unlike the empty DataSet of the early
            // returns.
            Result = incidentListDataSet;
        }

        #region ICloneable interface implementation

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override object Clone()
        {
            ApplicationCommand clone =
                new SearchIncidentsCommand(Module);

            CloneProperties(clone);

            return clone;
        }

        #endregion ICloneable interface implementation
    }
}
