// Stand-in for the product's configuration settings of the business layer (BrariVan.Business): settings kept
// in the in-memory store, read when a settings object is made and written back by SaveChanges.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business
{
    /// <summary>
    /// A group of settings. Each object starts from the values last saved in the store (or the defaults of a
    /// fresh installation), raises PropertyChanged when a value changes, and writes all its values back on
    /// <see cref="SaveChanges"/>.
    /// </summary>
    public abstract class StoredConfiguration : INotifyPropertyChanged, IEditableObject
    {
        private const string Kind = "Configuration";
        private const int SettingsId = 1;

        private Dictionary<string, object> _values;
        private Dictionary<string, object> _editSnapshot;

        protected StoredConfiguration()
        {
            Dictionary<string, object> saved;
            Saved().TryGetValue(Section, out saved);
            _values = saved != null ? new Dictionary<string, object>(saved) : new Dictionary<string, object>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>True when a value changed since the object was made or last saved.</summary>
        public bool IsDirty { get; protected set; }

        private string Section
        {
            get
            {
                return GetType().FullName;
            }
        }

        /// <summary>Writes the values to the store, where every settings object made afterwards reads them.</summary>
        public virtual void SaveChanges()
        {
            Saved()[Section] = new Dictionary<string, object>(_values);
            IsDirty = false;
        }

        /// <summary>Starts an edit that <see cref="CancelEdit"/> can undo.</summary>
        public void BeginEdit()
        {
            if (_editSnapshot == null)
            {
                _editSnapshot = new Dictionary<string, object>(_values);
            }
        }

        /// <summary>Puts back the values that the edit changed.</summary>
        public void CancelEdit()
        {
            if (_editSnapshot != null)
            {
                _values = _editSnapshot;
                _editSnapshot = null;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        public void EndEdit()
        {
            _editSnapshot = null;
        }

        protected T Get<T>(T defaultValue, [CallerMemberName] string name = null)
        {
            object value;
            if (_values.TryGetValue(name, out value) && (value is T || value == null && !typeof(T).IsValueType))
            {
                return (T)value;
            }
            return defaultValue;
        }

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            object old;
            if (_values.TryGetValue(name, out old) && Equals(old, value))
            {
                return;
            }
            _values[name] = value;
            IsDirty = true;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        private static Dictionary<string, Dictionary<string, object>> Saved()
        {
            DataStore store = DataStore.Current;
            lock (store)
            {
                Dictionary<string, Dictionary<string, object>> sections = store.Get(Kind, SettingsId) as Dictionary<string, Dictionary<string, object>>;
                if (sections == null)
                {
                    sections = new Dictionary<string, Dictionary<string, object>>();
                    store.Put(Kind, SettingsId, sections);
                }
                return sections;
            }
        }
    }
}
