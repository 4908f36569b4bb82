// Stand-in for the client's spell checking hooks of windows and panels (BrariVan.Application.Framework.WinForms).
using Keyoti.RapidSpell;

namespace BrariVan.Application.Framework.WinForms
{
    public partial class BrariVanForm
    {
        /// <summary>The text boxes that the spell checker checks as the user types.</summary>
        protected virtual IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get { return new IAYTTextBox[0]; }
        }
    }

    public partial class BrariVanPanel
    {
        /// <summary>The text boxes that the spell checker checks as the user types.</summary>
        public virtual IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get { return new IAYTTextBox[0]; }
        }
    }
}
