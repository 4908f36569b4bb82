// Stand-in for the product's business objects (BrariVan.Core.BOM.Administration): users, technicians,
// priorities, departments, locations and the user-defined lookup lists, with their summaries and collections.
namespace BrariVan.Core.BOM.Administration
{
    /// <summary>A work order priority.</summary>
    public class Priority : LockableBusinessObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored priority.</summary>
    public class PriorityInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class PriorityInfoCollection : BusinessObjectCollection<PriorityInfo>
    {
    }

    /// <summary>A user (a requestor) of the help desk.</summary>
    public class User : LockableBusinessObject
    {
        public string FullName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string EmployeeId
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Title
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string ImagePath
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public DepartmentInfo Department
        {
            get { return Get<DepartmentInfo>(); }
            set { Set(value); }
        }

        public DepartmentNumberInfo DepartmentNumber
        {
            get { return Get<DepartmentNumberInfo>(); }
            set { Set(value); }
        }

        public LocationInfo Location
        {
            get { return Get<LocationInfo>(); }
            set { Set(value); }
        }

        public EmailContact Email
        {
            get { return GetOrCreate(() => new EmailContact()); }
        }

        public PhoneContact Phone
        {
            get { return GetOrCreate(() => new PhoneContact()); }
        }

        public PhoneContact Fax
        {
            get { return GetOrCreate(() => new PhoneContact()); }
        }

        public UserDefinedFieldsDictionary UserDefinedFields
        {
            get { return GetOrCreate(() => new UserDefinedFieldsDictionary()); }
        }
    }

    /// <summary>Summary of a stored user; a user known only by name has id 0.</summary>
    public class UserInfo : BusinessObject, IBOMInfoObject
    {
        public UserInfo()
        {
        }

        public UserInfo(string fullName)
        {
            FullName = fullName;
        }

        public string FullName
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>The user's id, by the name that the user lookups take their value and filters from.</summary>
        public int UserID
        {
            get { return Id; }
        }
    }

    /// <summary>A technician of the help desk.</summary>
    public class Technician : LockableBusinessObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public EmailContact Email
        {
            get { return GetOrCreate(() => new EmailContact()); }
        }
    }

    /// <summary>Summary of a stored technician.</summary>
    public class TechnicianInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class TechnicianCollection : BusinessObjectCollection<Technician>
    {
    }

    public class TechnicianInfoCollection : BusinessObjectCollection<TechnicianInfo>
    {
    }

    /// <summary>Summary of a stored department.</summary>
    public class DepartmentInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class DepartmentInfoCollection : BusinessObjectCollection<DepartmentInfo>
    {
    }

    /// <summary>Summary of a stored department number.</summary>
    public class DepartmentNumberInfo : BusinessObject, IBOMInfoObject
    {
        public string Number
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class DepartmentNumberInfoCollection : BusinessObjectCollection<DepartmentNumberInfo>
    {
    }

    /// <summary>Summary of a stored location.</summary>
    public class LocationInfo : BusinessObject, IBOMInfoObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class LocationInfoCollection : BusinessObjectCollection<LocationInfo>
    {
    }

    /// <summary>A policy as the work order screens show it.</summary>
    public class Policy : LockableBusinessObject
    {
    }

    /// <summary>A value of the user-defined lookup list 1.</summary>
    public class UserLookup1 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 1.</summary>
    public class UserLookup1Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup1Info other = obj as UserLookup1Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup1InfoCollection : BusinessObjectCollection<UserLookup1Info>
    {
    }

    /// <summary>A value of the user-defined lookup list 2.</summary>
    public class UserLookup2 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 2.</summary>
    public class UserLookup2Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup2Info other = obj as UserLookup2Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup2InfoCollection : BusinessObjectCollection<UserLookup2Info>
    {
    }

    /// <summary>A value of the user-defined lookup list 3.</summary>
    public class UserLookup3 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 3.</summary>
    public class UserLookup3Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup3Info other = obj as UserLookup3Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup3InfoCollection : BusinessObjectCollection<UserLookup3Info>
    {
    }

    /// <summary>A value of the user-defined lookup list 4.</summary>
    public class UserLookup4 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 4.</summary>
    public class UserLookup4Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup4Info other = obj as UserLookup4Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup4InfoCollection : BusinessObjectCollection<UserLookup4Info>
    {
    }

    /// <summary>A value of the user-defined lookup list 5.</summary>
    public class UserLookup5 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 5.</summary>
    public class UserLookup5Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup5Info other = obj as UserLookup5Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup5InfoCollection : BusinessObjectCollection<UserLookup5Info>
    {
    }

    /// <summary>A value of the user-defined lookup list 6.</summary>
    public class UserLookup6 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 6.</summary>
    public class UserLookup6Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup6Info other = obj as UserLookup6Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup6InfoCollection : BusinessObjectCollection<UserLookup6Info>
    {
    }

    /// <summary>A value of the user-defined lookup list 7.</summary>
    public class UserLookup7 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 7.</summary>
    public class UserLookup7Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup7Info other = obj as UserLookup7Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup7InfoCollection : BusinessObjectCollection<UserLookup7Info>
    {
    }

    /// <summary>A value of the user-defined lookup list 8.</summary>
    public class UserLookup8 : LockableBusinessObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    /// <summary>Summary of a stored value of lookup list 8.</summary>
    public class UserLookup8Info : BusinessObject, IBOMInfoObject
    {
        public string Value
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>Values of a lookup list are the same when their text is.</summary>
        public override bool Equals(object obj)
        {
            UserLookup8Info other = obj as UserLookup8Info;
            return other != null && string.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class UserLookup8InfoCollection : BusinessObjectCollection<UserLookup8Info>
    {
    }
}
