// Stand-in for the client's sign-in credentials (BrariVan.Core.Credential): who is signed in, handed to
// every service factory and database session.
using System;

namespace BrariVan.Core.Credential
{
    /// <summary>
    /// The credentials of the signed-in technician.
    /// </summary>
    [Serializable]
    public sealed class UserCredentials
    {
        public UserCredentials(string principalName, string token)
        {
            PrincipalName = principalName;
            Token = token;
        }

        /// <summary>
        /// The login ("DOMAIN\user") of the signed-in technician.
        /// </summary>
        public string PrincipalName { get; private set; }

        /// <summary>
        /// An opaque token that identifies this sign-in.
        /// </summary>
        public string Token { get; private set; }

        public override string ToString()
        {
            return PrincipalName;
        }
    }
}
