// Stand-in for the help desk's settings (BrariVan.Business.HelpDesk): notes, email monitor, mail type, rules
// and the other help desk settings, kept in the in-memory store.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>The help desk's settings; every property hands out a settings object read from the store.</summary>
    public class HelpDeskConfigurationManager
    {
        public EmailMonitorSettingsConfiguration EmailMonitorConfiguration
        {
            get { return new EmailMonitorSettingsConfiguration(); }
        }

        public EmailMonitorMailTypeConfiguration EmailMonitorMailTypeConfiguration
        {
            get { return new EmailMonitorMailTypeConfiguration(); }
        }

        public NotesConfiguration NotesConfiguration
        {
            get { return new NotesConfiguration(); }
        }

        public RulesConfiguration RulesConfiguration
        {
            get { return new RulesConfiguration(); }
        }

        public RulesForBodyConfiguration RulesBodyConfiguration
        {
            get { return new RulesForBodyConfiguration(); }
        }

        public RulesForSendersConfiguration RulesSendersConfiguration
        {
            get { return new RulesForSendersConfiguration(); }
        }

        public RulesForSubjectsConfiguration RulesSubjectsConfiguration
        {
            get { return new RulesForSubjectsConfiguration(); }
        }

        public EcmConfiguration EcmConfiguration
        {
            get { return new EcmConfiguration(); }
        }

        public OtherConfiguration OtherConfiguration
        {
            get { return new OtherConfiguration(); }
        }
    }

    /// <summary>The email monitor's schedule and the status fields that its replies include.</summary>
    public class EmailMonitorSettingsConfiguration : StoredConfiguration
    {
        /// <summary>Comma separated names of the fields that a status reply lists.</summary>
        public string StatusFields
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }

        /// <summary>When the monitor scans next (as text).</summary>
        public string NextScan
        {
            get { return Get<string>(null); }
            set { Set(value); }
        }

        public bool FrequencyEnabled
        {
            get { return Get(false); }
            set { Set(value); }
        }

        /// <summary>Minutes between scans.</summary>
        public int TimeInterval
        {
            get { return Get(15); }
            set { Set(value); }
        }

        public bool IncludeUpdateAndStatusCheckLinks
        {
            get { return Get(false); }
            set { Set(value); }
        }
    }

    /// <summary>The kinds of mailbox the email monitor reads.</summary>
    public enum MailType
    {
        Pop,
        MapiClient,
        ExchangeClient,
        Lotus
    }

    /// <summary>One choice of mailbox kind, as the mail type list shows it.</summary>
    public class EmailMonitorMailType
    {
        public EmailMonitorMailType(MailType mailType)
        {
            MailType = mailType;
            LocalizedName = mailType.ToString();
        }

        public MailType MailType { get; private set; }

        public string LocalizedName { get; set; }

        public override string ToString()
        {
            return LocalizedName;
        }
    }

    /// <summary>Which kind of mailbox the email monitor reads.</summary>
    public class EmailMonitorMailTypeConfiguration : StoredConfiguration
    {
        private readonly List<EmailMonitorMailType> _emailTypes = new List<EmailMonitorMailType>();

        public EmailMonitorMailTypeConfiguration()
        {
            foreach (MailType mailType in Enum.GetValues(typeof(MailType)))
            {
                _emailTypes.Add(new EmailMonitorMailType(mailType));
            }
        }

        /// <summary>The kinds to choose from (one object per kind, so a selection binds to them).</summary>
        public List<EmailMonitorMailType> EmailTypes
        {
            get { return _emailTypes; }
        }

        /// <summary>The chosen kind (one of <see cref="EmailTypes"/>).</summary>
        public EmailMonitorMailType EmailMonitorMailType
        {
            get
            {
                MailType chosen = Get(MailType.Pop, "MailType");
                return _emailTypes.Find(t => t.MailType == chosen);
            }
            set
            {
                Set(value == null ? MailType.Pop : value.MailType, "MailType");
            }
        }
    }

    /// <summary>How work order notes are listed and whether journaling is on.</summary>
    public class NotesConfiguration : StoredConfiguration
    {
        public ListSortDirection NotesSort
        {
            get { return Get(ListSortDirection.Descending); }
            set { Set(value); }
        }

        public bool JournalingEnabled
        {
            get { return Get(false); }
            set { Set(value); }
        }
    }

    /// <summary>The email monitor's rules as a whole (the body, sender and subject rules have their own settings).</summary>
    public class RulesConfiguration : StoredConfiguration
    {
    }

    /// <summary>A predefined rule on the sender of a mail.</summary>
    public class RulesForSenders
    {
        public RulesForSenders(string value)
        {
            RulesSendersValue = value;
            RulesSendersLocalizedDisplayName = value;
        }

        public string RulesSendersValue { get; set; }

        public string RulesSendersLocalizedDisplayName { get; set; }
    }

    /// <summary>A predefined rule on the subject of a mail.</summary>
    public class RulesForSubjects
    {
        public RulesForSubjects(string value)
        {
            RulesSubjectsValue = value;
            RulesSubjectsLocalizedDisplayName = value;
        }

        public string RulesSubjectsValue { get; set; }

        public string RulesSubjectsLocalizedDisplayName { get; set; }
    }

    /// <summary>Rules on the body of a mail (how a thread number is recognised), as "key=value" lines.</summary>
    public class RulesForBodyConfiguration : StoredConfiguration
    {
        public StringCollection BodyRules
        {
            get { return Copy(Get<StringCollection>(null)); }
            set { Set(Copy(value)); }
        }

        /// <summary>The body rules of a fresh installation: none.</summary>
        public StringCollection RulesForBodyDefaultValues
        {
            get { return new StringCollection(); }
        }

        internal static StringCollection Copy(StringCollection source)
        {
            if (source == null)
            {
                return null;
            }
            StringCollection copy = new StringCollection();
            foreach (string item in source)
            {
                copy.Add(item);
            }
            return copy;
        }
    }

    /// <summary>Rules on the sender of a mail, as "key=value" lines, and the predefined rules to pick from.</summary>
    public class RulesForSendersConfiguration : StoredConfiguration
    {
        private readonly List<RulesForSenders> _rules = new List<RulesForSenders>();

        public StringCollection SendersRules
        {
            get { return RulesForBodyConfiguration.Copy(Get<StringCollection>(null)); }
            set { Set(RulesForBodyConfiguration.Copy(value)); }
        }

        /// <summary>The predefined sender rules (a fresh installation has none).</summary>
        public List<RulesForSenders> RulesSendersCollection
        {
            get { return _rules; }
        }
    }

    /// <summary>Rules on the subject of a mail, as "key=value" lines, and the predefined rules to pick from.</summary>
    public class RulesForSubjectsConfiguration : StoredConfiguration
    {
        private readonly List<RulesForSubjects> _rules = new List<RulesForSubjects>();

        public StringCollection SubjectRules
        {
            get { return RulesForBodyConfiguration.Copy(Get<StringCollection>(null)); }
            set { Set(RulesForBodyConfiguration.Copy(value)); }
        }

        /// <summary>The predefined subject rules (a fresh installation has none).</summary>
        public List<RulesForSubjects> RulesSubjectsCollection
        {
            get { return _rules; }
        }
    }

    /// <summary>Whether the email notification fields of work orders are in use.</summary>
    public class EcmConfiguration : StoredConfiguration
    {
        public bool IsEnabled
        {
            get { return Get(false); }
            set { Set(value); }
        }
    }

    /// <summary>Other help desk settings.</summary>
    public class OtherConfiguration : StoredConfiguration
    {
        /// <summary>How many templates the Apply Template menu lists.</summary>
        public int TemplatesVisibleInMenu
        {
            get { return Get(10); }
            set { Set(value); }
        }
    }
}
