// Stand-in for the product's business objects (BrariVan.Core.BOM): contact details, user-defined fields and
// the small interfaces that the add-in checks business objects for and the auto log.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM
{
    /// <summary>Implemented by the summaries (...Info) of stored records.</summary>
    public interface IBOMInfoObject
    {
        int Id { get; }
    }

    /// <summary>A record that supplies its own text for auto-completion.</summary>
    public interface IAutoCompletable
    {
        string GetPropertyStringValue(string propertyName);
    }

    /// <summary>An e-mail address (of a user, technician or requestor).</summary>
    public class EmailContact : BindableObject
    {
        public string Address
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>A phone or fax number.</summary>
    public class PhoneContact : BindableObject
    {
        public string Number
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public enum UserDefinedFieldType
    {
        Character,
        Date,
        DateTime,
        Double,
        Integer,
        Lookup,
        Text
    }

    /// <summary>One user-defined field of a record; controls bind to its Value.</summary>
    public class MappedFieldHelper : BindableObject
    {
        public object Value
        {
            get { return Get<object>(); }
            set { Set(value); }
        }
    }

    /// <summary>
    /// The user-defined fields of a record by kind. Every kind starts with its fields present (empty values):
    /// 8 lookups, 6 texts, 2 characters, one double, one integer, and 4 date fields that Date and DateTime
    /// both index.
    /// </summary>
    public class UserDefinedFieldsDictionary : Dictionary<UserDefinedFieldType, IList<MappedFieldHelper>>
    {
        public UserDefinedFieldsDictionary()
        {
            this[UserDefinedFieldType.Lookup] = CreateFields(8);
            this[UserDefinedFieldType.Text] = CreateFields(6);
            this[UserDefinedFieldType.Character] = CreateFields(2);
            this[UserDefinedFieldType.Double] = CreateFields(1);
            this[UserDefinedFieldType.Integer] = CreateFields(1);
            IList<MappedFieldHelper> dates = CreateFields(4);
            this[UserDefinedFieldType.Date] = dates;
            this[UserDefinedFieldType.DateTime] = dates;
        }

        private static IList<MappedFieldHelper> CreateFields(int count)
        {
            List<MappedFieldHelper> fields = new List<MappedFieldHelper>();
            for (int i = 0; i < count; i++)
            {
                fields.Add(new MappedFieldHelper());
            }
            return fields;
        }
    }

    /// <summary>One entry of a record's history (auto log): what changed, when, by whom.</summary>
    public class AutoLogEntry : BusinessObject
    {
        /// <summary>The changed item, as "Table.Field" (for example "TaskNote.NoteText").</summary>
        public string ItemName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public DateTime Date
        {
            get { return Get<DateTime>(); }
            set { Set(value); }
        }

        public string UserName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class AutoLogEntryCollection : BusinessObjectCollection<AutoLogEntry>
    {
    }
}
