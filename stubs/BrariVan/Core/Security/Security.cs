// Stand-in for the client's security model (BrariVan.Core.Security): securable operations that modules
// register, and the exceptions that a refused operation raises.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.Security
{
    /// <summary>
    /// What kind of access an operation grants.
    /// </summary>
    public enum SecurableOperationPermission
    {
        View,
        Add,
        Modify,
        Delete,
        Execute
    }

    /// <summary>
    /// One operation that a user may or may not be allowed to perform, named by its domain and name.
    /// </summary>
    [Serializable]
    public sealed class SecurableOperation
    {
        public SecurableOperation(string securityDomain, string name, string displayName, SecurableOperationPermission permission)
        {
            SecurityDomain = securityDomain;
            Name = name;
            DisplayName = displayName;
            Permission = permission;
        }

        public string SecurityDomain { get; private set; }

        public string Name { get; private set; }

        public string DisplayName { get; private set; }

        public SecurableOperationPermission Permission { get; private set; }

        /// <summary>
        /// "Domain.Name": the key by which rights name this operation.
        /// </summary>
        public string Key
        {
            get { return SecurityDomain + "." + Name; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as SecurableOperation;
            return other != null && other.Key == Key;
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>
    /// The operations of one component.
    /// </summary>
    public class SecurableOperationCollection : Collection<SecurableOperation>
    {
        public SecurableOperation this[string key]
        {
            get
            {
                foreach (SecurableOperation operation in this)
                {
                    if (operation.Key == key || operation.Name == key)
                    {
                        return operation;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Base of a component's set of securable operations (one static field per operation).
    /// </summary>
    public abstract class ComponentSecurableOperations
    {
        private readonly SecurableOperationCollection _operations = new SecurableOperationCollection();

        public SecurableOperationCollection Operations
        {
            get { return _operations; }
        }

        protected void AddOperation(SecurableOperation operation)
        {
            if (operation != null && !_operations.Contains(operation))
            {
                _operations.Add(operation);
            }
        }

        public static SecurableOperation CreateOperation(string securityDomain, string name, string displayName, SecurableOperationPermission permission)
        {
            return new SecurableOperation(securityDomain, name, displayName, permission);
        }

        /// <summary>
        /// An operation that lets a user add an item of base data while filling in another form.
        /// </summary>
        public static SecurableOperation CreateAddOnTheFlyOperation(string securityDomain, string name, string displayName, SecurableOperationPermission permission)
        {
            return new SecurableOperation(securityDomain, name, displayName, permission);
        }
    }

    /// <summary>
    /// The operations of the client's security component.
    /// </summary>
    public sealed class SecuritySecurableOperations : ComponentSecurableOperations
    {
        public const string SecurityDomain = "Security";

        /// <summary>
        /// Held by administrators only.
        /// </summary>
        public static readonly SecurableOperation Administrator =
            CreateOperation(SecurityDomain, "Administrator", "Administrator", SecurableOperationPermission.Execute);

        private static readonly SecuritySecurableOperations _instance = new SecuritySecurableOperations();

        private SecuritySecurableOperations()
        {
            AddOperation(Administrator);
        }

        public static SecuritySecurableOperations Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Raised when the signed-in user is not allowed to perform an operation.
    /// </summary>
    [Serializable]
    public class AuthorizationException : BaseException
    {
        public AuthorizationException()
        {
        }

        public AuthorizationException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public AuthorizationException(SecurableOperation operation)
            : base(SecurityErrorCode.NotAuthorized, operation == null ? string.Empty : operation.Key)
        {
            Operation = operation;
        }

        protected AuthorizationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public SecurableOperation Operation { get; private set; }
    }

    /// <summary>
    /// Error codes of the security model.
    /// </summary>
    public sealed class SecurityErrorCode : ErrorCode
    {
        [DefaultErrorMessage("You are not authorized to perform this operation: {0}")]
        public static readonly SecurityErrorCode NotAuthorized = new SecurityErrorCode("Security.001");

        [DefaultErrorMessage("Only an administrator may perform this operation.")]
        public static readonly SecurityErrorCode AdministratorRequired = new SecurityErrorCode("Security.002");

        private SecurityErrorCode(string code)
            : base(code)
        {
        }
    }
}
