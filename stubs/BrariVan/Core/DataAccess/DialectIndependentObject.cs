// Placeholder written by helper/winforms; owner: helper/server
// Stand-in for a database value independent of the SQL dialect (BrariVan.Core.DataAccess): a cell of a
// grid row, read as text or converted to a number.
using System;
using System.Globalization;

namespace BrariVan.Core.DataAccess
{
    public class DialectIndependentObject
    {
        public DialectIndependentObject(object value)
        {
            Value = value == DBNull.Value ? null : value;
        }

        public object Value { get; private set; }

        /// <summary>The value as text (empty when null).</summary>
        public string AsString
        {
            get { return Value == null ? string.Empty : Convert.ToString(Value, CultureInfo.CurrentCulture); }
        }

        public static explicit operator int(DialectIndependentObject value)
        {
            return Convert.ToInt32(value == null ? null : value.Value, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return AsString;
        }
    }
}
