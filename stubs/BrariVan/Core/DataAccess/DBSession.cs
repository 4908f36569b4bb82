// Stand-in for the product's data access session (BrariVan.Core.DataAccess): a unit of work over the in-memory store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BrariVan.Core.Credential;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// An open transaction of a session. Writes made through the session while it is open are undone by
    /// <see cref="DBSession.RollbackTransaction"/> and kept by <see cref="DBSession.CommitTransaction"/>.
    /// </summary>
    public class DBTransaction
    {
        private readonly List<Action> _undo = new List<Action>();

        internal DBTransaction(DBSession session)
        {
            Session = session;
        }

        public DBSession Session { get; private set; }

        internal void RecordUndo(Action undo)
        {
            _undo.Add(undo);
        }

        internal void Undo()
        {
            for (int i = _undo.Count - 1; i >= 0; i--)
            {
                _undo[i]();
            }
            _undo.Clear();
        }
    }

    /// <summary>Raised when a record was changed by someone else since the session read it.</summary>
    [Serializable]
    public class StaleObjectException : Exception
    {
        public StaleObjectException()
        {
        }

        public StaleObjectException(string message)
            : base(message)
        {
        }

        protected StaleObjectException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// A unit of work of one signed-in user. <see cref="OpenNew"/> opens it, <see cref="Connect"/> hands it out
    /// for a using block (disposing disconnects, it does not close), <see cref="Close"/> ends it and rolls back
    /// a transaction still open.
    /// </summary>
    public class DBSession : IDisposable
    {
        // What the session tracks: each object it handed out or was given, by reference, with its record kind.
        private readonly Dictionary<object, string> _attached = new Dictionary<object, string>(ReferenceComparer.Instance);
        private int _connections;
        private DBTransaction _transaction;
        private int _transactionDepth;
        private int _autoLogActivity;

        private DBSession(Credentials credentials)
        {
            Credentials = credentials;
            IsOpen = true;
        }

        /// <summary>Opens a new session for the signed-in user.</summary>
        public static DBSession OpenNew(Credentials credentials)
        {
            return new DBSession(credentials);
        }

        /// <summary>Who the session works for.</summary>
        public Credentials Credentials { get; private set; }

        /// <summary>The store that the session reads and writes.</summary>
        public DataStore Store
        {
            get
            {
                return DataStore.Current;
            }
        }

        public bool IsOpen { get; private set; }

        /// <summary>The open transaction, or null.</summary>
        public DBTransaction CurrentTransaction
        {
            get
            {
                return _transaction;
            }
        }

        /// <summary>A new session of the same user, whose work (and failures) do not touch this one.</summary>
        public DBSession OpenChild()
        {
            EnsureOpen();
            return new DBSession(Credentials);
        }

        /// <summary>Connects the session (for a using block) and returns it.</summary>
        public DBSession Connect()
        {
            EnsureOpen();
            _connections++;
            return this;
        }

        /// <summary>Ends the using block of <see cref="Connect"/>: disconnects, the session stays open.</summary>
        public void Dispose()
        {
            if (_connections > 0)
            {
                _connections--;
            }
        }

        /// <summary>Closes the session. A transaction still open is rolled back.</summary>
        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            if (_transaction != null)
            {
                RollbackTransaction();
            }
            _attached.Clear();
            _connections = 0;
            IsOpen = false;
        }

        /// <summary>Opens a transaction; inside an open one it nests (only the outermost commit ends it).</summary>
        public void BeginTransaction()
        {
            EnsureOpen();
            if (_transaction == null)
            {
                _transaction = new DBTransaction(this);
                _transactionDepth = 0;
            }
            _transactionDepth++;
        }

        /// <summary>Keeps the transaction's writes (after saving what the session tracks) and ends it.</summary>
        public void CommitTransaction()
        {
            if (_transaction == null)
            {
                throw new InvalidOperationException("No transaction is open on this session.");
            }
            if (--_transactionDepth > 0)
            {
                return;
            }
            SaveChanges();
            _transaction = null;
        }

        /// <summary>Undoes the transaction's writes and ends it (nested levels included); without one it does nothing.</summary>
        public void RollbackTransaction()
        {
            if (_transaction == null)
            {
                return;
            }
            DBTransaction transaction = _transaction;
            _transaction = null;
            _transactionDepth = 0;
            transaction.Undo();
        }

        /// <summary>Writes the records that the session tracks (those it handed out, see <see cref="Attach"/>) back to the store.</summary>
        public void SaveChanges()
        {
            EnsureOpen();
            foreach (KeyValuePair<object, string> pair in _attached.ToArray())
            {
                int id = DataStore.IdOf(pair.Key);
                if (pair.Value != null && id > 0 && Store.Contains(pair.Value, id))
                {
                    Put(pair.Value, id, pair.Key);
                }
            }
        }

        /// <summary>Lets the session track the record again.</summary>
        public void Attach(object record)
        {
            if (record == null || _attached.ContainsKey(record))
            {
                return;
            }
            string kind = null;
            int id = DataStore.IdOf(record);
            foreach (string candidate in Store.KindsHolding(id))
            {
                object stored = Store.Get(candidate, id);
                if (stored != null && (stored.GetType().IsInstanceOfType(record) || record.GetType().IsInstanceOfType(stored)))
                {
                    kind = candidate;
                    break;
                }
            }
            _attached[record] = kind;
        }

        /// <summary>Tracks an object that the session hands out for a record of the given kind.</summary>
        internal void Track(string kind, object record)
        {
            if (record == null)
            {
                return;
            }
            // The session tracks one object per record: the one handed out or saved last replaces an earlier
            // copy, so that SaveChanges writes back the latest values and not those of a copy read before.
            int id = DataStore.IdOf(record);
            foreach (object earlier in _attached.Where(p => p.Value == kind && !ReferenceEquals(p.Key, record) && DataStore.IdOf(p.Key) == id).Select(p => p.Key).ToList())
            {
                _attached.Remove(earlier);
            }
            _attached[record] = kind;
        }

        /// <summary>Stops the session tracking the record, so that it can be used after the session closes.</summary>
        public void Detach(object record)
        {
            if (record != null)
            {
                _attached.Remove(record);
            }
        }

        /// <summary>Reads the record's stored values again into the object.</summary>
        public void Refresh(object record)
        {
            EnsureOpen();
            if (record == null)
            {
                return;
            }
            int id = DataStore.IdOf(record);
            object stored = null;
            foreach (string kind in Store.KindsHolding(id))
            {
                object candidate = Store.Get(kind, id);
                if (candidate != null && candidate.GetType() == record.GetType())
                {
                    stored = candidate;
                    break;
                }
            }
            if (stored == null || ReferenceEquals(stored, record))
            {
                return;
            }
            foreach (System.Reflection.PropertyInfo property in record.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                System.Reflection.MethodInfo setter = property.GetSetMethod(true);
                if (setter != null && property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    setter.Invoke(record, new[] { property.GetValue(stored, null) });
                }
            }
        }

        /// <summary>Marks the changes that follow as made by an automatic activity (for the work order history).</summary>
        public void BeginAutoLogActivity(int activity)
        {
            _autoLogActivity = activity;
        }

        public void EndAutoLogActivity()
        {
            _autoLogActivity = 0;
        }

        // ---- writes that the open transaction can undo ----

        /// <summary>
        /// Stores a copy of the record (so that later changes to the object reach the store only when saved again);
        /// a rollback of the open transaction puts back what was there. The session tracks the object.
        /// </summary>
        internal void Put(string kind, int id, object record)
        {
            EnsureOpen();
            DataStore store = Store;
            object previous = store.Put(kind, id, DataStore.CopyOf(record));
            if (_transaction != null)
            {
                if (previous == null)
                {
                    _transaction.RecordUndo(() => store.Delete(kind, id));
                }
                else
                {
                    _transaction.RecordUndo(() => store.Put(kind, id, previous));
                }
            }
            Track(kind, record);
        }

        internal void Put<T>(int id, T record)
        {
            Put(DataStore.KindOf(typeof(T)), id, record);
        }

        /// <summary>Removes a record; a rollback of the open transaction puts it back.</summary>
        internal object Remove(string kind, int id)
        {
            EnsureOpen();
            DataStore store = Store;
            object previous = store.Delete(kind, id);
            if (previous != null)
            {
                foreach (object tracked in _attached.Where(p => p.Value == kind && DataStore.IdOf(p.Key) == id).Select(p => p.Key).ToList())
                {
                    _attached.Remove(tracked);
                }
                if (_transaction != null)
                {
                    _transaction.RecordUndo(() => store.Put(kind, id, previous));
                }
            }
            return previous;
        }

        internal object Remove<T>(int id)
        {
            return Remove(DataStore.KindOf(typeof(T)), id);
        }

        private void EnsureOpen()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The session is closed.");
            }
        }
    }

    /// <summary>Compares objects by reference (records compare equal by id, the session tracks objects).</summary>
    internal sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
