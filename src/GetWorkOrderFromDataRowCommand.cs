/*
 * Turns a grid data row into a full WorkOrder. The constructor points the inherited KeyField at
 * the "WOID" column, and ExecuteCore reads that id from the row and loads the work order through a
 * short-lived session. The typed Result property then exposes it. A row that is not a
 * BrariVanDataRow, or that lacks the column, gives a null Result instead of an error.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Get a work order from a data row.
    /// </summary>
    [CommandHandler("GetWorkOrderFromDataRow")]
    public sealed class GetWorkOrderFromDataRowCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "WOID";

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.GetWorkOrderFromDataRow; }
        }

        #region Constructors

        /// <summary>
       /// Initializes a new instance of the GetWorkOrderFromDataRowCommand class.
       /// </summary>
       /// <param name="module">The ApplicationModule that the command belongs to.</param>
        public GetWorkOrderFromDataRowCommand(ApplicationModule module) : base(module)
        {
            KeyField = KeyFieldName;
        }

        #endregion




        /// <summary>
        /// Quant object for result
        /// </summary>
        public WorkOrder Result
        {
            // Casts the base class's _result, so a stored value of another type would throw
            // InvalidCastException when read.
            get { return (WorkOrder)_result; }
            set { _result = value; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            BrariVanDataRow data = Data as BrariVanDataRow;
            // A missing row, or one without the key column, sets Result to null instead of
            // failing.
            if (data == null || (data.Table.Columns.Contains(KeyField) == false))
            {
                Result = null;
            }
            else
            {
                // Direct unboxing cast: the cell must hold an int, and a DBNull or any other type
                // throws here.
                int WOID = (int)data[KeyField];
                WorkOrder workOrder;
                // Opened per call and closed in the finally block, so the session is released even
                // when GetWorkOrder throws.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        workOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(dbSession, WOID, false);
                    }
                }
                finally
                {
                    dbSession.Close();
                }
                Result = workOrder;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this command.
        /// </summary>
        /// <returns>A copy of this command.</returns>
        public override object Clone()
        {
            GetWorkOrderFromDataRowCommand clone = new GetWorkOrderFromDataRowCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion
    }
}
