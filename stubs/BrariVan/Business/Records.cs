// Stand-in for the product's business layer (BrariVan.Business): shared record handling of the service stand-ins over the in-memory store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business
{
    /// <summary>
    /// How the services read and write records of the in-memory store: a record is kept under a kind (a name), its
    /// id is its "Id" property, and Info objects are summaries copied from the stored record.
    /// </summary>
    internal static class Records
    {
        private const BindingFlags InstanceMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static string Holder(DBSession session)
        {
            if (session == null || session.Credentials == null)
            {
                return string.Empty;
            }
            return session.Credentials.PrincipalName ?? session.Credentials.FullName ?? string.Empty;
        }

        /// <summary>A copy of the stored record for this caller (the session tracks it), or null.</summary>
        public static T Get<T>(DBSession session, string kind, int id) where T : class
        {
            T record = DataStore.CopyOf(Store(session).Get(kind, id)) as T;
            if (record != null && session != null && session.IsOpen)
            {
                session.Track(kind, record);
            }
            return record;
        }

        /// <summary>Copies of every stored record of the kind, in id order.</summary>
        public static List<T> All<T>(DBSession session, string kind)
        {
            return Store(session).All(kind).Select(DataStore.CopyOf).OfType<T>().ToList();
        }

        /// <summary>Stores the record; a new record (id 0) gets the kind's next id first.</summary>
        public static T Persist<T>(DBSession session, string kind, T record) where T : class
        {
            if (record == null)
            {
                throw new ArgumentNullException("record");
            }
            int id = DataStore.IdOf(record);
            if (id <= 0)
            {
                id = Store(session).NextId(kind);
                DataStore.SetIdOf(record, id);
            }
            if (session != null)
            {
                session.Put(kind, id, record);
            }
            else
            {
                DataStore.Current.Put(kind, id, DataStore.CopyOf(record));
            }
            return record;
        }

        public static void Delete(DBSession session, string kind, int id)
        {
            if (session != null)
            {
                session.Remove(kind, id);
            }
            else
            {
                DataStore.Current.Delete(kind, id);
            }
        }

        public static DataStore Store(DBSession session)
        {
            return session != null ? session.Store : DataStore.Current;
        }

        // ---- locks ----

        /// <summary>
        /// Locks the record for the session's user and writes the outcome onto the record (WasLocked,
        /// WasAlreadyLockedBySelf, LockedBy, IsLocked where it has them). Returns whether the user holds it.
        /// </summary>
        public static bool Lock(DBSession session, string kind, object record)
        {
            if (record == null)
            {
                return false;
            }
            int id = DataStore.IdOf(record);
            string holder = Holder(session);
            string before = Store(session).LockHolder(kind, id);
            string current;
            bool locked = id <= 0 || Store(session).TryLock(kind, id, holder, out current);
            current = id <= 0 ? holder : Store(session).LockHolder(kind, id);
            SetValue(record, "WasLocked", locked);
            SetValue(record, "WasAlreadyLockedBySelf", locked && before != null);
            SetValue(record, "LockedBy", current);
            SetValue(record, "IsLocked", current != null);
            return locked;
        }

        public static void Unlock(DBSession session, string kind, object record)
        {
            if (record == null)
            {
                return;
            }
            Store(session).Unlock(kind, DataStore.IdOf(record), Holder(session));
            SetValue(record, "WasLocked", false);
            SetValue(record, "WasAlreadyLockedBySelf", false);
            SetValue(record, "LockedBy", Store(session).LockHolder(kind, DataStore.IdOf(record)));
        }

        /// <summary>Writes what the store knows of the record's lock onto the record, without locking it.</summary>
        public static void ShowLock(DBSession session, string kind, object record)
        {
            if (record == null)
            {
                return;
            }
            string current = Store(session).LockHolder(kind, DataStore.IdOf(record));
            SetValue(record, "LockedBy", current);
            SetValue(record, "IsLocked", current != null);
            SetValue(record, "WasLocked", current != null && string.Equals(current, Holder(session), StringComparison.OrdinalIgnoreCase));
        }

        // ---- summaries and collections ----

        /// <summary>Makes a summary object of type TInfo from a stored record, copying the properties both have.</summary>
        public static TInfo Info<TInfo>(object record) where TInfo : class
        {
            if (record == null)
            {
                return null;
            }
            TInfo info = Create<TInfo>();
            CopyProperties(record, info);
            return info;
        }

        public static TCollection Collect<TCollection>(IEnumerable items) where TCollection : class
        {
            TCollection collection = Create<TCollection>();
            AddAll(collection, items);
            return collection;
        }

        public static TCollection InfoCollection<TCollection, TInfo>(IEnumerable records) where TCollection : class where TInfo : class
        {
            List<TInfo> infos = new List<TInfo>();
            foreach (object record in records)
            {
                infos.Add(Info<TInfo>(record));
            }
            return Collect<TCollection>(infos);
        }

        public static void AddAll(object collection, IEnumerable items)
        {
            IList list = collection as IList;
            MethodInfo add = null;
            if (list == null)
            {
                add = collection.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1);
            }
            foreach (object item in items)
            {
                if (list != null)
                {
                    list.Add(item);
                }
                else if (add != null)
                {
                    add.Invoke(collection, new object[] { item });
                }
            }
        }

        public static T Create<T>() where T : class
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        /// <summary>
        /// Copies every value of a business object (its collections included) onto another of a related kind, except
        /// the named ones; other objects get their common properties copied.
        /// </summary>
        public static void CopyAllValues(object source, object target, params string[] except)
        {
            MethodInfo copy = null;
            for (Type t = source.GetType(); t != null && copy == null; t = t.BaseType)
            {
                copy = t.GetMethod("CopyValuesTo", InstanceMembers | BindingFlags.DeclaredOnly);
            }
            if (copy != null && copy.GetParameters()[0].ParameterType.IsInstanceOfType(target))
            {
                copy.Invoke(source, new object[] { target, except });
                return;
            }
            CopyProperties(source, target);
        }

        /// <summary>Copies every property that both objects have with the same name and a compatible type.</summary>
        public static void CopyProperties(object source, object target)
        {
            foreach (PropertyInfo targetProperty in target.GetType().GetProperties(InstanceMembers))
            {
                if (targetProperty.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                PropertyInfo sourceProperty = FindProperty(source.GetType(), targetProperty.Name);
                if (sourceProperty == null || !sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (!targetProperty.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
                {
                    continue;
                }
                MethodInfo setter = targetProperty.GetSetMethod(true);
                if (setter == null)
                {
                    continue;
                }
                try
                {
                    setter.Invoke(target, new[] { sourceProperty.GetValue(source, null) });
                }
                catch (TargetInvocationException)
                {
                    // A property that refuses the value keeps its own.
                }
            }
        }

        /// <summary>The mail address of a user, technician or contact (its Email's Address, or its Email text).</summary>
        public static string AddressOf(object record)
        {
            object email = GetValue(record, "Email");
            string address = GetString(email, "Address");
            if (!string.IsNullOrEmpty(address))
            {
                return address;
            }
            return email is string && ((string)email).Length > 0 ? (string)email : null;
        }

        public static object GetValue(object record, string name)
        {
            if (record == null)
            {
                return null;
            }
            PropertyInfo property = FindProperty(record.GetType(), name);
            if (property == null || !property.CanRead || property.GetIndexParameters().Length > 0)
            {
                return null;
            }
            return property.GetValue(record, null);
        }

        public static string GetString(object record, string name)
        {
            object value = GetValue(record, name);
            return value == null ? null : value.ToString();
        }

        public static int GetInt(object record, string name)
        {
            object value = GetValue(record, name);
            if (value is int)
            {
                return (int)value;
            }
            return value == null ? 0 : DataStore.IdOf(value);
        }

        /// <summary>Sets a property (through a setter of any visibility) when the record has it; returns whether it did.</summary>
        public static bool SetValue(object record, string name, object value)
        {
            if (record == null)
            {
                return false;
            }
            PropertyInfo property = FindProperty(record.GetType(), name);
            if (property == null)
            {
                return false;
            }
            MethodInfo setter = property.GetSetMethod(true);
            if (setter == null)
            {
                return false;
            }
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                return false;
            }
            if (value == null && property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
            {
                return false;
            }
            setter.Invoke(record, new[] { value });
            return true;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo property = t.GetProperty(name, InstanceMembers | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property;
                }
            }
            return null;
        }
    }
}
