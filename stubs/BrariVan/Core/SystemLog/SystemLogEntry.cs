// Stand-in for the server's system log (BrariVan.Core.SystemLog): entries kept in the store, written by the
// client and the server's services, read by the administration console's system log viewer.
using System;
using System.Globalization;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Core.SystemLog
{
    /// <summary>
    /// The kind of a system log entry.
    /// </summary>
    public enum EventType
    {
        Information,
        Warning,
        Error
    }

    /// <summary>
    /// One entry of the system log.
    /// </summary>
    public class SystemLogEntry
    {
        public int Id { get; set; }

        public Context Context { get; set; }

        public DateTime Date { get; set; }

        public EventType EventType { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// Writes system log entries.
    /// </summary>
    public static class SystemLogHelper
    {
        /// <summary>
        /// Writes an entry whose message is the label of the given id with the arguments filled in.
        /// </summary>
        public static SystemLogEntry Create(Context context, EventType eventType, int messageMetadataId, string[] arguments)
        {
            string format = Localization.Localization.GetDefaultLocalizer().GetLabelLocalized(messageMetadataId);
            string message = format;
            if (arguments != null && arguments.Length > 0)
            {
                message = format + " (" + string.Join(", ", arguments) + ")";
            }
            DataStore store = DataStore.Current;
            var entry = new SystemLogEntry
            {
                Id = store.NextId<SystemLogEntry>(),
                Context = context,
                Date = DateTime.Now,
                EventType = eventType,
                Message = message
            };
            store.Put(entry.Id, entry);
            return entry;
        }
    }
}
