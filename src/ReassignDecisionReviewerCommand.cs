using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Reassign Decision Reviewer command class
	/// </summary>
	[CommandHandler("ReassignDecisionReviewerCommand")]
	public class ReassignDecisionReviewerCommand : RequestForChangeCommand
	{
		#region Constants

		private const int SearchApproverHelpContextId = 8052;
		private const int ReassignConfirmationTextId = 5859;
		private const int ReassignConfirmationTitleId = 5858;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a new instance of a ReassignDecisionReviewerCommand.
		/// </summary>
		/// <param name="module">
		/// The ChangeManagementModule that is parent to the new ReassignDecisionReviewerCommand instance.
		/// </param>
		public ReassignDecisionReviewerCommand(ApplicationModule module) : base(module)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the error code.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
			get { return ChangeManagementModuleErrorCode.ReassignDecisionReviewerError; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines whether the current Operator or Group is authorized to perform the ReassignDecisionReviewerCommand.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(ChangeManagementSecurableOperations.ReassignDecisionReviewer);
		}
		
		/// <summary>
		/// Clones the command.
		/// </summary>
		/// <returns>
		/// A new instance of the ReassignDecisionReviewerCommand class.
		/// </returns>
		public override object Clone()
		{
			ReassignDecisionReviewerCommand command = new ReassignDecisionReviewerCommand(Module);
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
			// Only the first argument is read; anything that is not a Decision leaves this null,
			// and the selection below then dereferences it, so callers must pass a Decision first.
			Decision decision = null;
			if (ArgumentList != null && ArgumentList.Count > 0)
			{
				decision = ArgumentList[0] as Decision;
			}

			// Reviewers already on any decision of this request are excluded from the search, so
			// the same person cannot be chosen twice for one request.
			UserInfo newUser = this.SelectUser(decision.RequestForChange);

			// A cancelled search ends the command with no change and leaves Result as it was.
			if (newUser == null)
			{
				return;
			}

			// Nothing is written to the database until the operator confirms; answering No leaves
			// the request untouched.
			var response = TDE.ShowDialog(HelpDeskCommon.GetMetaString(ReassignConfirmationTextId), HelpDeskCommon.GetMetaString(ReassignConfirmationTitleId),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (response == DialogResult.No)
			{
				return;
			}

			User user;
			var session = DBSession.OpenNew(TDE.Credentials);
			// Only a missing decision clears this flag; stale and invalid workflow errors still
			// raise the change event so listeners reload the current state.
			bool isInformationRequestReassignSuccessful = true;
			try
			{
				// The connected session replaces the opened one, so the catch and finally blocks
				// roll back and close the same object that holds the transaction.
				using (session = session.Connect())
				{
					// We have to convert the UserInfo to a User
					user = AdministrationAddIn.Instance.AdministrationModule.Service.Convert(session, newUser);

					// The conversion runs before the transaction begins, so only the reassignment
					// and its save are covered by the commit.
					session.BeginTransaction();
					HelpDeskAddIn.Instance.ChangeManagementModule.Service.ReassignDecisionReviewer(session, decision.Id, user);

					session.SaveChanges();
					session.CommitTransaction();
				}
			}
			catch (DecisionNotFoundException notFoundEx)
			{
				session.RollbackTransaction();
				Log.Error(notFoundEx);
				TDE.ShowErrorDialog(notFoundEx, notFoundEx.ErrorCode);
				user = null;
				isInformationRequestReassignSuccessful = false;
			}
			catch (StaleObjectException staleEx)
			{
				session.RollbackTransaction();
				Log.Error(staleEx);
				ChangeManagementCommon.ShowStaleObjectExceptionMessage();
				user = null;
			}
			catch (InvalidWorkflowStateTransitionException invalidStateEx)
			{
				session.RollbackTransaction();
				Log.Error(invalidStateEx);
				ChangeManagementCommon.ShowInvalidWorkflowStateTransitionExceptionMessage();
				user = null;
			}
			finally
			{
				// Covers exceptions not caught above: any transaction still open is rolled back
				// before the session closes, so a failure never leaves partial work pending.
				if (session.CurrentTransaction != null)
				{
					session.RollbackTransaction();
				}

				session.Close();
			}

			if (isInformationRequestReassignSuccessful)
			{
				RequestForChangeEventArgs eventArgs = new RequestForChangeEventArgs(decision.RequestForChange,
					EditableObjectChangeType.Modify);
				HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChanged(this, eventArgs);
			}

			// Result is the new reviewer on success and null after any handled failure, so callers
			// can tell whether the reassignment took effect.
			Result = user;
		}

		/// <summary>
		/// Allows operator to pick a reviewer based on the following criteria:
		///   - The reviewer MUST not be already a member of the RFC's list of decisions
		/// </summary>
		/// <param name="rfc">The request for change whose reviewers are excluded.</param>
		/// <returns>The selected user, or null if none was selected.</returns>
		private UserInfo SelectUser(RequestForChange rfc)
		{
			// Decisions without a reviewer add nothing; an empty collection leaves the search
			// unfiltered.
			IdCollection reviewerIds = new IdCollection();
			foreach (Decision decision in rfc.Decisions)
			{
				if (decision.DecisionReviewer != null)
				{
					reviewerIds.Add(decision.DecisionReviewer.Id);
				}
			}

			Dictionary<string, object> searchAttrs = new Dictionary<string, object>(1);
			searchAttrs.Add(SearchUsersCommand.UserIdsToRemoveFromResult, reviewerIds);

			using (EntitySearchDialog searchDialog = new EntitySearchDialog())
			{
				// The shared requestor search item is cloned so setting the reviewer metadata here
				// does not change it for other searches.
				searchDialog.EntitySearchItem = AdministrationSearchItems.RequestorEntitySearchItem.Clone();
				searchDialog.EntitySearchItem.EntitySearchMetadata = ChangeManagementSearchMetadata.ReviewerSearchMetadataIds;
				searchDialog.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUser;
				searchDialog.SearchAttributes = searchAttrs;
				searchDialog.HelpContextId = SearchApproverHelpContextId;

				if (searchDialog.ShowDialog() == DialogResult.OK)
				{
					return searchDialog.SelectedEntity as UserInfo;
				}
			}

			return null;
		}

		#endregion
	}
}
