// Stand-in for the control suite's filter criteria (DevExpress.Data.Filtering): a criteria is parsed
// from its text ("Field = ? OR (Other != 1 AND [A.B] = ?)") with its parameters, or built from
// NOT/IN operators, and can test whether a row (a DataRow, DataRowView or object) fits it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition over the fields of a row.</summary>
    public abstract class CriteriaOperator
    {
        /// <summary>Parses a criteria text; each ? takes the next of <paramref name="parameters"/>.</summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria))
            {
                return null;
            }
            CriteriaParser parser = new CriteriaParser(criteria, parameters ?? new object[0]);
            return parser.ParseAll();
        }

        /// <summary>Whether <paramref name="row"/> meets this condition.</summary>
        public abstract bool Fit(object row);

        internal static object GetFieldValue(object row, string fieldPath)
        {
            object current = row;
            foreach (string part in fieldPath.Split('.'))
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
                    current = dataRow.Table.Columns.Contains(part) ? dataRow[part] : null;
                    if (current == DBNull.Value)
                    {
                        current = null;
                    }
                    continue;
                }
                PropertyDescriptor property = TypeDescriptor.GetProperties(current).Find(part, true);
                current = property == null ? null : property.GetValue(current);
            }
            return current;
        }

        internal static int CompareValues(object left, object right)
        {
            if (left == null && right == null)
            {
                return 0;
            }
            if (left == null)
            {
                return -1;
            }
            if (right == null)
            {
                return 1;
            }
            if (IsNumber(left) && IsNumber(right))
            {
                return Convert.ToDecimal(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(right, CultureInfo.InvariantCulture));
            }
            if (left.GetType() == right.GetType() && left is IComparable)
            {
                return ((IComparable)left).CompareTo(right);
            }
            return string.Compare(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is decimal
                || value is double || value is float || value is uint || value is ulong || value is ushort || value is sbyte;
        }

        internal static string FormatValue(object value)
        {
            if (value == null)
            {
                return "null";
            }
            if (value is string)
            {
                return "'" + ((string)value).Replace("'", "''") + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Negates another criteria.</summary>
    public class NotOperator : CriteriaOperator
    {
        private readonly CriteriaOperator _operand;

        public NotOperator(CriteriaOperator operand)
        {
            _operand = operand;
        }

        public override bool Fit(object row)
        {
            return _operand == null || !_operand.Fit(row);
        }

        public override string ToString()
        {
            return "Not (" + (_operand == null ? string.Empty : _operand.ToString()) + ")";
        }
    }

    /// <summary>True when a field's value is one of a set of values.</summary>
    public class InOperator : CriteriaOperator
    {
        private readonly string _propertyName;
        private readonly List<object> _values;

        public InOperator(string propertyName, IEnumerable values)
        {
            _propertyName = propertyName;
            _values = values == null ? new List<object>() : values.Cast<object>().ToList();
        }

        public override bool Fit(object row)
        {
            object value = GetFieldValue(row, _propertyName);
            return _values.Any(candidate => CompareValues(value, candidate) == 0);
        }

        public override string ToString()
        {
            return "[" + _propertyName + "] In (" + string.Join(", ", _values.Select(FormatValue)) + ")";
        }
    }

    internal enum BinaryKind
    {
        Equal,
        NotEqual,
        Less,
        LessOrEqual,
        Greater,
        GreaterOrEqual
    }

    internal class OperandValue
    {
        public string Field;
        public object Value;

        public object Evaluate(object row)
        {
            return Field != null ? CriteriaOperator.GetFieldValue(row, Field) : Value;
        }

        public override string ToString()
        {
            return Field != null ? "[" + Field + "]" : CriteriaOperator.FormatValue(Value);
        }
    }

    internal class BinaryCriteria : CriteriaOperator
    {
        private static readonly string[] Symbols = { "=", "<>", "<", "<=", ">", ">=" };
        public OperandValue Left;
        public OperandValue Right;
        public BinaryKind Kind;

        public override bool Fit(object row)
        {
            int comparison = CompareValues(Left.Evaluate(row), Right.Evaluate(row));
            switch (Kind)
            {
                case BinaryKind.Equal:
                    return comparison == 0;
                case BinaryKind.NotEqual:
                    return comparison != 0;
                case BinaryKind.Less:
                    return comparison < 0;
                case BinaryKind.LessOrEqual:
                    return comparison <= 0;
                case BinaryKind.Greater:
                    return comparison > 0;
                default:
                    return comparison >= 0;
            }
        }

        public override string ToString()
        {
            return Left + " " + Symbols[(int)Kind] + " " + Right;
        }
    }

    internal class GroupCriteria : CriteriaOperator
    {
        public bool IsAnd;
        public List<CriteriaOperator> Operands = new List<CriteriaOperator>();

        public override bool Fit(object row)
        {
            return IsAnd ? Operands.All(o => o.Fit(row)) : Operands.Any(o => o.Fit(row));
        }

        public override string ToString()
        {
            return "(" + string.Join(IsAnd ? " And " : " Or ", Operands.Select(o => o.ToString())) + ")";
        }
    }

    /// <summary>Recursive descent parser for the criteria texts the add-in writes.</summary>
    internal class CriteriaParser
    {
        private readonly List<string> _tokens = new List<string>();
        private readonly object[] _parameters;
        private int _position;
        private int _parameterIndex;

        public CriteriaParser(string text, object[] parameters)
        {
            _parameters = parameters;
            Tokenize(text);
        }

        public CriteriaOperator ParseAll()
        {
            CriteriaOperator result = ParseOr();
            if (_position < _tokens.Count)
            {
                throw new FormatException("Unexpected '" + _tokens[_position] + "' in criteria.");
            }
            return result;
        }

        private void Tokenize(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '[')
                {
                    int end = text.IndexOf(']', i);
                    if (end < 0)
                    {
                        throw new FormatException("Unclosed [ in criteria.");
                    }
                    _tokens.Add(text.Substring(i, end - i + 1));
                    i = end + 1;
                }
                else if (c == '\'')
                {
                    StringBuilder value = new StringBuilder("'");
                    i++;
                    while (i < text.Length)
                    {
                        if (text[i] == '\'' && i + 1 < text.Length && text[i + 1] == '\'')
                        {
                            value.Append('\'');
                            i += 2;
                        }
                        else if (text[i] == '\'')
                        {
                            i++;
                            break;
                        }
                        else
                        {
                            value.Append(text[i++]);
                        }
                    }
                    _tokens.Add(value.ToString());
                }
                else if ("()?".IndexOf(c) >= 0)
                {
                    _tokens.Add(c.ToString());
                    i++;
                }
                else if ("=!<>".IndexOf(c) >= 0)
                {
                    // A lone ! stays its own token rather than meaning negation, as it does in
                    // DevExpress's criteria language; only the word Not negates here, and a stray
                    // ! ends up parsed as a field name.
                    string op = c.ToString();
                    if (i + 1 < text.Length && "=>".IndexOf(text[i + 1]) >= 0)
                    {
                        op += text[i + 1];
                    }
                    _tokens.Add(op);
                    i += op.Length;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.' || text[i] == '-'))
                    {
                        i++;
                    }
                    if (start == i)
                    {
                        // Any character outside these token kinds stops tokenizing with a
                        // FormatException, including the # of date literals and the && and || that
                        // DevExpress accepts for And and Or.
                        throw new FormatException("Unexpected '" + c + "' in criteria.");
                    }
                    _tokens.Add(text.Substring(start, i - start));
                }
            }
        }

        private string Peek()
        {
            return _position < _tokens.Count ? _tokens[_position] : null;
        }

        private bool TakeKeyword(string keyword)
        {
            if (string.Equals(Peek(), keyword, StringComparison.OrdinalIgnoreCase))
            {
                _position++;
                return true;
            }
            return false;
        }

        private CriteriaOperator ParseOr()
        {
            CriteriaOperator first = ParseAnd();
            if (!string.Equals(Peek(), "OR", StringComparison.OrdinalIgnoreCase))
            {
                return first;
            }
            GroupCriteria group = new GroupCriteria { IsAnd = false };
            group.Operands.Add(first);
            while (TakeKeyword("OR"))
            {
                group.Operands.Add(ParseAnd());
            }
            return group;
        }

        private CriteriaOperator ParseAnd()
        {
            CriteriaOperator first = ParseUnary();
            if (!string.Equals(Peek(), "AND", StringComparison.OrdinalIgnoreCase))
            {
                return first;
            }
            GroupCriteria group = new GroupCriteria { IsAnd = true };
            group.Operands.Add(first);
            while (TakeKeyword("AND"))
            {
                group.Operands.Add(ParseUnary());
            }
            return group;
        }

        /// <summary>
        /// Only Not, parentheses and the six comparison operators are understood. DevExpress's
        /// criteria language also has functions, In, Between, Is Null and arithmetic, and any of
        /// these makes this parser throw a FormatException instead.
        /// </summary>
        private CriteriaOperator ParseUnary()
        {
            if (TakeKeyword("NOT"))
            {
                return new NotOperator(ParseUnary());
            }
            if (Peek() == "(")
            {
                _position++;
                CriteriaOperator inner = ParseOr();
                if (Peek() != ")")
                {
                    throw new FormatException("Missing ) in criteria.");
                }
                _position++;
                return inner;
            }
            OperandValue left = ParseOperand();
            string op = Peek();
            _position++;
            BinaryKind kind;
            switch (op)
            {
                case "=":
                case "==":
                    kind = BinaryKind.Equal;
                    break;
                case "!=":
                case "<>":
                    kind = BinaryKind.NotEqual;
                    break;
                case "<":
                    kind = BinaryKind.Less;
                    break;
                case "<=":
                    kind = BinaryKind.LessOrEqual;
                    break;
                case ">":
                    kind = BinaryKind.Greater;
                    break;
                case ">=":
                    kind = BinaryKind.GreaterOrEqual;
                    break;
                default:
                    throw new FormatException("Expected a comparison in criteria, found '" + op + "'.");
            }
            return new BinaryCriteria { Left = left, Kind = kind, Right = ParseOperand() };
        }

        private OperandValue ParseOperand()
        {
            string token = Peek();
            if (token == null)
            {
                throw new FormatException("Unexpected end of criteria.");
            }
            _position++;
            if (token == "?")
            {
                if (_parameterIndex >= _parameters.Length)
                {
                    throw new FormatException("Criteria has more ? than parameters.");
                }
                return new OperandValue { Value = _parameters[_parameterIndex++] };
            }
            if (token.StartsWith("["))
            {
                return new OperandValue { Field = token.Substring(1, token.Length - 2) };
            }
            if (token.StartsWith("'"))
            {
                return new OperandValue { Value = token.Substring(1) };
            }
            decimal number;
            if (decimal.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                if (number == decimal.Truncate(number) && number >= int.MinValue && number <= int.MaxValue)
                {
                    return new OperandValue { Value = (int)number };
                }
                return new OperandValue { Value = number };
            }
            if (string.Equals(token, "null", StringComparison.OrdinalIgnoreCase))
            {
                return new OperandValue { Value = null };
            }
            // Any other bare word, True and False included, becomes a field name here, whereas
            // DevExpress reads True and False as boolean constants.
            return new OperandValue { Field = token };
        }
    }
}
