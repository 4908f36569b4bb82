using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>Represents the Insert Knowledge Base Article command</summary>
	[CommandHandler("InsertKnowledgeBaseArticle")]
	public class InsertKnowledgeBaseArticleCommand : InsertIntoResolutionNoteCommand
	{
		#region Construction & Destruction

		public InsertKnowledgeBaseArticleCommand(ApplicationModule module)
			: base(module)
		{
		}

		#endregion

		#region InsertIntoResolutionNoteCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.InsertKnowledgeBaseArticle;
			}
		}

		/// <summary>
		/// Carries out the Insert Knowledge Base Article command, and sets Result to the url text of
		/// the selected article.
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="args">The event args</param>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// The wait cursor stays up for the whole search dialog, which is disposed along with
			// it.
			using (WaitCursor waitCursor = new WaitCursor())
			using (EntitySearchDialog dlg = new EntitySearchDialog())
			{
				EntitySearchItem searchItem = HelpDeskSearchItems.KnowledgeBaseSearchItem;
				// The shared search item is changed in place, so every later user of
				// KnowledgeBaseSearchItem sees these metadata ids too.
				searchItem.EntitySearchMetadata = HelpDeskSearchMetadata.KnowledgeBaseSearchMetadataIds;
				 
				dlg.EntitySearchItem = searchItem;
				dlg.PreviewPaneRenderType = RenderType.Html;
				 	
				DialogResult result = dlg.ShowDialog();

				if (result == DialogResult.OK)
				{
					// A selection that is not a string gives a null Result without cancelling.
					Result = dlg.SelectedEntity as String;
				}
				else
				{
					// Closing the search without a pick cancels the command so nothing is
					// inserted.
					args.Cancel = true;
				}
			} // usings
		}

		#endregion

		#region ApplicationCommand Clone Support

		/// <summary>Clone the object.</summary>
		/// <returns>A new copy of the object.</returns>
		public override object Clone()
		{
			InsertKnowledgeBaseArticleCommand clone = new InsertKnowledgeBaseArticleCommand(Module);
			CloneProperties(clone);

			return clone;
		}

		#endregion
	}
}
