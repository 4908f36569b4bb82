/*
 * Holds the shared base for solution commands and the command that changes the state of one
 * solution or of every solution under a topic. SolutionCommand works out the selection from
 * whatever hosts the command (a detail editor, the solutions explorer, or a grid passed as Data)
 * and can load the selected solution from the database. SetSolutionStateCommand reads the target
 * state from SetSolutionStateCommandExecutionEventArgs, so it must be executed with those
 * arguments. A selected solution takes precedence over a selected topic. The single-solution path
 * first closes an editable editor on that solution; both paths write inside a transaction and then
 * refresh the explorer tree.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Carries the state to apply; the base is built with the command name SetSolutionState, which
	/// matches the handler attribute on SetSolutionStateCommand.
	/// </summary>
	public class SetSolutionStateCommandExecutionEventArgs : CommandExecutionEventArgs
	{
		public SetSolutionStateCommandExecutionEventArgs(SolutionStateType solutionStateType)
			: base("SetSolutionState")
		{
			SolutionStateType = solutionStateType;
		}
		/// <summary>
		/// Fixed at construction through the private setter.
		/// </summary>
		public SolutionStateType SolutionStateType { get; private set; }
	}

	public abstract class SolutionCommand : ApplicationCommand
	{
		protected SolutionsModule SolutionsModule
		{
			get
			{
				// The cast throws InvalidCastException if the owning module is not a
				// SolutionsModule.
				return (SolutionsModule)Module;
			}
		}

		protected SolutionCommand(ApplicationModule module)
			: base(module)
		{
		}

		protected virtual int SelectedSolutionId
		{
			get
			{
				return GetSelectedSolutionId();
			}
		}

		private int GetSelectedSolutionId()
		{
			// A count of zero goes straight to NoSolutionSelectedId. Hosts are tested in order: an
			// editor is cast to SolutionDetailWindow, and an explorer to SolutionsExplorer with a
			// SolutionsBrowsePanel; these casts throw for other types.
			if (SelectedSolutionsCount > 0)
			{
				if (ApplicationWindow is IEditor)
				{
					return ((SolutionDetailWindow)ApplicationWindow).Solution.Id;
				}
				if (ApplicationWindow is IExplorer)
				{
					return ((SolutionsBrowsePanel)((SolutionsExplorer)ApplicationWindow).BrowseControl).SelectedSolutionId;
				}
				if (Data is BrariVanGrid)
				{
					// The grid's selected SOLUTIONID value is unboxed to int, which throws if it
					// is null or another type.
					return (int)((BrariVanGrid)Data).SelectedValue("SOLUTIONID");
				}
			}
			return SolutionsCommon.NoSolutionSelectedId;
		}

		/// <summary>
		/// An editor counts as exactly one solution, an explorer uses its tree selection count (0
		/// without a browse control), a grid uses its selected row count, and any other host gives
		/// 0.
		/// </summary>
		protected int SelectedSolutionsCount
		{
			get
			{
				var result = 0;
				if (ApplicationWindow is IEditor)
				{
					result = 1;
				}
				else if (ApplicationWindow is IExplorer)
				{
					if (((SolutionsExplorer)ApplicationWindow).BrowseControl != null)
					{
						result = ((SolutionsBrowsePanel)((SolutionsExplorer)ApplicationWindow).BrowseControl).SolutionsTree.Selection.Count;
					}
				}
				else if (Data is BrariVanGrid)
				{
					result = ((BrariVanGrid)Data).SelectedDataRowCount;
				}

				return result;
			}
		}

		protected DevExpress.XtraTreeList.TreeList SolutionTree
		{
			get
			{
				// Any non-null Data decides the result, so a Data object that is not a TreeList
				// yields null even when the window is an explorer.
				if (Data != null)
				{
					return Data as DevExpress.XtraTreeList.TreeList;
				}
				if (ApplicationWindow is IExplorer)
				{
					return ((SolutionsBrowsePanel)((SolutionsExplorer)ApplicationWindow).BrowseControl).SolutionsTree;
				}
				return null;
			}
		}

		protected BrariVanGrid SolutionGrid
		{
			get
			{
				return Data as BrariVanGrid;
			}
		}

		protected Solution GetCurrentSolution()
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				// The session is closed in the finally block even when the overload throws for a
				// non-explorer window.
				using (session = session.Connect())
				{
					return GetCurrentSolution(session);
				}
			}
			finally
			{
				session.Close();
			}
		}

		protected KnowledgeBaseType GetCurrentTopic()
		{
			KnowledgeBaseType KBItem = null;
			if (ApplicationWindow is IExplorer)
			{
				KBItem = ((SolutionsBrowsePanel)((SolutionsExplorer)ApplicationWindow).BrowseControl).SelectedTopic;
			}
			return KBItem;
		}

		/// <summary>
		/// Get current topic ID. If no topic is selected return -1;
		/// </summary>
		protected int GetCurrentTopicId()
		{
			// Returns -1 both for a non-explorer window and for an explorer with no selected
			// topic.
			KnowledgeBaseType KBItem = null;
			if (ApplicationWindow is IExplorer)
			{
				KBItem = ((SolutionsBrowsePanel)((SolutionsExplorer)ApplicationWindow).BrowseControl).SelectedTopic;
			}
			if (KBItem == null) return -1;
			return KBItem.Id;
		}

		protected Solution GetCurrentSolution(DBSession dbSession)
		{
			Solution solution;
			// Only an explorer host is handled; every other window makes this throw
			// InvalidOperationException.
			if (ApplicationWindow is IExplorer)
			{
				var solutionId = ((SolutionsBrowsePanel)((SolutionsExplorer)ApplicationWindow).BrowseControl).SelectedSolutionId;
				solution = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetSolution(dbSession, solutionId);
			}
			else
			{
				throw new InvalidOperationException(
					"Solution command was called from an invalid window. It must be called from the SolutionBrowsePanel or SolutionDetailWindow");
			}
			return solution;
		}
	}

	[CommandHandler("SetSolutionState")]
	public sealed class SetSolutionStateCommand : SolutionCommand
	{
		/// <summary>
		/// Ids for localized captions and messages, read through the add-in Localizer or
		/// HelpDeskCommon.GetMetaString.
		/// </summary>
		private const int SetStateAllSolutionConfirmCaptionId = 8386;
		private const int SetStateAllSolutionConfirmMessageId = 8387;
		private const int NoEditPermissionCaptionId = 8394;
		private const int NoEditPermissionForAllSolutionMessageId = 8395;
		private const int ConfirmCloseOpenedSolutionCaptionId = 8389;
		private const int ConfirmCloseOpenedSolutionMessageId = 8390;
		private const int SolutionNotEditableCaptionId = 8402;
		private const int SolutionNotEditableMessageId = 8403;

		protected override ErrorCode ErrorCode
		{
			get { return SolutionsModuleErrorCode.SetSolutionState; }
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				// Assumes the host is an explorer; enabled when a topic is selected, or when the
				// selected solution belongs to a topic.
				var explorer = (SolutionsBrowsePanel)((IExplorer)ApplicationWindow).BrowseControl;
				bool hasSelection = explorer.SelectedTopic != null;
				if (!hasSelection)
				{
					SolutionInfo solution = explorer.SelectedSolution;
					hasSelection = solution != null && solution.KnowledgeBaseType != null;
				}
				return hasSelection;
			}
		}

		public SetSolutionStateCommand(ApplicationModule module)
			: base(module)
		{
		}

		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Get the selected solution/topic from explorer.
			var explorer = (SolutionsBrowsePanel)((IExplorer)ApplicationWindow).BrowseControl;
			SolutionInfo solution = explorer.SelectedSolution;
			// The cast throws if the command is executed with plain CommandExecutionEventArgs.
			var solutionStateType = ((SetSolutionStateCommandExecutionEventArgs)args).SolutionStateType;
			// A selected solution wins over a selected topic; with neither selected, the command
			// does nothing.
			if (solution != null)
			{
				SetStateForSingleSolution(solution, solutionStateType);
				return;
			}

			var topic = explorer.SelectedTopic;
			if (topic != null)
			{
				SetStateForTopicSolutions(topic, solutionStateType);
			}
		}

		public override object Clone()
		{
			var clone = new SetSolutionStateCommand(Module);
			base.CloneProperties(clone);

			return clone;
		}

		private void SetStateForTopicSolutions(KnowledgeBaseType topic, SolutionStateType solutionStateType)
		{
			// The bulk change needs a Yes answer; any other answer leaves all solutions unchanged.
			if (MessageBox.Show(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(SetStateAllSolutionConfirmMessageId), HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(SetStateAllSolutionConfirmCaptionId),
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				bool success;
				using (new WaitCursor())
				{
					DBSession session = DBSession.OpenNew(TDE.Credentials);
					try
					{
						using (session = session.Connect())
						{
							session.BeginTransaction();
							try
							{
								// A false result does not stop the commit; it is reported with the
								// no-edit-permission warning after the tree is refreshed.
								success = HelpDeskAddIn.Instance.HelpDeskModule.Service.SetSolutionStateForTopic(session, topic.Id, solutionStateType);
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

					var explorer = (SolutionsBrowsePanel)((IExplorer)ApplicationWindow).BrowseControl;
					explorer.RefreshTree();
					if (!success)
					{
						MessageBox.Show(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(NoEditPermissionForAllSolutionMessageId), HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(NoEditPermissionCaptionId), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
		}

		private void SetStateForSingleSolution(SolutionInfo solutionInfo, SolutionStateType solutionStateType)
		{
			// If the solution is being edited, close it first
			var solutionDetailWindow = TDE.FindOpenedEditor(SolutionDetailWindow.BuildIdentifier(solutionInfo.Id));
			// A read-only editor is left open; an editable one is closed only if the user agrees,
			// and a No aborts the state change.
			if (solutionDetailWindow != null && !solutionDetailWindow.IsReadOnly)
			{
				if (TDE.ShowDialog(HelpDeskCommon.GetMetaString(ConfirmCloseOpenedSolutionMessageId),
					HelpDeskCommon.GetMetaString(ConfirmCloseOpenedSolutionCaptionId), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				solutionDetailWindow.Close();
			}

			using (new WaitCursor())
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					// The inner try turns an EntityLockError into a message, while the outer
					// finally still closes the session.
					try
					{
						using (session = session.Connect())
						{
							session.BeginTransaction();
							try
							{
								HelpDeskAddIn.Instance.HelpDeskModule.Service.SetSolutionState(session, solutionInfo.Id, solutionStateType);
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
					catch (HelpDeskException ex)
					{
						if (ex.ErrorCode == DataAccessErrorCode.EntityLockError)
						{
							// The third exception parameter is read as the name of the user
							// holding the lock and is shown in the message.
							var user = ex.GetParameter<string>(2);
							MessageBox.Show(string.Format(HelpDeskCommon.GetMetaString(SolutionNotEditableMessageId), user),
								HelpDeskCommon.GetMetaString(SolutionNotEditableCaptionId),
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							// Any other help-desk error is rethrown unchanged, which also skips
							// the tree refresh below.
							throw;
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
				// The tree is refreshed after both success and a reported lock error.
				var explorer = (SolutionsBrowsePanel)((IExplorer)ApplicationWindow).BrowseControl;
				explorer.RefreshTree();
			}
		}
	}
}
