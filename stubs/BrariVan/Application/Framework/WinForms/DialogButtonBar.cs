// Stand-in for the client's dialog button bar (BrariVan.Application.Framework.WinForms): OK, Cancel
// and Help buttons at the foot of a dialog, raising their click events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    public class DialogButtonBar : UserControl, IMetadataHost
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private readonly FlowLayoutPanel _flow;
        private readonly BrariVanButton _acceptButton;
        private readonly BrariVanButton _cancelButton;
        private readonly BrariVanButton _helpButton;
        private bool _formDefaultButtons;

        public DialogButtonBar()
        {
            _acceptButton = new BrariVanButton { Name = "acceptButton", Text = "OK", Margin = new Padding(3, 0, 0, 0) };
            _cancelButton = new BrariVanButton { Name = "cancelButton", Text = "Cancel", CausesValidation = false, Margin = new Padding(6, 0, 0, 0) };
            _helpButton = new BrariVanButton { Name = "helpButton", Text = "Help", CausesValidation = false, Margin = new Padding(6, 0, 0, 0) };
            _flow = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                AutoSize = true
            };
            _flow.Controls.Add(_helpButton);
            _flow.Controls.Add(_cancelButton);
            _flow.Controls.Add(_acceptButton);
            Controls.Add(_flow);
            Dock = DockStyle.Bottom;
            Height = _acceptButton.Height + Padding.Vertical + 6;
            AcceptResult = DialogResult.OK;
            CancelResult = DialogResult.Cancel;
            _acceptButton.Click += OnAcceptClicked;
            _cancelButton.Click += OnCancelClicked;
            _helpButton.Click += OnHelpClicked;
        }

        public event EventHandler AcceptButtonClick;

        public event EventHandler CancelButtonClick;

        public event EventHandler HelpButtonClick;

        [Browsable(false)]
        public Button AcceptButton
        {
            get { return _acceptButton; }
        }

        [Browsable(false)]
        public Button CancelButton
        {
            get { return _cancelButton; }
        }

        [Browsable(false)]
        public Button HelpButton
        {
            get { return _helpButton; }
        }

        /// <summary>The result the dialog closes with when OK is clicked and nobody handles it.</summary>
        public DialogResult AcceptResult { get; set; }

        /// <summary>The result the dialog closes with when Cancel is clicked and nobody handles it.</summary>
        public DialogResult CancelResult { get; set; }

        /// <summary>Whether the bar's OK and Cancel become the form's accept and cancel buttons.</summary>
        [DefaultValue(false)]
        public bool FormDefaultButtons
        {
            get { return _formDefaultButtons; }
            set
            {
                _formDefaultButtons = value;
                ApplyFormDefaultButtons();
            }
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyFormDefaultButtons();
        }

        /// <summary>A bar inside a layout panel reaches its form only when the window is built.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyFormDefaultButtons();
        }

        private void ApplyFormDefaultButtons()
        {
            Form form = FindForm();
            if (_formDefaultButtons && form != null)
            {
                form.AcceptButton = _acceptButton;
                form.CancelButton = _cancelButton;
                // The bar closes the form after its click handlers ran, as the .NET Framework does; Mono closes
                // a modal form at once on the result that the cancel button was given here.
                _cancelButton.DialogResult = DialogResult.None;
            }
        }

        private void OnAcceptClicked(object sender, EventArgs e)
        {
            EventHandler handler = AcceptButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
            else
            {
                CloseForm(AcceptResult);
            }
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            EventHandler handler = CancelButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
            else
            {
                CloseForm(CancelResult);
            }
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            EventHandler handler = HelpButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form != null && result != DialogResult.None)
            {
                form.DialogResult = result;
            }
        }
    }

    /// <summary>Numbers the tab order of a window's table layouts row by row.</summary>
    public class TableLayoutOrganizer : Component
    {
        public TableLayoutOrganizer()
        {
        }

        public TableLayoutOrganizer(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Whether the organizer sets the tab indexes of the cells.</summary>
        [DefaultValue(false)]
        public bool IsSettingTabIndexes { get; set; }
    }

    /// <summary>Shows the wait cursor for as long as it lives.</summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly Cursor _previous;
        private bool _disposed;

        public WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                Cursor.Current = _previous ?? Cursors.Default;
            }
        }
    }

    /// <summary>A control that can be made read only.</summary>
    public interface IReadOnlyCapable
    {
        bool ReadOnly { get; set; }
    }
}
