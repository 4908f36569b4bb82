/*
 * Dialog that collects a free-text response. The accept button is enabled, and the form is marked
 * dirty, only while the response memo holds text. Save checks form validation and does not persist
 * anything itself; the caller reads ResponseText after the dialog closes. The memo's text box is
 * the only control offered for as-you-type and full spell checking.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region Using
    using System;
    using System.Windows.Forms;
    using Keyoti.RapidSpell;
    using BrariVan.Application.Framework.WinForms;
    #endregion

    /// <summary>
    /// Summary description for RespondToInformationRequestDialog.
    /// </summary>
    public partial class RespondToInformationRequestDialog : BrariVanDialog
    {
        #region Constructors
        public RespondToInformationRequestDialog()
        {
            InitializeComponent();

            this.SaveChangesDialogCaptionMetadataID = 7233;
            this.SaveChangesDialogMessageMetadataID = 7234;

            // Run once before the TextChanged hook so the dialog opens with an empty memo, the
            // accept button disabled and IsDirty false.
            EnableControls();
            this.responseAYTMemo.TextBox.TextChanged += new EventHandler(responseAYTMemo_TextChanged);
        }
        #endregion

        #region Private Instance Methods

        void EnableControls()
        {
            // Whitespace counts as text, so a memo of only spaces enables accept. Clearing the
            // memo also clears IsDirty, so closing an emptied dialog does not prompt.
            bool enable = !string.IsNullOrEmpty(this.responseAYTMemo.Text);
            this.dialogButtonBar.AcceptButton.Enabled = enable;
            this.IsDirty = enable;
        }
        #endregion

        public string ResponseText
        {
            get 
            {
                return responseAYTMemo.Text;
            }
        }

        /// <summary>
        /// The flag is ignored; the prompt depends only on whether the memo currently has text.
        /// </summary>
        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return this.IsDirty;
        }

        #region Override Methods
        protected override IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get
            {
                return new IAYTTextBox[] { responseAYTMemo.TextBox };
            }
        }

        protected override TextBoxBase[] ControlsToSpellCheck
        {
            get
            {
                return new TextBoxBase[] { responseAYTMemo.TextBox };
            }
        }


        /// <summary>
        /// On success only IsDirty is reset, so no save prompt follows. The response itself stays
        /// in the memo for ResponseText.
        /// </summary>
        public override bool Save()
        {
            if (!IsFormValid())
            {
                ShowValidationErrorDialog();
                return false;
            }

            this.IsDirty = false;
            return true;
        }
        #endregion

        #region UI Event Handlers
        private void OnHelpButton(object sender, EventArgs e)
        {
            Help();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        void responseAYTMemo_TextChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
