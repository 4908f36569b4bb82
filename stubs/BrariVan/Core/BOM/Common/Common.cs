// Stand-in for the product's business objects (BrariVan.Core.BOM.Common): file attachments of work orders,
// solutions and service level agreements.
using System;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>What kind of record an attachment belongs to.</summary>
    public enum BaseAttachmentType
    {
        Unknown,
        WorkOrder,
        Solution
    }

    /// <summary>A file attached to a record.</summary>
    public class BaseAttachment : BusinessObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public long Size
        {
            get { return Get<long>(); }
            set { Set(value); }
        }

        /// <summary>Where the stored file is.</summary>
        public string URI
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string CreatedBy
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public DateTime? CreationDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        public string LastModifiedBy
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public DateTime? LastModifiedDate
        {
            get { return Get<DateTime?>(); }
            set { Set(value); }
        }

        /// <summary>True for a copy of another attachment; CopyFromURI names the file to copy.</summary>
        public bool IsCopied
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public string CopyFromURI
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }

    public class BaseAttachmentCollection : BusinessObjectCollection<BaseAttachment>
    {
    }
}
