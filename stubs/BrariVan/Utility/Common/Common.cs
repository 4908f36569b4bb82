// Stand-in for the client's common helpers (BrariVan.Utility.Common): text and value checks, a stopwatch
// for timing logs, and short time conversions.
using System;
using System.Globalization;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Checks on values; also usable as extension methods.
    /// </summary>
    public static class ValueUtility
    {
        public static bool IsEmptyOrNullString(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotEmptyOrNullString(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }

    /// <summary>
    /// Text helpers.
    /// </summary>
    public static class StringUtility
    {
        /// <summary>
        /// Makes every line break "\r\n".
        /// </summary>
        public static string NormalizeLineBreaks(string text)
        {
            if (text == null)
            {
                return null;
            }
            return text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
        }

        /// <summary>
        /// "DOMAIN\user", or the user alone when there is no domain.
        /// </summary>
        public static string CombineDomainUserName(string domain, string userName)
        {
            if (string.IsNullOrEmpty(domain))
            {
                return userName ?? string.Empty;
            }
            return domain + "\\" + (userName ?? string.Empty);
        }
    }

    /// <summary>
    /// Conversions between times of day and their short text.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>
        /// A DateTime as its short time text; any other value is returned as it is.
        /// </summary>
        public static object ToShortTimeString(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("t", CultureInfo.CurrentCulture);
            }
            return value;
        }

        /// <summary>
        /// A short time text as a DateTime (today at that time); any other value is returned as it is.
        /// </summary>
        public static object FromShortTimeString(object value)
        {
            var text = value as string;
            DateTime result;
            if (text != null && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out result))
            {
                return DateTime.Today.Add(result.TimeOfDay);
            }
            return value;
        }
    }

    /// <summary>
    /// Measures an elapsed time for timing logs.
    /// </summary>
    public class Stopwatch
    {
        private readonly System.Diagnostics.Stopwatch _watch = new System.Diagnostics.Stopwatch();

        public Stopwatch()
        {
            _watch.Start();
        }

        /// <summary>
        /// A new stopwatch, already running.
        /// </summary>
        public static Stopwatch Instance
        {
            get { return new Stopwatch(); }
        }

        public TimeSpan Elapsed
        {
            get { return _watch.Elapsed; }
        }

        public Stopwatch Stop()
        {
            _watch.Stop();
            return this;
        }

        public string ElapsedSeconds()
        {
            return _watch.Elapsed.TotalSeconds.ToString("0.000", CultureInfo.InvariantCulture);
        }
    }
}
