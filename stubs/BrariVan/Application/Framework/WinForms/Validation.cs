// Stand-in for the client's validators (BrariVan.Application.Framework.WinForms): checks registered
// on a window's controls that Save runs through IsFormValid, showing their message on the window's
// error provider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>The outcome of a validator.</summary>
    public enum ControlValidationStatus
    {
        Valid,
        ValidationSuccessful,
        ValidationCompleted,
        Invalid,
        Error,
        ErrorProviderError,
        ErrorUnaccepted,
        MissingValue,
        DuplicateError,
        CustomValidationFailed
    }

    /// <summary>How far below a control <see cref="ValidatorManager.GetValidators"/> looks.</summary>
    public enum ValidationDepth
    {
        AllDescendents
    }

    public class ValidatingCancelEventArgs : CancelEventArgs
    {
        public ValidatingCancelEventArgs(Control control)
        {
            Control = control;
            ValidationStatus = ControlValidationStatus.Valid;
        }

        /// <summary>The control being validated.</summary>
        public Control Control { get; private set; }

        /// <summary>Set by the handler; anything but Valid fails the check.</summary>
        public ControlValidationStatus ValidationStatus { get; set; }
    }

    /// <summary>A check of one control of a window.</summary>
    public abstract class BaseValidator : Component
    {
        private bool _enabled = true;

        protected BaseValidator(BrariVanForm parentForm)
        {
            ParentForm = parentForm;
            ValidationStatus = ControlValidationStatus.Valid;
        }

        /// <summary>Raised after every <see cref="Validate"/>.</summary>
        public event EventHandler Validated;

        public BrariVanForm ParentForm { get; private set; }

        /// <summary>The control whose value is checked.</summary>
        public Control ControlToValidate { get; set; }

        /// <summary>The control that shows the error icon (by default the checked control).</summary>
        public Control ControlToValidateContainer { get; set; }

        public string ErrorMessage { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>The outcome of the last <see cref="Validate"/>.</summary>
        public ControlValidationStatus ValidationStatus { get; private set; }

        /// <summary>Runs the check and shows or clears its error on the window.</summary>
        /// <returns>Whether the control is valid.</returns>
        public bool Validate()
        {
            ControlValidationStatus status = _enabled ? ValidateCore() : ControlValidationStatus.Valid;
            ValidationStatus = status;
            bool valid = IsValidStatus(status);
            Control errorControl = ControlToValidateContainer ?? ControlToValidate;
            if (ParentForm != null && errorControl != null)
            {
                ParentForm.ErrorProvider.SetError(errorControl, valid ? string.Empty : (ErrorMessage ?? string.Empty));
            }
            EventHandler handler = Validated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            return valid;
        }

        /// <summary>The check itself.</summary>
        protected abstract ControlValidationStatus ValidateCore();

        internal static bool IsValidStatus(ControlValidationStatus status)
        {
            return status == ControlValidationStatus.Valid
                || status == ControlValidationStatus.ValidationSuccessful
                || status == ControlValidationStatus.ValidationCompleted;
        }

        /// <summary>The text of the checked control (the editor's, for a labeled control).</summary>
        protected string GetControlText()
        {
            Control control = ControlToValidate;
            return control == null ? null : control.Text;
        }
    }

    /// <summary>A check that a value was entered.</summary>
    public class RequiredFieldValidator : BaseValidator
    {
        public RequiredFieldValidator(BrariVanForm parentForm)
            : base(parentForm)
        {
        }

        protected override ControlValidationStatus ValidateCore()
        {
            return string.IsNullOrWhiteSpace(GetControlText())
                ? ControlValidationStatus.MissingValue
                : ControlValidationStatus.Valid;
        }
    }

    /// <summary>A check that a field holds e-mail addresses (separated by ; or ,), or nothing.</summary>
    public class EmailFieldValidator : BaseValidator
    {
        private static readonly Regex AddressPattern =
            new Regex(@"^[^@\s;,]+@[^@\s;,]+\.[^@\s;,]+$", RegexOptions.CultureInvariant);

        public EmailFieldValidator(BrariVanForm parentForm)
            : base(parentForm)
        {
            ErrorMessage = "Enter valid e-mail addresses.";
        }

        protected override ControlValidationStatus ValidateCore()
        {
            string text = GetControlText();
            if (string.IsNullOrWhiteSpace(text))
            {
                return ControlValidationStatus.Valid;
            }
            foreach (string part in text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string address = part.Trim();
                int open = address.LastIndexOf('<');
                if (open >= 0 && address.EndsWith(">", StringComparison.Ordinal))
                {
                    address = address.Substring(open + 1, address.Length - open - 2).Trim();
                }
                if (address.Length > 0 && !AddressPattern.IsMatch(address))
                {
                    return ControlValidationStatus.Invalid;
                }
            }
            return ControlValidationStatus.Valid;
        }
    }

    /// <summary>A check that the window's code makes in a handler.</summary>
    public class CustomValidator : BaseValidator
    {
        public delegate void ValidatingEventHandler(object sender, ValidatingCancelEventArgs e);

        public CustomValidator(BrariVanForm parentForm)
            : base(parentForm)
        {
        }

        /// <summary>Raised to make the check; the handler sets the status.</summary>
        public event ValidatingEventHandler Validating;

        protected override ControlValidationStatus ValidateCore()
        {
            ValidatingCancelEventArgs args = new ValidatingCancelEventArgs(ControlToValidate);
            ValidatingEventHandler handler = Validating;
            if (handler != null)
            {
                handler(this, args);
            }
            if (args.Cancel && IsValidStatus(args.ValidationStatus))
            {
                return ControlValidationStatus.Invalid;
            }
            return args.ValidationStatus;
        }
    }

    public class ValidatorList : List<BaseValidator>
    {
    }

    /// <summary>Registers validators on a window's controls.</summary>
    public static class ValidatorManager
    {
        /// <summary>Adds a validator for a control; Save checks it, and leaving the control does too.</summary>
        public static void Register(BaseValidator validator, Control controlToValidate)
        {
            if (validator == null || validator.ParentForm == null)
            {
                return;
            }
            validator.ControlToValidate = controlToValidate;
            validator.ParentForm.Validators.Add(validator);
            if (controlToValidate != null)
            {
                controlToValidate.Validated += delegate { validator.Validate(); };
            }
        }

        /// <summary>Adds a check made by the given handler, whose error text is the label of the metadata id.</summary>
        public static CustomValidator RegisterCustomValidator(BrariVanForm parentForm, Control controlToValidate,
            int errorMessageMetadataId, CustomValidator.ValidatingEventHandler validatingHandler)
        {
            CustomValidator validator = new CustomValidator(parentForm);
            if (parentForm != null)
            {
                validator.ErrorMessage = parentForm.Localizer.GetLocalizedString(errorMessageMetadataId,
                    BrariVan.Core.Localization.LocalizerDataType.Label);
            }
            if (validatingHandler != null)
            {
                validator.Validating += validatingHandler;
            }
            Register(validator, controlToValidate);
            return validator;
        }

        /// <summary>The validators of a window on a control (and, if asked, on the controls below it).</summary>
        public static ValidatorList GetValidators(BrariVanForm parentForm, Control control, ValidationDepth depth)
        {
            ValidatorList list = new ValidatorList();
            if (parentForm == null)
            {
                return list;
            }
            foreach (BaseValidator validator in parentForm.Validators)
            {
                Control target = validator.ControlToValidateContainer ?? validator.ControlToValidate;
                if (target == null)
                {
                    continue;
                }
                if (target == control || (depth == ValidationDepth.AllDescendents && control != null && control.Contains(target)))
                {
                    list.Add(validator);
                }
            }
            return list;
        }
    }
}

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A rule of the client's metadata for a field.</summary>
    public abstract class Validation
    {
    }

    /// <summary>The rule that a field must be filled (on screen, or by the server).</summary>
    public class RequiredValidation : Validation
    {
        public bool? IsScreenRequired { get; set; }

        public bool? IsServerRequired { get; set; }
    }

    /// <summary>The kind of value that a validated field holds.</summary>
    public enum ValidationDataType
    {
        String,
        Number,
        Date
    }
}
