using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Search RequestForChange command class
	/// </summary>
	[CommandHandler("SearchRequestForChangesCommand")]
	public class SearchRequestForChangesCommand : SearchCommand
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of a SearchRequestForChangesCommand.
		/// </summary>
		/// <param name="module">
		/// The ChangeManagementModule that is parent to the new SearchRequestForChangesCommand instance.
		/// </param>
		public SearchRequestForChangesCommand(ApplicationModule module) : base(module)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the error code.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
			get { return ChangeManagementModuleErrorCode.SearchRequestForChangesError; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines whether the current Operator or Group is authorized to perform the SearchRequestForChangesCommand.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateAdministratorAuthorizationOrOperation(ChangeManagementSecurableOperations.ViewRequestForChange);
		}

		/// <summary>
		/// Clones the command.
		/// </summary>
		/// <returns>
		/// A new instance of the SearchRequestForChangesCommand class.
		/// </returns>
		public override object Clone()
		{
			var command = new SearchRequestForChangesCommand(Module);
			CloneProperties(command);

			return command;
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="sender">
		/// The source of the execution.
		/// </param>
		/// <param name="args">
		/// A CommandExecutionEventArgs object that contains both a flag indicating whether the command was canceled 
		/// and a reference to the UI.
		/// </param>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// A null, non-string or empty query returns an empty DataSet instead of null, so
			// callers can always bind the result.
			var query = Data as string;

			if (string.IsNullOrEmpty(query))
			{
				Result = new DataSet();
				return;
			}

			DataSet result = null;
			using (var changeManagement = ChangeManagementFactory.GetInstance(TDE.Credentials))
			{
				var session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (session = session.Connect())
					{
						SearchHandler searchHandler = changeManagement.SearchChangeManagement(session, query);

						// The handler is attached before Search starts so the completion
						// notification is not missed.
						var eventHandler = new SearchEventHandler(searchHandler);
						searchHandler.Search();

						var parentWindow = sender as Form;
						var dialog = new SearchWaitDialog(parentWindow, eventHandler);

						// The search is aborted only if the wait was cancelled before completion;
						// a search that finished anyway still returns its results.
						if (dialog.DialogCanceled && !eventHandler.IsCompleted)
						{
							searchHandler.AbortSearch();
						}

						// Result is null when the search did not complete, which differs from the
						// empty DataSet returned for an empty query.
						if (eventHandler.IsCompleted)
						{
							result = changeManagement.GetChangeManagementSearchResults(session, searchHandler);
						}
					}
				}
				finally
				{
					session.Close();
				}
			}

			Result = result;
		}

		#endregion
	}
}
