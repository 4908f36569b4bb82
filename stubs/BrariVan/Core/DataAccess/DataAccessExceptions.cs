// Stand-in for the product's data access errors (BrariVan.Core.DataAccess): what the store refuses and why.
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.DataAccess
{
    [Serializable]
    public sealed class DataAccessErrorCode : ErrorCode
    {
        /// <summary>Parameters: the record's kind, its id, and the user who holds its lock.</summary>
        [DefaultErrorMessage("The {0} {1} is locked by {2}.")]
        public static readonly DataAccessErrorCode EntityLockError = new DataAccessErrorCode("DataAccess.001");

        private DataAccessErrorCode(string code)
            : base(code)
        {
        }
    }

    /// <summary>Raised when the store refuses an operation on a record (for example deleting one that someone else holds).</summary>
    [Serializable]
    public class ProviderException : Exception
    {
        public ProviderException(string message)
            : base(message)
        {
        }

        protected ProviderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>Raised when a record looked up by a unique value does not exist.</summary>
    [Serializable]
    public class ObjectNotFoundException : Exception
    {
        public ObjectNotFoundException(string message)
            : base(message)
        {
        }

        protected ObjectNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>Raised when a lookup by a value that should be unique finds more than one record.</summary>
    [Serializable]
    public class MultipleObjectsFoundException : Exception
    {
        public MultipleObjectsFoundException(string message)
            : base(message)
        {
        }

        protected MultipleObjectsFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>Raised when the user may not change a record that a save would write.</summary>
    [Serializable]
    public class UpdateSecurityException : Exception
    {
        public UpdateSecurityException(string message)
            : base(message)
        {
        }

        protected UpdateSecurityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
