// Stand-in for the help desk service's error codes and the exception of a refused status change
// (BrariVan.Business.HelpDesk).
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.HelpDesk
{
    [Serializable]
    public sealed class HelpDeskErrorCode : ErrorCode
    {
        [DefaultErrorMessage("The incident {0} could not be locked.")]
        public static readonly HelpDeskErrorCode IncidentCouldNotBeLockedError = new HelpDeskErrorCode("Business.HelpDesk.001");

        [DefaultErrorMessage("The assignment {0} could not be locked.")]
        public static readonly HelpDeskErrorCode AssignmentCouldNotBeLockedError = new HelpDeskErrorCode("Business.HelpDesk.002");

        [DefaultErrorMessage("The assignment {0} cannot be reopened while its parent incident {1} is closed.")]
        public static readonly HelpDeskErrorCode AssignmentCouldNotBeReopenedError = new HelpDeskErrorCode("Business.HelpDesk.003");

        [DefaultErrorMessage("The closed status given for {0} is not a stored status.")]
        public static readonly HelpDeskErrorCode InvalidClosedWorkOrderStatusError = new HelpDeskErrorCode("Business.HelpDesk.004");

        [DefaultErrorMessage("The open status given for {0} is not a stored status.")]
        public static readonly HelpDeskErrorCode InvalidOpenWorkOrderStatusError = new HelpDeskErrorCode("Business.HelpDesk.005");

        private HelpDeskErrorCode(string code)
            : base(code)
        {
        }
    }

    /// <summary>Raised when the service refuses to change a work order's status (its code says why).</summary>
    [Serializable]
    public class WorkOrderStatusChangeException : BaseException
    {
        public WorkOrderStatusChangeException(HelpDeskErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        protected WorkOrderStatusChangeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>Raised by the help desk (service or add-in) with an error code and its parameters.</summary>
    [Serializable]
    public class HelpDeskException : BaseException
    {
        public HelpDeskException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        protected HelpDeskException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
