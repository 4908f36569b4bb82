/*
 * Loads the full Solution for a data row: it reads the SOLUTIONID column from the row held in
 * Data, fetches that solution through the help-desk service on a new database session, and stores
 * it in Result.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	[CommandHandler("GetSolutionFromDataRow")]
	public sealed class GetSolutionFromDataRowCommand : Application.Framework.WinForms.GetEntityFromDataRowCommand
	{
		private const string KeyFieldName = "SOLUTIONID";

		protected override ErrorCode ErrorCode
		{
			get { return SolutionsModuleErrorCode.GetSolutionFromDataRow; }
		}

		public GetSolutionFromDataRowCommand(ApplicationModule module)
			: base(module)
		{
			// The key column name goes into the base class's KeyField, and ExecuteCore reads the
			// id through that property.
			KeyField = KeyFieldName;
		}

		/// <summary>
		/// Hides the base Result with a typed view over the same _result field; the getter's cast
		/// throws if _result holds something other than a Solution.
		/// </summary>
		public new Solution Result
		{
			get { return (Solution) _result; }
			set { _result = value; }
		}

		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Data must be a BrariVanDataRow with an int in SOLUTIONID, otherwise this throws.
			var dataRow = Data as BrariVanDataRow;

			var solutionId = (int) dataRow[KeyField];

			Solution solution = null;
			var dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					solution = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetSolution(dbSession, solutionId, false);
				}
			}
			finally
			{
				// The session is closed even when Connect or GetSolution throws, and Result is
				// then left unset.
				dbSession.Close();
			}

			Result = solution;
		}

		public override object Clone()
		{
			var command = new GetSolutionFromDataRowCommand(Module);
			CloneProperties(command);
			return command;
		}
	}
}
