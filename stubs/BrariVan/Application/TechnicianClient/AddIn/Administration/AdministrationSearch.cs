// Stand-in for the Administration add-in's user and technician searches
// (BrariVan.Application.TechnicianClient.AddIn.Administration): search items for the client's search dialog,
// the commands that find users and technicians in the store by name, and the commands that turn a found row
// into its summary object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The search items of the Administration add-in.
    /// </summary>
    public static class AdministrationSearchItems
    {
        private static EntitySearchItem _requestorEntitySearchItem;
        private static EntitySearchItem _technicianEntitySearchItem;

        /// <summary>
        /// Searches users (requestors); the chosen row becomes a UserInfo.
        /// </summary>
        public static EntitySearchItem RequestorEntitySearchItem
        {
            get
            {
                if (_requestorEntitySearchItem == null)
                {
                    _requestorEntitySearchItem = new EntitySearchItem
                    {
                        Module = AdministrationAddIn.Instance.AdministrationModule,
                        Key = typeof(User).FullName,
                        DisplayName = "Users",
                        SearchCommandName = "SearchUsers",
                        DataRowConversionCommandName = "GetUserFromDataRow",
                        GridTableName = "Users",
                        AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUser,
                        ShowNewButtonOnEntitySearchDialog = false
                    };
                }
                return _requestorEntitySearchItem;
            }
        }

        /// <summary>
        /// Searches technicians; the chosen row becomes a TechnicianInfo.
        /// </summary>
        public static EntitySearchItem TechnicianEntitySearchItem
        {
            get
            {
                if (_technicianEntitySearchItem == null)
                {
                    _technicianEntitySearchItem = new EntitySearchItem
                    {
                        Module = AdministrationAddIn.Instance.AdministrationModule,
                        Key = typeof(Technician).FullName,
                        DisplayName = "Technicians",
                        SearchCommandName = "SearchTechnicians",
                        DataRowConversionCommandName = "GetTechnicianFromDataRow",
                        CreateCommandName = "NewTechnician",
                        GridTableName = "Technicians",
                        AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyTechnician
                    };
                }
                return _technicianEntitySearchItem;
            }
        }
    }

    /// <summary>
    /// Base of the Administration add-in's search commands: Data is the text to find (part of the name, any
    /// case), Result a DataSet with one table of the found records. A dictionary of search attributes may be
    /// passed as the first argument.
    /// </summary>
    public abstract class AdministrationSearchCommand : SearchCommand
    {
        protected AdministrationSearchCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.Search; }
        }

        /// <summary>
        /// The search attributes given as the first argument, or an empty dictionary.
        /// </summary>
        protected IDictionary<string, object> SearchAttributes
        {
            get
            {
                if (ArgumentList != null && ArgumentList.Count > 0 && ArgumentList[0] is IDictionary<string, object>)
                {
                    return (IDictionary<string, object>)ArgumentList[0];
                }
                return new Dictionary<string, object>();
            }
        }

        protected static bool Matches(string value, string text)
        {
            return string.IsNullOrEmpty(text) || (value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    [CommandHandler("SearchUsers")]
    public class SearchUsersCommand : AdministrationSearchCommand
    {
        /// <summary>
        /// Search attribute: an IdCollection of users to leave out of the result.
        /// </summary>
        public const string UserIdsToRemoveFromResult = "UserIdsToRemoveFromResult";

        public SearchUsersCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            string text = Data as string;
            object excludedValue;
            var excluded = SearchAttributes.TryGetValue(UserIdsToRemoveFromResult, out excludedValue) ? excludedValue as IdCollection : null;

            var table = new DataTable("Users");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("FullName", typeof(string));
            table.Columns.Add("EmployeeId", typeof(string));
            table.Columns.Add("Title", typeof(string));
            foreach (User user in Records.All<User>(null, AdministrationKinds.User))
            {
                if ((excluded != null && excluded.Contains(user.Id)) || !Matches(user.FullName, text))
                {
                    continue;
                }
                table.Rows.Add(user.Id, user.FullName, user.EmployeeId, user.Title);
            }
            var result = new DataSet();
            result.Tables.Add(table);
            Result = result;
        }

        public override object Clone()
        {
            var command = new SearchUsersCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("SearchTechnicians")]
    public class SearchTechniciansCommand : AdministrationSearchCommand
    {
        /// <summary>
        /// Search attribute: true to find every technician, not only those the signed-in user may work with.
        /// </summary>
        public const string IgnoreUserSecurityPermissions = "IgnoreUserSecurityPermissions";

        public SearchTechniciansCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            string text = Data as string;
            object ignoreValue;
            bool ignoreSecurity = SearchAttributes.TryGetValue(IgnoreUserSecurityPermissions, out ignoreValue) && ignoreValue is bool && (bool)ignoreValue;
            BrariVan.Business.Administration.Administration service = AdministrationAddIn.Instance.AdministrationModule.Service;

            var table = new DataTable("Technicians");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            foreach (Technician technician in Records.All<Technician>(null, AdministrationKinds.Technician))
            {
                if (!Matches(technician.Name, text) || (!ignoreSecurity && !service.CheckAccessToTechnician(technician)))
                {
                    continue;
                }
                table.Rows.Add(technician.Id, technician.Name);
            }
            var result = new DataSet();
            result.Tables.Add(table);
            Result = result;
        }

        public override object Clone()
        {
            var command = new SearchTechniciansCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    /// <summary>
    /// Turns a found row (Data, with an "ID" column) into the summary object of its record.
    /// </summary>
    public abstract class AdministrationRowConversionCommand : ApplicationCommand
    {
        protected AdministrationRowConversionCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.Search; }
        }

        protected int RowId
        {
            get
            {
                var row = Data as DataRow;
                return row == null || !row.Table.Columns.Contains("ID") || row["ID"] == DBNull.Value ? -1 : Convert.ToInt32(row["ID"]);
            }
        }
    }

    [CommandHandler("GetUserFromDataRow")]
    public class GetUserFromDataRowCommand : AdministrationRowConversionCommand
    {
        public GetUserFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            User user = Records.Get<User>(null, AdministrationKinds.User, RowId);
            Result = user == null ? null : Records.Info<UserInfo>(user);
        }

        public override object Clone()
        {
            var command = new GetUserFromDataRowCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("GetTechnicianFromDataRow")]
    public class GetTechnicianFromDataRowCommand : AdministrationRowConversionCommand
    {
        public GetTechnicianFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Technician technician = Records.Get<Technician>(null, AdministrationKinds.Technician, RowId);
            Result = technician == null ? null : Records.Info<TechnicianInfo>(technician);
        }

        public override object Clone()
        {
            var command = new GetTechnicianFromDataRowCommand(Module);
            CloneProperties(command);
            return command;
        }
    }
}
