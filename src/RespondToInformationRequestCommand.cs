using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Respond to information request command class
	/// </summary>
	[CommandHandler("RespondToInformationRequestCommand")]
	public class RespondToInformationRequestCommand : RequestForChangeCommand
	{
		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="module">The parent module.</param>
		public RespondToInformationRequestCommand(ApplicationModule module) : base(module)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets the error code.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
			get { return ChangeManagementModuleErrorCode.RespondToInformationRequestError; }
		}

		/// <summary>
		/// Determines whether the current Operator or Group is authorized to perform the RespondToInformationRequestCommand.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateAdministratorAuthorizationOrOperation(ChangeManagementSecurableOperations.ViewRequestForChange);
		}
		
		/// <summary>
		/// Clones the command.
		/// </summary>
		/// <returns>
		/// A new instance of the RespondToInformationRequestCommand class.
		/// </returns>
		public override object Clone()
		{
			RespondToInformationRequestCommand command = new RespondToInformationRequestCommand(Module);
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
		/// A CommandExecutionEventArgs object that contains both a flag indicating whether the command was canceled and a reference to the UI.
		/// </param>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Only the first argument is read; a missing or non-Decision argument leaves this null
			// and the service call below then fails.
			Decision decision =null;
			if (ArgumentList != null && ArgumentList.Count > 0)
			{
				decision = ArgumentList[0] as Decision;
			}

			// Cleared first so that cancelling the reply dialog or entering no text returns null
			// rather than a previous result.
			Result = null;

			// Show UI for user to enter response text.
			string noteText = GetNoteText();
			// Both a cancelled dialog and empty text end the command without opening a session.
			if (string.IsNullOrEmpty(noteText))
			{
				return;
			}

			DBSession session = DBSession.OpenNew(TDE.Credentials);
			bool informationRequestRespondSuccessful = true;
			try
			{
				using (session = session.Connect())
				{
					session.BeginTransaction();
					// The reply is recorded under the full name of the session's logged-in
					// operator.
					HelpDeskAddIn.Instance.ChangeManagementModule.Service.RespondToInformationRequest(session, decision.Id, session.Credentials.FullName, noteText);

					session.SaveChanges();
					session.CommitTransaction();
				}
			}
			catch (DecisionNotFoundException notFoundEx)
			{
				session.RollbackTransaction();
				Log.Error(notFoundEx);
				TDE.ShowErrorDialog(notFoundEx, notFoundEx.ErrorCode);
				informationRequestRespondSuccessful = false;
			}
			catch (StaleObjectException staleEx)
			{
				session.RollbackTransaction();
				Log.Error(staleEx);
				ChangeManagementCommon.ShowStaleObjectExceptionMessage();
				// After a concurrency conflict the decision is reloaded so the caller's copy
				// reflects what is now stored.
				session.Refresh(decision);
			}
			catch (InvalidWorkflowStateTransitionException invalidStateEx)
			{
				session.RollbackTransaction();
				Log.Error(invalidStateEx);
				ChangeManagementCommon.ShowInvalidWorkflowStateTransitionExceptionMessage();
			}
			finally
			{
				// Rolls back anything still open after an exception not handled above, before the
				// session closes.
				if (session.CurrentTransaction != null)
				{
					session.RollbackTransaction();
				}

				session.Close();
			}

			// Only a missing decision suppresses the event; stale and invalid-state failures still
			// notify listeners so they refresh.
			if (informationRequestRespondSuccessful)
			{
				RequestForChangeEventArgs eventArgs = new RequestForChangeEventArgs(decision.RequestForChange,
					EditableObjectChangeType.Status);
				HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChanged(this, eventArgs);
			}

			// Result is the decision even after handled failures, so a non-null result does not by
			// itself mean the reply was saved.
			Result = decision;
		}

		/// <summary>
		/// Gets the note text to be added to response.
		/// </summary>
		/// <returns>Note text.</returns>
		private string GetNoteText()
		{
			RespondToInformationRequestDialog responseDialog = new RespondToInformationRequestDialog();
			if (responseDialog.ShowDialog() == DialogResult.Cancel)
			{
				return null;
			}

			return responseDialog.ResponseText;
		}

		#endregion
	}
}
