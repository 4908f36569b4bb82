// Stand-in for the product's database (BrariVan.Core.DataAccess): reads one plain SELECT statement (the
// add-in's preview queries) over the rows that the store's tables and views give.
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// Answers "SELECT columns FROM table [JOIN ...] WHERE condition [ORDER BY columns]": the rows of the table or
    /// view (from <see cref="GridViewData"/>) that the condition keeps (a comparison, or "column IN (SELECT ...)"),
    /// in the order given, with the selected columns named as the statement names them. Alias prefixes are read
    /// past; a joined table adds nothing, since each view carries the columns that its joins would give.
    /// </summary>
    public static class TableQuery
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static DataTable Select(string statement)
        {
            string sql = Regex.Replace(statement, @"\b[A-Za-z_]\w*\.(\w+)", "$1");
            sql = Regex.Replace(sql, @"\bIN\s*\(\s*(SELECT\b[^()]*)\)", m => "IN (" + ValueList(Select(m.Groups[1].Value)) + ")", Options);
            Match parts = Regex.Match(sql, @"^\s*SELECT\s+(?<columns>.+?)\s+FROM\s+(?<table>\w+).*?(\bWHERE\s+(?<where>.+?))?(\bORDER\s+BY\s+(?<order>.+?))?\s*$", Options);
            if (!parts.Success)
            {
                throw new InvalidOperationException("Not a statement that the store reads: " + statement);
            }
            DataTable rows = GridViewData.GetRows(parts.Groups["table"].Value, null);
            string[] columns = parts.Groups["columns"].Value.Split(',').Select(c => c.Trim()).ToArray();
            DataView view = new DataView(rows, parts.Groups["where"].Value, parts.Groups["order"].Value, DataViewRowState.CurrentRows);
            DataTable result = view.ToTable(parts.Groups["table"].Value, false, columns);
            for (int i = 0; i < columns.Length; i++)
            {
                result.Columns[i].ColumnName = columns[i];
            }
            return result;
        }

        /// <summary>The ids of a one column result as an IN list (NULL, which matches nothing, for none).</summary>
        private static string ValueList(DataTable ids)
        {
            string[] items = ids.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            return items.Length == 0 ? "NULL" : string.Join(", ", items);
        }
    }
}
