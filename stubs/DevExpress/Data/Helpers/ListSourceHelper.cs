// Stand-in for the control suite's data helpers (DevExpress.Data.Helpers): how its lookups, grids
// and trees read the rows of a data source (DataTable, DataView, BindingSource, IList) and the
// value of a named field of a row.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace DevExpress.Data.Helpers
{
    internal static class ListSourceHelper
    {
        /// <summary>The rows of a data source; an empty list when there is none.</summary>
        public static IList GetList(object dataSource, string dataMember)
        {
            if (dataSource == null)
            {
                return new object[0];
            }
            DataSet dataSet = dataSource as DataSet;
            if (dataSet != null)
            {
                if (!string.IsNullOrEmpty(dataMember) && dataSet.Tables.Contains(dataMember))
                {
                    return dataSet.Tables[dataMember].DefaultView;
                }
                return dataSet.Tables.Count > 0 ? (IList)dataSet.Tables[0].DefaultView : new object[0];
            }
            IListSource listSource = dataSource as IListSource;
            if (listSource != null)
            {
                return listSource.GetList() ?? new object[0];
            }
            IList list = dataSource as IList;
            if (list != null)
            {
                return list;
            }
            IEnumerable enumerable = dataSource as IEnumerable;
            if (enumerable != null && !(dataSource is string))
            {
                ArrayList items = new ArrayList();
                foreach (object item in enumerable)
                {
                    items.Add(item);
                }
                return items;
            }
            return new object[] { dataSource };
        }

        /// <summary>The value of a field of a row: a DataRow column or a property, with a dotted path allowed.</summary>
        public static object GetFieldValue(object row, string fieldName)
        {
            if (row == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(fieldName))
            {
                return row;
            }
            object current = row;
            foreach (string part in fieldName.Split('.'))
            {
                if (current == null)
                {
                    return null;
                }
                DataRowView rowView = current as DataRowView;
                if (rowView != null)
                {
                    current = rowView.Row;
                }
                DataRow dataRow = current as DataRow;
                if (dataRow != null)
                {
                    if (!dataRow.Table.Columns.Contains(part) || dataRow.RowState == DataRowState.Deleted || dataRow.RowState == DataRowState.Detached && !dataRow.HasVersion(DataRowVersion.Default))
                    {
                        return null;
                    }
                    current = dataRow[part];
                    if (current == DBNull.Value)
                    {
                        current = null;
                    }
                    continue;
                }
                PropertyDescriptor property = TypeDescriptor.GetProperties(current).Find(part, true);
                if (property == null)
                {
                    return null;
                }
                current = property.GetValue(current);
            }
            return current;
        }

        /// <summary>The DataRow behind a row, if it is one.</summary>
        public static DataRow GetDataRow(object row)
        {
            DataRowView rowView = row as DataRowView;
            return rowView != null ? rowView.Row : row as DataRow;
        }

        /// <summary>Whether two field values are the same value (numbers compare by value).</summary>
        public static bool ValuesEqual(object left, object right)
        {
            if (left == DBNull.Value)
            {
                left = null;
            }
            if (right == DBNull.Value)
            {
                right = null;
            }
            if (left == null || right == null)
            {
                return left == null && right == null;
            }
            if (left.Equals(right))
            {
                return true;
            }
            if (left is IConvertible && right is IConvertible && !(left is string) && !(right is string))
            {
                try
                {
                    return Convert.ToDecimal(left) == Convert.ToDecimal(right);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }
    }
}
