namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Windows.Forms;
    
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.ChangeManagement;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.ChangeManagement;    
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Security;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;    

    /// <summary>
    /// Command to get a RFC from a BOM DataRow
    /// </summary>
    [CommandHandler("GetRequestForChangeFromDataRowCommand")]
    public class GetRequestForChangeFromDataRowCommand : GetEntityFromDataRowCommand
    {
        #region Accessors
        /// <summary>
        /// The ErrorCode for this command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code.
            get { return ChangeManagementModuleErrorCode.GetRequestForChangeFromDataRowError; }
        }

        /// <summary>
        /// The Request For Change Entity resulting from this command's execution.
        /// </summary>
        public RequestForChange Result
        {
            // The shared result field is cast on read, so it must only ever hold a
            // RequestForChange or null.
            get { return (RequestForChange)_result; }
            set
            {
                _result = value;
            }
        }        
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of GetRequestForChangeFromDataRowCommand
        /// </summary>
        /// <param name="module">Change Managmenet Module</param>
        public GetRequestForChangeFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
            // The base command locates the row's id through this column name, which must match the
            // one the grids use.
            this.KeyField = "ChangeRequestId";
        }        
        #endregion

        #region Command Implementation

        /// <summary>
        /// Authorize this Command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(ChangeManagementSecurableOperations.ViewRequestForChange);
        }

        /// <summary>
        /// Creates a deep copy of the current object.
        /// </summary>
        /// <returns>The newly cloned ApplicationCommand object</returns>
        public override object Clone()
        {
            GetRequestForChangeFromDataRowCommand newObject = new GetRequestForChangeFromDataRowCommand(this.Module);
            this.CloneProperties(newObject);

            return newObject;
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        /// <param name="sender">The object that generated this command's execution event.</param>
        /// <param name="args">A CommandExecutionEventArgs containing relevant information about this event.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            BrariVanDataRow dataRow = this.Data as BrariVanDataRow;
            // A missing row, or one from a table without the key column, yields a null Result
            // rather than an error.
            if (dataRow == null || dataRow.Table.Columns.Contains(this.KeyField) == false)
            {
                this.Result = null;
                return;
            }

            int id = (int)dataRow[this.KeyField];

            RequestForChange rfc = null;
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    // The service may return null for an id that no longer exists, and Result is
                    // then null.
                    rfc = HelpDeskAddIn.Instance.ChangeManagementModule.Service.GetRequestForChange(dbSession, id);
                }
            }
            finally
            {
                dbSession.Close();
            }

            this.Result = rfc;
        }
        #endregion
    }
}
