// Stand-in for the product's business objects (BrariVan.Core.BOM.Notification): notification recipients,
// templates and the messages built from them.
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Notification
{
    /// <summary>Who a notification or message note is for.</summary>
    public enum RecipientType
    {
        User,
        Requestor,
        Technician,
        Assignee,
        Assigner,
        Client,
        Contact,
        Other,
        ApprovalQueue,
        ActiveDecisionReviewers
    }

    /// <summary>A notification template.</summary>
    public class Template : LockableBusinessObject
    {
        public RecipientType RecipientType
        {
            get { return Get<RecipientType>(); }
            set { Set(value); }
        }

        public string Subject
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string Body
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public bool ShouldIncludeAttachments
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }
    }

    /// <summary>A list of e-mail addresses.</summary>
    public class EmailAddressCollection : List<string>
    {
        /// <summary>The addresses separated by semicolons.</summary>
        public string DelimitedAddresses()
        {
            return string.Join(";", this);
        }
    }

    /// <summary>A message built from a template for one record.</summary>
    public class Message
    {
        private readonly EmailAddressCollection _toAddresses = new EmailAddressCollection();

        public EmailAddressCollection ToAddresses
        {
            get { return _toAddresses; }
        }

        public string Subject { get; set; }

        public string Body { get; set; }
    }
}
