/*
 * Validates that a notes control holds at least one note. It reports a missing value only when
 * this validator's own enabled flag is on and the control says it has no notes.
 */
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Special validator for validating note memo
    /// </summary>
    public class NoteMemoRequiredFieldValidator : RequiredFieldValidator
    {
        private NotesControl _notesControl;
        /// <summary>
        /// This flag, not the base validator's Enabled, is what ValidateCore checks. It defaults to
        /// true.
        /// </summary>
        private bool _enabled = true;

        /// <summary>
        /// Gets/Sets NotesControl object
        /// </summary>
        public NotesControl NotesControl
        {
            private get { return _notesControl; }
            set { _notesControl = value; }
        }

        /// <summary>
        /// Gets/Sets the validator enablement flag
        /// </summary>
        public new bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentForm">parent form</param>
        /// <param name="notesControl">notes control</param>
        public NoteMemoRequiredFieldValidator(BrariVanForm parentForm, NotesControl notesControl)
            : base(parentForm)
        {
            NotesControl = notesControl;
            // The constructor dereferences notesControl here, so a null control fails at
            // construction rather than during validation.
            ControlToValidateContainer = notesControl.NoteMemo;
        }

        protected override ControlValidationStatus ValidateCore()
        {
            ControlValidationStatus status = ControlValidationStatus.Valid;

            if (Enabled && !_notesControl.HasNotes)
            {
                status = ControlValidationStatus.MissingValue;
            }
            
            return status;
        }
    }
}
