using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using System.Text.RegularExpressions;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class EmailRequestSubjectRegularExpressionDialog : BrariVanDialog
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the regular expression to match e-mail request subjects.
        /// </summary>
        public string SubjectRegularExpression
        {
            get
            {
                return _subjectRegularExpression;
            }

            set
            {
                // Null is stored as an empty string and surrounding whitespace is removed, so
                // validation and saving never see null or leading or trailing blanks; "  ^abc  "
                // is kept as "^abc".
                _subjectRegularExpression = value != null ? value.Trim() : "";
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EmailRequestSubjectRegularExpressionDialog class.
        /// </summary>
        public EmailRequestSubjectRegularExpressionDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region Type-Specific Event Handlers

        /// <summary>
        /// Binds the form to its data.
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();
            // The binding source points at this dialog, so the text box writes to
            // SubjectRegularExpression when the control validates, which happens before the custom
            // validator reads the property.
            emailRequestSubjectRegularExpressionDialogBindingSource.DataSource = this;
        }

        /// <summary>
        /// Performs additional binding of the form to its data.
        /// </summary>
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();
            // Registered after the base binding so the validator attaches to a text box that is
            // already bound; failures report under metadata ID 6108.
            ValidatorManager.RegisterCustomValidator(this, subjectRegularExpressionTextBox, InvalidRegularExpressionMetadataId, new CustomValidator.ValidatingEventHandler(subjectRegularExpressionValidator_Validating));
        }

        #endregion

        #region Control-Specific Event Handlers

        /// <summary>
        /// Handles the Validating event of the subjectRegularExpressionValidator object.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">Event arguments.</param>
        private void subjectRegularExpressionValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // If the user entered a regular expression, make sure it is valid.
            if (!string.IsNullOrEmpty(SubjectRegularExpression))
            {
                try
                {
                    // Compiling the pattern throws ArgumentException when the syntax is invalid;
                    // the empty input only gives IsMatch something to run against, and the match
                    // result is discarded.
                    Regex.IsMatch(string.Empty, SubjectRegularExpression);
                }
                catch (Exception)
                {
                    // Only an invalid pattern sets an error; an empty value is accepted and leaves
                    // the status untouched.
                    e.ValidationStatus = ControlValidationStatus.ErrorUnaccepted;
                }
            }
        }

        /// <summary>
        /// Handles the CancelButtonClick event of the dialogButtonBar control.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">Event arguments.</param>
        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            // Closing without saving leaves SubjectRegularExpression as last bound, and the button
            // bar's CancelResult supplies DialogResult.Cancel.
            Close();
        }

        /// <summary>
        /// Handles the AcceptButtonClick event of the dialogButtonBar control.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">Event arguments.</param>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // The button bar's AcceptResult supplies DialogResult.OK when this returns.
            SaveAndClose();
        }

        /// <summary>
        /// Handles the HelpButtonClick event of the dialogButtonBar control.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">Event arguments.</param>
        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// Metadata ID for an invalid regular expression.
        /// </summary>
        private const int InvalidRegularExpressionMetadataId = 6108;

        private string _subjectRegularExpression;
        #endregion

    }
}
