// Stand-in for the client's log (BrariVan.Utility.Common.Logging): writes to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Globalization;

namespace BrariVan.Utility.Common.Logging
{
    public static class Log
    {
        /// <summary>
        /// Whether timing entries are written.
        /// </summary>
        public static bool IsTimingLoggingEnabled { get; set; }

        public static void Error(Exception exception)
        {
            Write("ERROR", exception == null ? string.Empty : exception.ToString());
        }

        public static void Error(Exception exception, string format, params object[] args)
        {
            Write("ERROR", Format(format, args) + (exception == null ? string.Empty : Environment.NewLine + exception));
        }

        public static void WarnForce(string format, params object[] args)
        {
            Write("WARN", Format(format, args));
        }

        public static void Debug(string format, params object[] args)
        {
            Write("DEBUG", Format(format, args));
        }

        public static void Timing(Stopwatch stopwatch, string message)
        {
            if (IsTimingLoggingEnabled)
            {
                Write("TIMING", message + " (" + (stopwatch == null ? "?" : stopwatch.ElapsedSeconds()) + " secs)");
            }
        }

        private static string Format(string format, object[] args)
        {
            if (format == null)
            {
                return string.Empty;
            }
            if (args == null || args.Length == 0)
            {
                return format;
            }
            try
            {
                return string.Format(CultureInfo.InvariantCulture, format, args);
            }
            catch (FormatException)
            {
                return format;
            }
        }

        private static void Write(string level, string text)
        {
            string line = DateTime.Now.ToString("s", CultureInfo.InvariantCulture) + " " + level + " " + text;
            Trace.WriteLine(line);
        }
    }
}
