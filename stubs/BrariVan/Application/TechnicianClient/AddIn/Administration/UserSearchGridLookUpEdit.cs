// Stand-in for the Administration add-in's user picker (BrariVan.Application.TechnicianClient.AddIn.Administration):
// the client's entity search box, searching users.
using System.ComponentModel;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserSearchGridLookUpEdit : EntitySearchGridLookUpEdit
    {
        public UserSearchGridLookUpEdit()
        {
            IsAddOnTheFlyButtonEnabled = true;
            HelpContextId = -1;
        }

        /// <summary>
        /// Whether the user may add a user from the box (when also authorized).
        /// </summary>
        [DefaultValue(true)]
        public bool IsAddOnTheFlyButtonEnabled { get; set; }

        /// <summary>
        /// The help shown for the box's search dialog.
        /// </summary>
        [DefaultValue(-1)]
        public int HelpContextId { get; set; }

        /// <summary>
        /// True when no user is chosen.
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get { return SelectedItem == null; }
        }
    }
}
