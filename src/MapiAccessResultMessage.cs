/*
 * Turns a MAPI access result code into either a localized message for the user or a thrown
 * HelpDeskException. Three codes (user permission, invalid mailbox and invalid mail server) return
 * text from the add-in's localizer. The other listed codes throw, and any code that is not listed
 * returns an empty string. Several of the throwing cases pass the first of the caller's extra
 * arguments into the exception as detail.
 */
using BrariVan.Utility.Common.Mapi;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// MapiAccessResultMessage
    /// This class holds the localized message for each IMapiAccessResult
    /// </summary>
    public static class MapiAccessResultMessage
    {
        /// <summary>
        /// Metadata ids passed to the localizer to look up message text for the codes that return
        /// rather than throw.
        /// </summary>
        private const int UserAccessErrorMetadataId = 6739;
        private const int InvalidMailBoxMetadataId = 6742;
        private const int InvalidMailServerMetadataId = 6743;
        private const int MessageBoxTitleMetadataId = 6752;
        private const string Success = "";

        /// <summary>
        /// Gets the error messages or exception.
        /// </summary>
        /// <param name="resultCode">The result code.</param>
        /// <param name="args">The args.</param>
        /// <returns>The localized message, or an empty string on success.</returns>
        public static string GetErrorMessageOrException(MapiAccessResultCode resultCode, params object[] args)
        {
            // Callers must handle both outcomes: a non-empty string to display, or an exception
            // for the remaining mapped codes.
            switch (resultCode)
            {
                case MapiAccessResultCode.UserPermission:
                    return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(UserAccessErrorMetadataId);
                case MapiAccessResultCode.WrongMAPIInstallationCode:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.MapiAccessInstallationError);
                case MapiAccessResultCode.ToolError:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.UserPermissionsToolError, GetFirstArgument(args));
                case MapiAccessResultCode.DeleteProfile:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.DeleteMAPIProfile, GetFirstArgument(args));
                case MapiAccessResultCode.CreateProfile:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.CreateMAPIProfile, GetFirstArgument(args));
                case MapiAccessResultCode.InvalidMailBox:
                    return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(InvalidMailBoxMetadataId);
                case MapiAccessResultCode.InvalidEmailServer:
                    return HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(InvalidMailServerMetadataId);
                case MapiAccessResultCode.Logon:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.EmailAccessError);
                case MapiAccessResultCode.CheckEmail:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.CheckEmailError, GetFirstArgument(args));
                case MapiAccessResultCode.ExchangeServerConnection:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.ExchangeServerConnectionError, GetFirstArgument(args));
                case MapiAccessResultCode.MapiStartupProcess:
                    throw new HelpDeskException(HelpDeskModuleErrorCode.MapiStartupProcessError);

                // Any code not listed above lands here, so an empty result means there is no
                // message to show.
                default:
                    return Success;
            }
        }

        /// <summary>
        /// Returns string.Empty when no extra arguments were passed, and null when the first
        /// argument is not a string; for example, args of {42} gives null because the as cast
        /// fails.
        /// </summary>
        private static string GetFirstArgument(object[] args)
        {
            string firstArgument = string.Empty;

            if (args.Length > 0)
            {
                firstArgument = args[0] as string;
            }
            return firstArgument;
        }
    }
}
