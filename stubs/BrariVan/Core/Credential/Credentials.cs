// Stand-in for the signed-in user's credentials (BrariVan.Core.Credential): who is signed in, handed to
// every service factory and database session.
namespace BrariVan.Core.Credential
{
    public class Credentials
    {
        /// <summary>
        /// The login ("DOMAIN\user") of the signed-in technician.
        /// </summary>
        public string PrincipalName { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// An opaque token that identifies this sign-in.
        /// </summary>
        public string Token { get; set; }

        public override string ToString()
        {
            return PrincipalName;
        }
    }
}
