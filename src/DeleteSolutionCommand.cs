/*
 * Deletes one help-desk solution after locking it, asking the user to confirm and closing any
 * editor that shows it. ExecuteCore calls GetLockedSolution, which uses the Solution property if
 * it is set and otherwise loads the solution selected in the explorer. It then locks that solution
 * through the service unless it is already locked, and a refused lock shows who holds it and
 * cancels the command. PerformDelete asks for confirmation, closes an open detail editor if the
 * user agrees, deletes the solution inside a transaction and raises SolutionChanged with a Delete
 * change type. When PerformDelete returns false, the command is cancelled and any lock this
 * command took is released.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("Delete")]
	public sealed class DeleteSolutionCommand : SolutionCommand
	{
		/// <summary>
		/// These ids are passed to HelpDeskCommon.GetMetaString to fetch the caption and message
		/// text for the confirmation, open-editor and locked-solution dialogs.
		/// </summary>
		private const int DeleteSolutionCaptionId = 1874;
		private const int DeleteSolutionMessageId = 1875;
		private const int DeleteOpenSolutionCaptionId = 1906;
		private const int DeleteOpenSolutionMessageId = 1907;
		private const int CantDeleteLockedSolutionCaptionId = 4676;
		private const int CantDeleteLockedSolutionFormatId = 4677;

		/// <summary>
		/// Set only when GetLockedSolution took the lock itself, so a cancel in ExecuteCore
		/// releases just that lock and leaves an earlier lock (WasLocked) in place.
		/// </summary>
		private bool _lockedForDelete;
		/// <summary>
		/// Optional explicit target; when it is null, GetLockedSolution falls back to the solution
		/// selected in the explorer.
		/// </summary>
		private Solution _solution;

		protected override ErrorCode ErrorCode
		{
			get { return SolutionsModuleErrorCode.DeleteSolution; }
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool isPrerequisiteMet = false;

				// Enabled only with at least one selected solution and a non-null Tag on the
				// focused node of the solution tree.
				if (SelectedSolutionsCount >= 1 && SolutionTree.FocusedNode.Tag != null)
				{
					isPrerequisiteMet = true;
				}

				return isPrerequisiteMet;
			}
		}

		public Solution Solution
		{
			get
			{
				return _solution;
			}
			set
			{
				_solution = value;
			}
		}

		public DeleteSolutionCommand(ApplicationModule module)
			: base(module)
		{
		}

		protected override void AuthorizeCommand()
		{
			// Deleting a solution is gated by the same securable operation as deleting a work
			// order.
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.DeleteWorkOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Null means either no solution was found or the lock was refused; in the refused case
			// NotifyUser has already shown the holder.
			Solution solution = GetLockedSolution();
			if (solution == null)
			{
				args.Cancel = true;
				return;
			}

			// PerformDelete returns false only when the user answers No at a prompt; exceptions
			// propagate instead of returning false.
			if (!PerformDelete(sender, solution))
			{
				args.Cancel = true;
				if (_lockedForDelete)
				{
					SolutionsModule.Unlock(solution);
				}
			}
		}

		private bool PerformDelete(object sender, Solution solution)
		{
			using (new WaitCursor())
			{
				try
				{
					if (TDE.ShowDialog(HelpDeskCommon.GetMetaString(DeleteSolutionMessageId), HelpDeskCommon.GetMetaString(DeleteSolutionCaptionId),
						 MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						return false;
					}

					// Editors are looked up by the identifier SolutionDetailWindow builds from the
					// solution id; an open one must be closed with the user's consent, or the
					// delete is abandoned.
					IEditor openSolution = TDE.FindOpenedEditor(SolutionDetailWindow.BuildIdentifier(solution.Id));
					if (openSolution != null)
					{
						string message = string.Format(HelpDeskCommon.GetMetaString(DeleteOpenSolutionMessageId), solution.Summary);
						if (TDE.ShowDialog(message, HelpDeskCommon.GetMetaString(DeleteOpenSolutionCaptionId),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return false;
						}
						openSolution.Close();
					}

					// SolutionChanged is raised only after DeleteSolution has returned, so
					// listeners are notified of a delete that has already been committed.
					DeleteSolution(solution);
					HelpDeskAddIn.Instance.SolutionsModule.Events.SolutionChanged(sender,
						 new SolutionChangeEventArgs(solution, EditableObjectChangeType.Delete));
				}
				catch (Exception ex)
				{
					// Any failure, including a database error from DeleteSolution, is rethrown
					// wrapped together with the command's Data.
					throw new ApplicationErrorException(ex, CommandErrorCode.InvalidPropertyValue, new object[] { Data });
				}
			}

			return true;
		}

		private Solution GetLockedSolution()
		{
			// An explicitly set Solution wins over the current selection.
			Solution solution = (_solution == null) ? GetCurrentSolution() : _solution;
			// A solution that is already locked is returned as it is, so _lockedForDelete stays
			// false and a later cancel will not unlock it.
			if (solution != null && !solution.WasLocked)
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (session = session.Connect())
					{
						// A false result aborts the command with a message built from
						// solution.LockedBy.
						if (!HelpDeskAddIn.Instance.HelpDeskModule.Service.LockSolution(session, solution))
						{
							NotifyUser(solution);
							return null;
						}

						_lockedForDelete = true;
					}
				}
				finally
				{
					if (session != null)
					{
						session.Close();
					}
				}
			}
			return solution;
		}

		private void NotifyUser(Solution solution)
		{
			var message = string.Format(HelpDeskCommon.GetMetaString(CantDeleteLockedSolutionFormatId), solution.LockedBy);
			TDE.ShowDialog(message, HelpDeskCommon.GetMetaString(CantDeleteLockedSolutionCaptionId));
		}

		private void DeleteSolution(Solution solution)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					// The finally block below rolls back whenever a transaction is still current,
					// which covers a throw from DeleteSolution or SaveChanges before
					// CommitTransaction.
					session.BeginTransaction();
					try
					{
						HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteSolution(session, solution);
						session.SaveChanges();
						session.CommitTransaction();
					}
					finally
					{
						if (session.CurrentTransaction != null)
						{
							session.RollbackTransaction();
						}
					}
				}
			}
			finally
			{
				if (session != null)
				{
					session.Close();
				}
			}
		}

		public override object Clone()
		{
			// A fresh command for the same module; the base class state is copied through
			// CloneProperties.
			var clone = new DeleteSolutionCommand(Module);
			CloneProperties(clone);

			return clone;
		}
	}
}
