// Stand-in for the Administration add-in's base data change events
// (BrariVan.Application.TechnicianClient.AddIn.Administration).
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserChangeEventArgs : EditableObjectChangeEventArgs
    {
        public UserChangeEventArgs(User user, EditableObjectChangeType editableObjectChangeType)
            : base(user, editableObjectChangeType)
        {
        }

        public User User
        {
            get { return (User)EditableObject; }
        }
    }

    public class PriorityChangeEventArgs : EditableObjectChangeEventArgs
    {
        public PriorityChangeEventArgs(Priority priority, EditableObjectChangeType editableObjectChangeType)
            : base(priority, editableObjectChangeType)
        {
        }

        public Priority Priority
        {
            get { return (Priority)EditableObject; }
        }
    }

    /// <summary>
    /// A change of an entry of one of the eight user lookup tables.
    /// </summary>
    public abstract class UserLookupChangeEventArgs : EditableObjectChangeEventArgs
    {
        protected UserLookupChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup1ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup1ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup2ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup2ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup3ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup3ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup4ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup4ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup5ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup5ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup6ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup6ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup7ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup7ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }

    public class UserLookup8ChangeEventArgs : UserLookupChangeEventArgs
    {
        public UserLookup8ChangeEventArgs(object userLookup, EditableObjectChangeType editableObjectChangeType)
            : base(userLookup, editableObjectChangeType)
        {
        }
    }
}
