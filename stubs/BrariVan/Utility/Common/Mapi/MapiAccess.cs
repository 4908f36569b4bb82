// Stand-in for the client's MAPI access helpers (BrariVan.Utility.Common.Mapi): this machine has no MAPI
// installation, so every call answers FileError ("the MAPI files are missing"), which the callers already
// handle by marking the account as not usable.
using System.Collections.Generic;

namespace BrariVan.Utility.Common.Mapi
{
    public enum MapiAccessResultCode
    {
        Success,
        FileError,
        UserCannotBeVerified,
        UserPermission,
        WrongMAPIInstallationCode,
        ToolError,
        DeleteProfile,
        CreateProfile,
        InvalidMailBox,
        InvalidEmailServer,
        Logon,
        CheckEmail,
        ExchangeServerConnection,
        MapiStartupProcess,
        AdministratorPrivilegesNeeded,
        MailboxNotFoundOnServer,
        ServerNotFound,
        LoginFailed,
        ProfileNotCreatedDueToLackOfConnectivity
    }

    /// <summary>
    /// The result of a profile check or creation.
    /// </summary>
    public class ProfileAccessResult
    {
        public ProfileAccessResult(MapiAccessResultCode resultCode, string errorMessage)
        {
            ResultCode = resultCode;
            ErrorMessage = errorMessage;
        }

        public MapiAccessResultCode ResultCode { get; private set; }

        public string ErrorMessage { get; private set; }

        public string ResolvedMailboxName { get; set; }

        public string ResolvedExchangeServerName { get; set; }

        public string CreatedProfileName { get; set; }

        public int NumberOfEmailsInMailbox { get; set; }
    }

    /// <summary>
    /// The MAPI profiles of an account.
    /// </summary>
    public class ProfilesResult
    {
        public ProfilesResult(MapiAccessResultCode resultCode)
        {
            ResultCode = resultCode;
            MapiProfiles = new List<string>();
        }

        public MapiAccessResultCode ResultCode { get; private set; }

        public List<string> MapiProfiles { get; private set; }

        public string DefaultProfileName { get; set; }
    }

    /// <summary>
    /// Checks accounts and profiles through MAPI. Not available here: every answer is FileError.
    /// </summary>
    public static class MapiAccessManager
    {
        private const string NotAvailableMessage = "MAPI is not installed on this computer.";

        /// <summary>
        /// The folder of the MAPI helper tools.
        /// </summary>
        public static string CommonFilesFolderPath { get; set; }

        public static MapiAccessResultCode VerifyUser(string domainName, string userName, string password)
        {
            return MapiAccessResultCode.FileError;
        }

        public static ProfilesResult GetProfiles(string domainName, string userName, string password)
        {
            return new ProfilesResult(MapiAccessResultCode.FileError);
        }

        public static ProfileAccessResult VerifyProfile(string exchangeServerName, string mailBoxName, string domainName, string userName, string password, string profileName)
        {
            return new ProfileAccessResult(MapiAccessResultCode.FileError, NotAvailableMessage);
        }

        public static ProfileAccessResult VerifyProfileAndGrantAccess(string exchangeServerName, string mailBoxName, string domainName, string userName, string password, string profileName)
        {
            return new ProfileAccessResult(MapiAccessResultCode.FileError, NotAvailableMessage);
        }

        public static ProfileAccessResult CreateProfile(string exchangeServerName, string mailBoxName, string domainName, string userName, string password, string profileName)
        {
            return new ProfileAccessResult(MapiAccessResultCode.FileError, NotAvailableMessage);
        }

        public static ProfileAccessResult CreateProfileAndGrantAccess(string exchangeServerName, string mailBoxName, string domainName, string userName, string password, string profileName)
        {
            return new ProfileAccessResult(MapiAccessResultCode.FileError, NotAvailableMessage);
        }
    }
}
