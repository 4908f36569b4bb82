/*
 * Exception types raised with help desk error codes. HelpDeskModuleException derives from
 * HelpDeskAddInException, which derives from BaseException. Both offer the same five constructors,
 * each of which only forwards its arguments, so catching the add-in type also catches module
 * exceptions.
 */
using System;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [Serializable]
    public class HelpDeskAddInException : BaseException
    {
        public HelpDeskAddInException()
            : base()
        {
        }
        /// <summary>
        /// Takes an ErrorCode, such as a HelpDeskModuleErrorCode field, plus the values for any
        /// slots in its message, in slot order.
        /// </summary>
        public HelpDeskAddInException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }
        public HelpDeskAddInException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }
        public HelpDeskAddInException(Exception wrappedException)
            : base(wrappedException)
        {
        }
        /// <summary>
        /// Needed with [Serializable] so the runtime can rebuild the exception from
        /// SerializationInfo when it is deserialized; it forwards to the matching base constructor.
        /// </summary>
        protected HelpDeskAddInException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
    [Serializable]
    public class HelpDeskModuleException : HelpDeskAddInException
    {
        public HelpDeskModuleException() : base() { }
        public HelpDeskModuleException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }
        public HelpDeskModuleException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }
        public HelpDeskModuleException(Exception wrappedException)
            : base(wrappedException)
        {
        }
        protected HelpDeskModuleException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
