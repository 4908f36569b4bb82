// Stand-in for the administration's settings (BrariVan.Business.Administration): the POP3, Lotus and SMTP mail
// servers, which technicians lists show, self service and operating hours, kept in the in-memory store.
using System;
using System.Collections.Generic;
using BrariVan.Core.Credential;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    /// <summary>The administration's settings; every property hands out a settings object read from the store.</summary>
    public class AdministrationConfigurationManager
    {
        public Pop3EmailConfiguration Pop3EmailConfiguration
        {
            get { return new Pop3EmailConfiguration(); }
        }

        public LotusEmailConfiguration LotusEmailConfiguration
        {
            get { return new LotusEmailConfiguration(); }
        }

        public SmtpConfiguration SmtpConfiguration
        {
            get { return new SmtpConfiguration(); }
        }

        public ShowTechniciansConfiguration ShowTechniciansConfiguration
        {
            get { return new ShowTechniciansConfiguration(); }
        }

        public SelfServiceConfiguration SelfServiceConfiguration
        {
            get { return new SelfServiceConfiguration(); }
        }

        /// <summary>The operating hours that apply to the user.</summary>
        public OperatingScheduleConfiguration GetOperatingScheduleConfiguration(Credentials credentials)
        {
            return new OperatingScheduleConfiguration();
        }
    }

    /// <summary>A choice of how long the mail server may take to answer.</summary>
    public class EmailServerTimeout
    {
        public EmailServerTimeout(int serverTimeoutId, int serverTimeoutMetadataId)
        {
            ServerTimeoutId = serverTimeoutId;
            ServerTimeoutMetadataId = serverTimeoutMetadataId;
            ServerTimeoutLocalizedDisplayName = serverTimeoutId.ToString();
        }

        /// <summary>Seconds.</summary>
        public int ServerTimeoutId { get; private set; }

        public int ServerTimeoutMetadataId { get; private set; }

        public string ServerTimeoutLocalizedDisplayName { get; set; }

        public override string ToString()
        {
            return ServerTimeoutLocalizedDisplayName;
        }
    }

    public class EmailServerTimeoutCollection : List<EmailServerTimeout>
    {
    }

    /// <summary>The POP3 mailbox that the email monitor reads.</summary>
    public class Pop3EmailConfiguration : StoredConfiguration
    {
        private static readonly int[] TimeoutSeconds = { 30, 60, 120, 300 };

        private readonly EmailServerTimeoutCollection _timeouts = new EmailServerTimeoutCollection();

        public Pop3EmailConfiguration()
        {
            foreach (int seconds in TimeoutSeconds)
            {
                // Metadata ids are not known to the stand-in: 0 lets the localizer name the id.
                _timeouts.Add(new EmailServerTimeout(seconds, 0));
            }
        }

        public int DefaultPop3Port
        {
            get { return 110; }
        }

        public int DefaultSSLPop3Port
        {
            get { return 995; }
        }

        public string PopServer
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }

        public string AccountName
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }

        public string AccountPassword
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }

        public int Pop3Port
        {
            get { return Get(DefaultPop3Port); }
            set { Set(value); }
        }

        public bool Pop3UseSSL
        {
            get { return Get(false); }
            set { Set(value); }
        }

        /// <summary>The chosen timeout's id (seconds).</summary>
        public int ServerTimeoutValue
        {
            get { return Get(TimeoutSeconds[0]); }
            set { Set(value); }
        }

        /// <summary>The chosen timeout (one of <see cref="TimeoutValuesCollection"/>).</summary>
        public EmailServerTimeout EmailServerTimeout
        {
            get
            {
                int chosen = ServerTimeoutValue;
                return _timeouts.Find(t => t.ServerTimeoutId == chosen);
            }
            set
            {
                if (value != null)
                {
                    ServerTimeoutValue = value.ServerTimeoutId;
                }
            }
        }

        public EmailServerTimeoutCollection TimeoutValuesCollection
        {
            get { return _timeouts; }
        }
    }

    /// <summary>The Lotus mailbox that the email monitor reads.</summary>
    public class LotusEmailConfiguration : StoredConfiguration
    {
        public string LotusServer
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }

        public string LotusUserName
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }

        public string LotusPassword
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }
    }

    /// <summary>The mail server that outgoing mail goes through (none in a fresh installation).</summary>
    public class SmtpConfiguration : StoredConfiguration
    {
        public string HostName
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }
    }

    /// <summary>Whether the self service web site is installed (not in a fresh installation).</summary>
    public class SelfServiceConfiguration : StoredConfiguration
    {
        public bool IsWebInstalled
        {
            get { return Get(false); }
            set { Set(value); }
        }
    }

    /// <summary>Which technicians the technician lists of each area show.</summary>
    public class ShowTechniciansConfiguration : StoredConfiguration
    {
        public enum TechniciansArea
        {
            All,
            Assignments,
            CallCenter,
            Technicians,
            WorkOrders
        }

        public enum TechniciansAreaCoverage
        {
            Authorized,
            All
        }

        /// <summary>Whether the area shows the technicians of the given coverage (a fresh installation shows the authorized ones).</summary>
        public bool CheckArea(TechniciansArea area, TechniciansAreaCoverage coverage)
        {
            return Get(TechniciansAreaCoverage.Authorized, "Coverage" + area) == coverage;
        }
    }

    /// <summary>The hours of the working day.</summary>
    public class OperatingScheduleConfiguration : StoredConfiguration
    {
        /// <summary>The whole day unless set otherwise.</summary>
        public Range<TimeSpan> OperatingHours
        {
            get
            {
                return new Range<TimeSpan>(Get(TimeSpan.Zero, "OperatingHoursStart"), Get(TimeSpan.FromDays(1).Add(TimeSpan.FromMinutes(-1)), "OperatingHoursEnd"));
            }
            set
            {
                Set(value.Start, "OperatingHoursStart");
                Set(value.End, "OperatingHoursEnd");
            }
        }
    }
}
