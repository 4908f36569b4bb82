// Stand-in for the product's database (BrariVan.Core.DataAccess): one in-memory store per process, shared by every service instance.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// What the server sent: a mail or a text message that landed in the store's outbox.
    /// </summary>
    public enum OutboxMessageKind
    {
        Mail,
        Text
    }

    /// <summary>
    /// One message in the store's outbox (recipient, subject, body).
    /// </summary>
    public class OutboxMessage
    {
        public OutboxMessageKind Kind { get; set; }
        public string Sender { get; set; }
        public string Recipient { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime Sent { get; set; }
    }

    /// <summary>
    /// The in-memory database. Records are kept per kind (a CLR type, or a name for records without their own
    /// type); each kind has its own id sequence. Every service instance and session uses <see cref="Current"/>.
    /// </summary>
    public class DataStore
    {
        private static DataStore _current = new DataStore();

        private readonly object _sync = new object();
        private readonly Dictionary<string, SortedDictionary<int, object>> _tables = new Dictionary<string, SortedDictionary<int, object>>();
        private readonly Dictionary<string, int> _lastIds = new Dictionary<string, int>();
        private readonly Dictionary<string, string> _locks = new Dictionary<string, string>();
        private readonly List<OutboxMessage> _outbox = new List<OutboxMessage>();

        private static readonly List<Action<DataStore>> _seeders = new List<Action<DataStore>>();

        /// <summary>
        /// Adds what a fresh installation holds: the seeder runs now on the current store and again on every
        /// store that <see cref="Reset"/> makes.
        /// </summary>
        public static void RegisterSeeder(Action<DataStore> seeder)
        {
            lock (_seeders)
            {
                _seeders.Add(seeder);
            }
            seeder(_current);
        }

        static DataStore()
        {
            // The business layer registers what a fresh installation holds (see BrariVan.Business.ServerSeed).
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BrariVan.Business.ServerSeed).TypeHandle);
        }

        /// <summary>The store of this process.</summary>
        public static DataStore Current
        {
            get
            {
                return _current;
            }
        }

        /// <summary>Throws the store away and starts again from a fresh installation (for tests).</summary>
        public static void Reset()
        {
            DataStore store = new DataStore();
            List<Action<DataStore>> seeders;
            lock (_seeders)
            {
                seeders = _seeders.ToList();
            }
            foreach (Action<DataStore> seeder in seeders)
            {
                seeder(store);
            }
            _current = store;
        }

        public static string KindOf(Type type)
        {
            return type.FullName;
        }

        // ---- ids ----

        /// <summary>Gives the next id of a kind (1, 2, 3, ...).</summary>
        public int NextId(string kind)
        {
            lock (_sync)
            {
                int last;
                _lastIds.TryGetValue(kind, out last);
                last++;
                _lastIds[kind] = last;
                return last;
            }
        }

        public int NextId<T>()
        {
            return NextId(KindOf(typeof(T)));
        }

        // ---- records ----

        /// <summary>Stores a record under its id (replacing what was there). Returns what it replaced, or null.</summary>
        public object Put(string kind, int id, object record)
        {
            if (record == null)
            {
                throw new ArgumentNullException("record");
            }
            lock (_sync)
            {
                SortedDictionary<int, object> table = Table(kind);
                object previous;
                table.TryGetValue(id, out previous);
                table[id] = record;
                int last;
                _lastIds.TryGetValue(kind, out last);
                if (id > last)
                {
                    _lastIds[kind] = id;
                }
                return previous;
            }
        }

        public object Put<T>(int id, T record)
        {
            return Put(KindOf(typeof(T)), id, record);
        }

        public object Get(string kind, int id)
        {
            lock (_sync)
            {
                object record;
                Table(kind).TryGetValue(id, out record);
                return record;
            }
        }

        public T Get<T>(int id) where T : class
        {
            return Get(KindOf(typeof(T)), id) as T;
        }

        public bool Contains(string kind, int id)
        {
            return Get(kind, id) != null;
        }

        /// <summary>Removes a record. Returns what was removed, or null.</summary>
        public object Delete(string kind, int id)
        {
            lock (_sync)
            {
                SortedDictionary<int, object> table = Table(kind);
                object previous;
                if (table.TryGetValue(id, out previous))
                {
                    table.Remove(id);
                }
                _locks.Remove(LockKey(kind, id));
                return previous;
            }
        }

        public object Delete<T>(int id)
        {
            return Delete(KindOf(typeof(T)), id);
        }

        /// <summary>All records of a kind, in id order.</summary>
        public List<object> All(string kind)
        {
            lock (_sync)
            {
                return Table(kind).Values.ToList();
            }
        }

        public List<T> All<T>()
        {
            return All(KindOf(typeof(T))).OfType<T>().ToList();
        }

        /// <summary>The ids of a kind, in order.</summary>
        public List<int> Ids(string kind)
        {
            lock (_sync)
            {
                return Table(kind).Keys.ToList();
            }
        }

        public List<T> Find<T>(Func<T, bool> predicate)
        {
            return All<T>().Where(predicate).ToList();
        }

        /// <summary>The kinds that hold a record with this id.</summary>
        public List<string> KindsHolding(int id)
        {
            lock (_sync)
            {
                return _tables.Where(t => t.Value.ContainsKey(id)).Select(t => t.Key).ToList();
            }
        }

        public int Count(string kind)
        {
            lock (_sync)
            {
                return Table(kind).Count;
            }
        }

        // ---- locks ----

        /// <summary>
        /// Records that <paramref name="holder"/> holds the record. Returns false (and who holds it) when someone
        /// else already does; locking a record again by its holder succeeds.
        /// </summary>
        public bool TryLock(string kind, int id, string holder, out string currentHolder)
        {
            lock (_sync)
            {
                string key = LockKey(kind, id);
                if (_locks.TryGetValue(key, out currentHolder) && !string.Equals(currentHolder, holder, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                _locks[key] = holder;
                currentHolder = holder;
                return true;
            }
        }

        /// <summary>Releases the holder's lock; returns false when the record was held by someone else or by nobody.</summary>
        public bool Unlock(string kind, int id, string holder)
        {
            lock (_sync)
            {
                string key = LockKey(kind, id);
                string current;
                if (!_locks.TryGetValue(key, out current))
                {
                    return false;
                }
                if (holder != null && !string.Equals(current, holder, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                _locks.Remove(key);
                return true;
            }
        }

        /// <summary>Who holds the record, or null.</summary>
        public string LockHolder(string kind, int id)
        {
            lock (_sync)
            {
                string current;
                _locks.TryGetValue(LockKey(kind, id), out current);
                return current;
            }
        }

        // ---- outbox ----

        public OutboxMessage Send(OutboxMessageKind kind, string sender, string recipient, string subject, string body)
        {
            OutboxMessage message = new OutboxMessage
            {
                Kind = kind,
                Sender = sender,
                Recipient = recipient,
                Subject = subject,
                Body = body,
                Sent = DateTime.Now
            };
            lock (_sync)
            {
                _outbox.Add(message);
            }
            return message;
        }

        public OutboxMessage SendMail(string sender, string recipient, string subject, string body)
        {
            return Send(OutboxMessageKind.Mail, sender, recipient, subject, body);
        }

        public OutboxMessage SendText(string sender, string recipient, string subject, string body)
        {
            return Send(OutboxMessageKind.Text, sender, recipient, subject, body);
        }

        /// <summary>A copy of everything sent so far, oldest first.</summary>
        public List<OutboxMessage> Outbox
        {
            get
            {
                lock (_sync)
                {
                    return _outbox.ToList();
                }
            }
        }

        // ---- helpers for records with an Id property ----

        /// <summary>Reads a record's integer "Id" property (0 when it has none).</summary>
        public static int IdOf(object record)
        {
            if (record == null)
            {
                return 0;
            }
            PropertyInfo property = record.GetType().GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (property == null || !property.CanRead)
            {
                return 0;
            }
            object value = property.GetValue(record, null);
            return value is int ? (int)value : 0;
        }

        /// <summary>
        /// A copy of a record with its own values and its own child lists (a business object copies itself, see
        /// BindableObject.CopyRecord), so that whoever holds one copy does not change or hear another; other objects
        /// are returned as they are.
        /// </summary>
        public static object CopyOf(object record)
        {
            if (record == null)
            {
                return null;
            }
            for (Type t = record.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo copy = t.GetMethod("CopyRecord", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (copy != null)
                {
                    return copy.Invoke(record, null);
                }
            }
            return record;
        }

        /// <summary>Writes a record's integer "Id" property, through a setter of any visibility or its backing field.</summary>
        public static void SetIdOf(object record, int id)
        {
            Type type = record.GetType();
            PropertyInfo property = type.GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (property != null)
            {
                MethodInfo setter = property.GetSetMethod(true);
                if (setter != null)
                {
                    setter.Invoke(record, new object[] { id });
                    return;
                }
            }
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField("<Id>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance)
                    ?? t.GetField("_id", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null && field.FieldType == typeof(int))
                {
                    field.SetValue(record, id);
                    return;
                }
            }
        }

        private SortedDictionary<int, object> Table(string kind)
        {
            SortedDictionary<int, object> table;
            if (!_tables.TryGetValue(kind, out table))
            {
                table = new SortedDictionary<int, object>();
                _tables[kind] = table;
            }
            return table;
        }

        private static string LockKey(string kind, int id)
        {
            return kind + "#" + id;
        }
    }
}
