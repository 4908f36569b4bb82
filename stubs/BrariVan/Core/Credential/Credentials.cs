// Placeholder written by helper/server; owner: helper/client
// Stand-in for the signed-in user's credentials (BrariVan.Core.Credential).
namespace BrariVan.Core.Credential
{
    public class Credentials
    {
        public string PrincipalName { get; set; }
        public string FullName { get; set; }
        public string Token { get; set; }
    }
}
