// Stand-in for the Administration add-in's user picker (BrariVan.Application.TechnicianClient.AddIn.Administration):
// the client's entity search box, searching users.
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserSearchGridLookUpEdit : EntitySearchGridLookUpEdit
    {
    }
}
