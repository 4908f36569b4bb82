// Stand-in for the client framework's error codes and base exception (BrariVan.Framework.ErrorHandling).
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// Gives the default message of the error code held by the static field it decorates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DefaultErrorMessageAttribute : Attribute
    {
        public DefaultErrorMessageAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// An error code: a string such as "Module.HelpDesk.001" that names one kind of error. Subclasses hold
    /// their codes as static fields decorated with <see cref="DefaultErrorMessageAttribute"/>.
    /// </summary>
    [Serializable]
    public class ErrorCode
    {
        [DefaultErrorMessage("A required parameter was null: {0}")]
        public static readonly ErrorCode NullObjectParameter = new ErrorCode("Framework.001");

        [DefaultErrorMessage("Expected an argument of type {0} but got {1}")]
        public static readonly ErrorCode InvalidArgumentType = new ErrorCode("Framework.002");

        [DefaultErrorMessage("Invalid configuration value: {0}")]
        public static readonly ErrorCode InvalidConfigurationValue = new ErrorCode("Framework.003");

        private string _message;

        protected ErrorCode(string code)
        {
            Code = code;
        }

        public string Code { get; private set; }

        /// <summary>
        /// The message format of this code: the DefaultErrorMessage of the static field that holds it, or the code itself.
        /// </summary>
        public string DefaultMessage
        {
            get
            {
                if (_message == null)
                {
                    _message = FindDefaultMessage() ?? Code;
                }
                return _message;
            }
        }

        /// <summary>
        /// The message with the given parameters put into its placeholders.
        /// </summary>
        public string FormatMessage(params object[] parameters)
        {
            string format = DefaultMessage;
            if (parameters == null || parameters.Length == 0)
            {
                return format;
            }
            try
            {
                return string.Format(format, parameters);
            }
            catch (FormatException)
            {
                return format + " (" + string.Join(", ", Array.ConvertAll(parameters, p => Convert.ToString(p))) + ")";
            }
        }

        private string FindDefaultMessage()
        {
            for (Type type = GetType(); type != null && typeof(ErrorCode).IsAssignableFrom(type); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    if (typeof(ErrorCode).IsAssignableFrom(field.FieldType) && ReferenceEquals(field.GetValue(null), this))
                    {
                        var attribute = (DefaultErrorMessageAttribute)Attribute.GetCustomAttribute(field, typeof(DefaultErrorMessageAttribute));
                        if (attribute != null)
                        {
                            return attribute.Message;
                        }
                    }
                }
            }
            return null;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ErrorCode;
            return other != null && other.Code == Code;
        }

        public override int GetHashCode()
        {
            return Code == null ? 0 : Code.GetHashCode();
        }

        public static bool operator ==(ErrorCode left, ErrorCode right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(ErrorCode left, ErrorCode right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return Code;
        }
    }

    /// <summary>
    /// Base of the product's exceptions: carries an <see cref="ErrorCode"/> and the parameters of its message.
    /// </summary>
    [Serializable]
    public class BaseException : Exception
    {
        public BaseException()
        {
        }

        public BaseException(ErrorCode code, params object[] parameters)
            : base(code == null ? null : code.FormatMessage(parameters))
        {
            ErrorCode = code;
            Parameters = parameters ?? new object[0];
        }

        public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(code == null ? null : code.FormatMessage(parameters), wrappedException)
        {
            ErrorCode = code;
            Parameters = parameters ?? new object[0];
        }

        public BaseException(Exception wrappedException)
            : base(wrappedException == null ? null : wrappedException.Message, wrappedException)
        {
            Parameters = new object[0];
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ErrorCode ErrorCode { get; private set; }

        public object[] Parameters { get; private set; }

        /// <summary>
        /// The message parameter at the given index, or the type's default when there is none.
        /// </summary>
        public T GetParameter<T>(int index)
        {
            if (Parameters == null || index < 0 || index >= Parameters.Length || !(Parameters[index] is T))
            {
                return default(T);
            }
            return (T)Parameters[index];
        }
    }
}
