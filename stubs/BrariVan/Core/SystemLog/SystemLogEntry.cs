// Stand-in for the server's system log (BrariVan.Core.SystemLog): entries that the server's services write
// to the store, read by the administration console's system log viewer.
using System;
using BrariVan.Core.BOM.SystemLog;

namespace BrariVan.Core.SystemLog
{
    /// <summary>
    /// One entry of the system log.
    /// </summary>
    public class SystemLogEntry
    {
        public int Id { get; set; }

        public Context Context { get; set; }

        public DateTime Date { get; set; }

        public string Severity { get; set; }

        public string Message { get; set; }
    }
}
