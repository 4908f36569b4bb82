/*
 * Deletes a knowledge-base topic together with its children after locking the topic and asking the
 * user to confirm. GetLockedTopic takes the Topic property or the explorer's current topic and
 * locks it unless it is already locked; when the lock is refused, it reports the holder.
 * PerformDelete asks for confirmation, then DeleteTopic closes the editors open on the topic's
 * child solutions and deletes the topic tree in one transaction. If the batch delete refuses, for
 * example because a child is locked, the transaction is rolled back. TopicChanged is raised only
 * after a successful delete, and a No answer or a blocked step cancels the command and releases
 * any lock this command took.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("DeleteTopic")]
	public sealed class DeleteTopicCommand : SolutionCommand
	{
		/// <summary>
		/// The first four ids are looked up through HelpDeskCommon.GetMetaString; the locked-topic
		/// texts are literals, with the topic name filling {0} and LockedBy filling {1}.
		/// </summary>
		private const int DeleteTopicCaptionId = 1876;
		private const int DeleteTopicMessageId = 1877;
		private const int TopicChildIsLockedCaption = 4673;
		private const int TopicChildIsLockedMessage = 4674;
		private const string CantDeleteLockedTopicCaption = "Can't delete locked topic";
		private const string CantDeleteLockedTopicFormat = "Topic {0} is locked by {1} and can't be deleted";

		/// <summary>
		/// True only when GetLockedTopic acquired the lock, so a cancel unlocks only a lock this
		/// command created.
		/// </summary>
		private bool _lockedForDelete;
		private KnowledgeBaseType _topic;

		protected override ErrorCode ErrorCode
		{
			get { return SolutionsModuleErrorCode.DeleteTopic; }
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool isPrerequisiteMet = false;

				if (SelectedSolutionsCount >= 1 && SolutionTree.FocusedNode.Tag != null)
				{
					isPrerequisiteMet = true;
				}

				return isPrerequisiteMet;
			}
		}

		public KnowledgeBaseType Topic
		{
			get { return _topic; }
			set { _topic = value; }
		}

		public DeleteTopicCommand(ApplicationModule module)
			: base(module)
		{
		}

		protected override void AuthorizeCommand()
		{
			// Topic deletion is authorized by the same securable operation as solution deletion.
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.DeleteWorkOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Null means no topic was found or its lock was refused and already reported to the
			// user.
			KnowledgeBaseType topic = GetLockedTopic();
			if (topic == null)
			{
				args.Cancel = true;
				return;
			}

			// False covers a declined confirmation, a child solution editor that stayed open, and
			// a refused batch delete.
			if (!PerformDelete(sender, topic))
			{
				args.Cancel = true;
				if (_lockedForDelete)
				{
					SolutionsModule.Unlock(topic);
				}
			}
		}

		private bool PerformDelete(object sender, KnowledgeBaseType topic)
		{
			using (new WaitCursor())
			{
				try
				{
					if (TDE.ShowDialog(HelpDeskCommon.GetMetaString(DeleteTopicMessageId), HelpDeskCommon.GetMetaString(DeleteTopicCaptionId),
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						return false;
					}

					// DeleteTopic shows its own message before returning false, so this method
					// only passes the result on.
					if (!DeleteTopic(topic))
					{
						return false;
					}
				}
				catch (Exception ex)
				{
					// Any exception from the dialog or the database work is wrapped with the
					// command's Data and rethrown.
					throw new ApplicationErrorException(ex, CommandErrorCode.InvalidPropertyValue, new object[] { Data });
				}

				// Raise the event outside of the try block and after deleting! This is to prevent a refresh and saving the topic while it still exists.
				HelpDeskAddIn.Instance.SolutionsModule.Events.TopicChanged(sender,
					 new TopicChangeEventArgs(topic, EditableObjectChangeType.Delete));
			}

			return true;
		}

		private KnowledgeBaseType GetLockedTopic()
		{
			// When no explicit Topic is set, the current topic is read from the window; the
			// as-cast passes null when the window is not a SolutionsExplorer.
			KnowledgeBaseType topic = (_topic == null) ? SolutionsCommon.GetCurrentTopic(ApplicationWindow as SolutionsExplorer) : _topic;
			// An already-locked topic is used without locking, leaving _lockedForDelete false.
			if (topic != null && !topic.WasLocked)
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (session = session.Connect())
					{
						if (!HelpDeskAddIn.Instance.HelpDeskModule.Service.LockKnowledgeBaseType(session, topic))
						{
							NotifyUser(topic);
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
			return topic;
		}

		private void NotifyUser(KnowledgeBaseType topic)
		{
			var message = string.Format(CantDeleteLockedTopicFormat, topic.Name, topic.LockedBy);
			TDE.ShowDialog(message, CantDeleteLockedTopicCaption);
		}

		private bool DeleteTopic(KnowledgeBaseType topic)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					// Editors are closed before the transaction begins; if any stays open, the
					// method returns without writing anything.
					if (!CloseOpenEditors(session, topic))
					{
						return false;
					}
					session.BeginTransaction();
					try
					{
						// On a false result the method returns inside the try, which skips
						// CommitTransaction, so the finally block rolls back whatever the batch
						// call did.
						if (!HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteTopicsInBatch(session, topic))
						{
							TDE.ShowDialog(HelpDeskCommon.GetMetaString(TopicChildIsLockedMessage), HelpDeskCommon.GetMetaString(TopicChildIsLockedCaption));
							return false;
						}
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

			return true;
		}

		private bool CloseOpenEditors(DBSession session, KnowledgeBaseType topic)
		{
			IdCollection topicIdList;
			IdCollection solutionIdList;

			// A false result means the topic has no children, so there is nothing to close;
			// otherwise both id lists are filled, but only the solution ids are used because only
			// solution editors are closed here.
			if (!HelpDeskAddIn.Instance.HelpDeskModule.Service.EnumerateTopicsChildren(session, topic, out topicIdList, out solutionIdList))
			{
				// No children.
				return true;
			}

			// Stops at the first editor that stays open; editors closed earlier in the loop stay
			// closed.
			foreach (int id in solutionIdList)
			{
				if (!CloseSolutionEditor(id))
				{
					return false;
				}
			}

			return true;
		}

		private bool CloseSolutionEditor(int id)
		{
			// The placeholder id for "no solution" has no editor, so it counts as closed.
			if (id == SolutionsCommon.NoSolutionSelectedId)
			{
				return true;
			}
			return CloseEditor(SolutionDetailWindow.BuildIdentifier(id));
		}

		private static bool CloseEditor(string editorId)
		{
			IEditor openedEditor = TDE.FindOpenedEditor(editorId);
			if (openedEditor == null)
			{
				return true;
			}

			// Success is judged by looking the editor up again after Close rather than assuming
			// Close removed it.
			openedEditor.Close();
			return TDE.FindOpenedEditor(editorId) == null;
		}

		public override object Clone()
		{
			var clone = new DeleteTopicCommand(Module);
			CloneProperties(clone);
			// Topic is copied so the clone deletes the same explicit topic instead of falling back
			// to the current selection.
			clone.Topic = _topic;

			return clone;
		}
	}
}
