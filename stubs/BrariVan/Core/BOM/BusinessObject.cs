// Stand-in for the product's business objects (BrariVan.Core.BOM): the common bases of business objects (a
// property bag that raises PropertyChanged, supports IEditableObject and copies itself) and of stored records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BrariVan.Core.BOM
{
    /// <summary>A business object or a part of one (contact, line item, ...): values set are read back.</summary>
    [TypeDescriptionProvider(typeof(NullableBindingDescriptionProvider))]
    public abstract class BindableObject : INotifyPropertyChanged, IEditableObject
    {
        private Dictionary<string, object> _values = new Dictionary<string, object>();
        private Dictionary<string, object> _editSnapshot;

        public event PropertyChangedEventHandler PropertyChanged;

        protected T Get<T>([CallerMemberName] string name = null)
        {
            object value;
            if (_values.TryGetValue(name, out value) && value is T)
            {
                return (T)value;
            }
            return default(T);
        }

        /// <summary>Returns the stored value, creating it on first use (collections start empty, not null).</summary>
        protected T GetOrCreate<T>(Func<T> create, [CallerMemberName] string name = null)
        {
            object value;
            if (!_values.TryGetValue(name, out value) || !(value is T))
            {
                value = create();
                _values[name] = value;
            }
            return (T)value;
        }

        /// <summary>Makes a new collection the child list of this object (see BusinessObjectCollection.SetOwner).</summary>
        protected static TCollection Children<TCollection, TItem>(TCollection collection, Action<TItem> attach, Action<TItem> detach)
            where TCollection : BusinessObjectCollection<TItem>
        {
            collection.SetOwner(attach, detach);
            return collection;
        }

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            object old;
            if (_values.TryGetValue(name, out old) && IsSameValue(old, value))
            {
                return;
            }
            _values[name] = value;
            OnPropertyChanged(name);
        }

        // Values compare by value; objects by reference, so that another copy of the same record is taken.
        private static bool IsSameValue(object old, object value)
        {
            if (old == null || value == null)
            {
                return old == null && value == null;
            }
            if (old is string || old.GetType().IsValueType)
            {
                return old.Equals(value);
            }
            return ReferenceEquals(old, value);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>A shallow copy with its own property bag and no listeners.</summary>
        protected BindableObject CopyObject()
        {
            BindableObject copy = (BindableObject)MemberwiseClone();
            copy._values = new Dictionary<string, object>(_values);
            copy._editSnapshot = null;
            copy.PropertyChanged = null;
            return copy;
        }

        /// <summary>
        /// A copy of a stored record for another holder: as <see cref="CopyObject"/>, and each child list is the
        /// copy's own (made by the copy's property, so that its children link to the copy) holding copies of the
        /// children, so that what one holder does to its lists reaches no other holder.
        /// </summary>
        protected BindableObject CopyRecord()
        {
            BindableObject copy = CopyObject();
            foreach (KeyValuePair<string, object> pair in _values)
            {
                if (!(pair.Value is IClonableCollection))
                {
                    continue;
                }
                copy._values.Remove(pair.Key);
                PropertyInfo property = copy.GetType().GetProperties().FirstOrDefault(p => p.Name == pair.Key && p.GetIndexParameters().Length == 0);
                IList children = (property == null ? null : property.GetValue(copy, null)) as IList;
                if (children == null)
                {
                    children = (IList)Activator.CreateInstance(pair.Value.GetType());
                    copy._values[pair.Key] = children;
                }
                foreach (object child in (IList)pair.Value)
                {
                    BindableObject bindable = child as BindableObject;
                    children.Add(bindable == null ? child : bindable.CopyRecord());
                }
            }
            return copy;
        }

        /// <summary>Copies every value of this object onto another object of the same kind.</summary>
        protected void CopyValuesTo(BindableObject target, params string[] except)
        {
            foreach (KeyValuePair<string, object> pair in _values)
            {
                if (Array.IndexOf(except, pair.Key) < 0)
                {
                    target._values[pair.Key] = pair.Value;
                    target.OnPropertyChanged(pair.Key);
                }
            }
        }

        void IEditableObject.BeginEdit()
        {
            if (_editSnapshot == null)
            {
                _editSnapshot = new Dictionary<string, object>(_values);
            }
        }

        void IEditableObject.CancelEdit()
        {
            if (_editSnapshot != null)
            {
                _values = _editSnapshot;
                _editSnapshot = null;
                OnPropertyChanged(string.Empty);
            }
        }

        void IEditableObject.EndEdit()
        {
            _editSnapshot = null;
        }
    }

    /// <summary>A stored record (or the summary of one), known by its id.</summary>
    public abstract class BusinessObject : BindableObject
    {
        /// <summary>Store id; 0 until the store gives the record one.</summary>
        public int Id
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        /// <summary>Two objects are the same record when they are of one type and carry the same stored id.</summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            BusinessObject other = obj as BusinessObject;
            return other != null && other.GetType() == GetType() && Id != 0 && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }
    }

    /// <summary>A stored record that the store can lock for one user at a time.</summary>
    public abstract class LockableBusinessObject : BusinessObject
    {
        /// <summary>Name of whoever holds the record's lock (set by the store), or null.</summary>
        public string LockedBy
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>True when the record was loaded with a lock for the current user (set by the store).</summary>
        public bool WasLocked
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>True when the current user already held the lock before this load (set by the store).</summary>
        public bool WasAlreadyLockedBySelf
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }
    }
}
