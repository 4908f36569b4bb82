using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>Gets a knowledge base view url from the provided data row.</summary>
	[CommandHandler("GetKnowledgeBaseURLFromDataRow")]
	public sealed class GetKnowledgeBaseURLFromDataRowCommand : GetEntityFromDataRowCommand
	{
		/// <summary>
		/// Column read from the data row; its value is returned as the command result.
		/// </summary>
		internal const string KeyFieldName = "ViewSolutionUrl";

		#region GetEntityFromDataRowCommand Members

		protected override ErrorCode ErrorCode
		{
			get
			{
				return HelpDeskModuleErrorCode.GetKnowledgeBaseURLFromDataRowError;
			}
		}

		#endregion

		public GetKnowledgeBaseURLFromDataRowCommand(ApplicationModule module)
			: base(module)
		{
		}

		#region ApplicationCommand Members

		/// <summary>
		/// Reading the article link needs the same view right as opening a work order.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
            // Data must be an BrariVanDataRow; otherwise row is null and the indexer below throws,
            // and a non-string column value makes the cast throw.
            BrariVanDataRow row = Data as BrariVanDataRow;
            string url = (string)row[KeyFieldName];
            _result = url;
		}

		#region ApplicationCommand Clone Support

		/// <summary>Clone the object.</summary>
		/// <returns>A new copy of the object.</returns>
		public override object Clone()
		{
			GetKnowledgeBaseURLFromDataRowCommand clone = new GetKnowledgeBaseURLFromDataRowCommand(Module);
			CloneProperties(clone);

			return clone;
		}

		#endregion

		#endregion
	}
}
