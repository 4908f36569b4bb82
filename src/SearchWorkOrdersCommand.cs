/*
 * Runs a help desk search for a criteria string and stores the resulting DataSet as the command
 * result. Null data or an empty string gives an empty DataSet without searching. Otherwise it
 * opens a session, starts the search and shows a wait dialog driven by the search events. It
 * aborts the search if the dialog was canceled before completion and fetches results only when the
 * search completed. The session is closed on every path.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  [CommandHandler("SearchWorkOrders")]
  public sealed class SearchWorkOrdersCommand : SearchCommand
  {
    #region Properties
    #region Protected Properties

    protected override ErrorCode ErrorCode
    {
      get
      {
        return HelpDeskModuleErrorCode.SearchWorkOrders;
      }
    }

    #endregion
    #endregion

    #region Constructor

    public SearchWorkOrdersCommand(ApplicationModule module) : base(module) { }

    #endregion

    #region AuthorizeCommand

    protected override void AuthorizeCommand()
    {
      ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
    }

    #endregion

    #region ExecuteCore

    protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
    {
      if (Data == null)
      {
        Result = new System.Data.DataSet();
        return;
      }

      string searchCriteria = Data as string;

      if (searchCriteria.Length <= 0)
      {
        Result = new System.Data.DataSet();
        return;
      }

      System.Data.DataSet ds = null;

      using (BrariVan.Business.HelpDesk.HelpDesk helpDesk = HelpDeskFactory.GetInstance(TDE.Credentials))
      {
        DBSession session = DBSession.OpenNew(TDE.Credentials);

        try
        {
          // Connect's return value replaces the opened session, so the finally block closes the
          // connected session, which the using also disposes.
          using (DBSession tempSession = session = session.Connect())
          {
            SearchHandler handler = helpDesk.SearchHelpDesk(session, searchCriteria);
            // The wait dialog and both completion checks below read this wrapper rather than the
            // search handler itself.
            SearchEventHandler eventHandler = new SearchEventHandler(handler);

            handler.Search();

            System.Windows.Forms.Form parentForm = sender as System.Windows.Forms.Form;
            SearchWaitDialog dialog = new SearchWaitDialog(parentForm, eventHandler);

            if (dialog.DialogCanceled && !(eventHandler.IsCompleted))
            {
              handler.AbortSearch();
            }

            // After a canceled, unfinished search, ds stays null, so Result becomes null rather
            // than an empty DataSet.
            if (eventHandler.IsCompleted)
            {
              ds = helpDesk.GetHelpDeskSearchResults(session, handler);
            }
          }
        }
        finally
        {
          session.Close();
        }
      }

      Result = ds;
    }

    #endregion

    #region Clone

    public override object Clone()
    {
      SearchWorkOrdersCommand alternative = new SearchWorkOrdersCommand(Module);
      CloneProperties(alternative);

      return alternative;
    }

    #endregion
  }
}
