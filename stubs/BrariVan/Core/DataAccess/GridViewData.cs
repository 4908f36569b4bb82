// Stand-in for the product's database views (BrariVan.Core.DataAccess): the entry point through which a grid
// reads the rows of the view that it names.
using System;
using System.Data;
using BrariVan.Business;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// The rows of a grid's view from the in-memory store. A grid passes its view definition's table name
    /// (e.g. "z$vTASKS_BROWSE") and the name of the chosen view (e.g. "SystemOpen Incidents"); the rows have the
    /// columns that the add-in reads (WOID, REQUEST_FULLNAME, ...) and are filtered as the view's name says.
    /// </summary>
    public static class GridViewData
    {
        public static DataTable GetRows(string tableName, string viewName)
        {
            return GetRows(tableName, viewName, null);
        }

        /// <summary>
        /// As below, for the signed-in user: a view whose name says "My" keeps the work orders assigned to that
        /// user's technician.
        /// </summary>
        public static DataTable GetRows(string tableName, string viewName, string filter, BrariVan.Core.Credential.Credentials credentials)
        {
            DataTable rows = GetRows(tableName, viewName, filter);
            string name = viewName ?? string.Empty;
            if (credentials == null || !rows.Columns.Contains("RESPONS_ID")
                || !(name.StartsWith("SystemMy", StringComparison.OrdinalIgnoreCase) || name.IndexOf(" My ", StringComparison.OrdinalIgnoreCase) >= 0 || name.StartsWith("My ", StringComparison.OrdinalIgnoreCase)))
            {
                return rows;
            }
            int technicianId = ServerSeed.TechnicianIdOf(credentials);
            DataView view = new DataView(rows);
            view.RowFilter = "RESPONS_ID = " + technicianId;
            return view.ToTable(rows.TableName);
        }

        /// <summary>As above, keeping only the rows that the view definition's filter (a DataColumn expression such as "PolicyComponentTypeId = 5 And IsDeleted = 0") accepts.</summary>
        public static DataTable GetRows(string tableName, string viewName, string filter)
        {
            DataTable rows = AllRows(tableName, viewName);
            if (string.IsNullOrEmpty(filter))
            {
                return rows;
            }
            DataView view = new DataView(rows);
            view.RowFilter = filter;
            return view.ToTable(rows.TableName);
        }

        private static DataTable AllRows(string tableName, string viewName)
        {
            string table = tableName ?? string.Empty;
            if (table.StartsWith(HelpDeskViews.WorkOrdersTable, StringComparison.OrdinalIgnoreCase))
            {
                return HelpDeskViews.ViewRows(table.EndsWith("$All", StringComparison.OrdinalIgnoreCase) ? "All" : viewName);
            }
            if (table.IndexOf("vCHANGE_REQUEST", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return ChangeManagementViews.ViewRows(table);
            }
            return BaseDataViews.ViewRows(table);
        }
    }
}
