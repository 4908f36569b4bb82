// Stand-in for the server's service management settings (BrariVan.Core.ServiceManagement): the request
// monitor's mail account and the schedules of the monitor services, kept in the in-memory store.
using System;
using BrariVan.Business;

namespace BrariVan.Core.ServiceManagement
{
    /// <summary>
    /// The names of the server's monitor services.
    /// </summary>
    public static class ServicesNames
    {
        public const string WorkOrderMonitor = "WorkOrderMonitor";
        public const string WorkOrderScheduleMonitor = "WorkOrderScheduleMonitor";
        public const string RequestForChangeMonitor = "RequestForChangeMonitor";
    }

    /// <summary>
    /// The service management settings.
    /// </summary>
    public static class ServiceManagement
    {
        private static readonly ServiceManagementConfigurationManager _configurationManager = new ServiceManagementConfigurationManager();

        public static ServiceManagementConfigurationManager ConfigurationManager
        {
            get { return _configurationManager; }
        }
    }

    /// <summary>
    /// Hands out settings objects; each starts from the values last saved.
    /// </summary>
    public sealed class ServiceManagementConfigurationManager
    {
        internal ServiceManagementConfigurationManager()
        {
        }

        public PlugInRequestMonitorConfiguration PlugInRequestMonitorConfiguration
        {
            get { return new PlugInRequestMonitorConfiguration(); }
        }
    }

    /// <summary>
    /// The mail account that the request monitor reads through MAPI or Exchange.
    /// </summary>
    public class PlugInRequestMonitorConfiguration : StoredConfiguration
    {
        public string MonitorDomainName
        {
            get { return Get(string.Empty); }
            set { Set(value); }
        }

        public string MonitorUserName
        {
            get { return Get(string.Empty); }
            set { Set(value); }
        }

        public string MonitorPassword
        {
            get { return Get(string.Empty); }
            set { Set(value); }
        }

        /// <summary>
        /// "DOMAIN\user": setting it sets MonitorDomainName and MonitorUserName.
        /// </summary>
        public string MonitorDomainUser
        {
            get { return Get(string.Empty); }
            set
            {
                Set(value ?? string.Empty);
                string text = value ?? string.Empty;
                int separator = text.IndexOf('\\');
                if (separator >= 0)
                {
                    MonitorDomainName = text.Substring(0, separator);
                    MonitorUserName = text.Substring(separator + 1);
                }
                else
                {
                    MonitorDomainName = string.Empty;
                    MonitorUserName = text;
                }
            }
        }

        public string ProfileName
        {
            get { return Get(string.Empty); }
            set { Set(value); }
        }

        /// <summary>
        /// The name of the profile that the monitor creates for itself.
        /// </summary>
        public string AutoCreatedMapiProfileName
        {
            get { return Get("RequestMonitor"); }
            set { Set(value); }
        }

        public string ExchangeServerName
        {
            get { return Get(string.Empty); }
            set { Set(value); }
        }

        public string MailBoxName
        {
            get { return Get(string.Empty); }
            set { Set(value); }
        }

        /// <summary>
        /// Sets MonitorDomainUser from MonitorDomainName and MonitorUserName.
        /// </summary>
        public void InitializeDomainUserName()
        {
            string domain = MonitorDomainName;
            string user = MonitorUserName;
            string combined = string.IsNullOrEmpty(domain) ? user : domain + "\\" + user;
            if (combined != MonitorDomainUser)
            {
                Set(combined ?? string.Empty, "MonitorDomainUser");
            }
        }
    }

    /// <summary>
    /// How often a monitor service runs.
    /// </summary>
    public enum MonitorScheduleType
    {
        DoNotCheck,
        Interval,
        Daily
    }

    /// <summary>
    /// The schedule of one monitor service. A fresh installation leaves it unset (IsEnabled null).
    /// </summary>
    public class MonitorScheduleConfiguration
    {
        private readonly MonitorSchedule _saved;

        public MonitorScheduleConfiguration(string serviceName)
        {
            ServiceName = serviceName;
            _saved = MonitorSchedule.Load(serviceName);
            ScheduleType = _saved.ScheduleType;
            IntervalMinutes = _saved.IntervalMinutes;
            DailyTime = _saved.DailyTime;
            IsEnabled = _saved.IsEnabled;
        }

        public string ServiceName { get; private set; }

        /// <summary>
        /// Whether the monitor runs; null while it was never configured.
        /// </summary>
        public bool? IsEnabled { get; set; }

        public MonitorScheduleType ScheduleType { get; set; }

        public int IntervalMinutes { get; set; }

        public TimeSpan DailyTime { get; set; }

        public void SaveChanges()
        {
            _saved.ScheduleType = ScheduleType;
            _saved.IntervalMinutes = IntervalMinutes;
            _saved.DailyTime = DailyTime;
            _saved.IsEnabled = IsEnabled;
            _saved.SaveChanges();
        }

        /// <summary>
        /// The stored schedule of a monitor (one settings section per monitor).
        /// </summary>
        private sealed class MonitorSchedule
        {
            private readonly MonitorScheduleSettings _settings;
            private readonly string _name;

            private MonitorSchedule(string name)
            {
                _name = name;
                _settings = new MonitorScheduleSettings();
            }

            public static MonitorSchedule Load(string name)
            {
                return new MonitorSchedule(name);
            }

            public bool? IsEnabled
            {
                get { return _settings.GetValue<bool?>(_name + ".IsEnabled", null); }
                set { _settings.SetValue(_name + ".IsEnabled", value); }
            }

            public MonitorScheduleType ScheduleType
            {
                get { return _settings.GetValue(_name + ".ScheduleType", MonitorScheduleType.DoNotCheck); }
                set { _settings.SetValue(_name + ".ScheduleType", value); }
            }

            public int IntervalMinutes
            {
                get { return _settings.GetValue(_name + ".IntervalMinutes", 15); }
                set { _settings.SetValue(_name + ".IntervalMinutes", value); }
            }

            public TimeSpan DailyTime
            {
                get { return _settings.GetValue(_name + ".DailyTime", TimeSpan.Zero); }
                set { _settings.SetValue(_name + ".DailyTime", value); }
            }

            public void SaveChanges()
            {
                _settings.SaveChanges();
            }
        }

        /// <summary>
        /// The monitors' schedules in the store.
        /// </summary>
        private sealed class MonitorScheduleSettings : StoredConfiguration
        {
            public T GetValue<T>(string name, T defaultValue)
            {
                return Get(defaultValue, name);
            }

            public void SetValue<T>(string name, T value)
            {
                Set(value, name);
            }
        }
    }
}
