// Stand-in for the client's common controls (BrariVan.Application.Framework.WinForms.Common): a labeled
// text box with a button that navigates to the record it names, and the report renderer and preview
// pane of browse panels.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms.Common
{
    /// <summary>A labeled text box whose button (when navigation is enabled) raises NavigationClick.</summary>
    public class BrariVanNavigableTextBox : BrariVanLabeledTextBox
    {
        private readonly Button _button;
        private bool _isNavigationEnabled;

        public BrariVanNavigableTextBox()
        {
            _button = new BrariVanButton { Name = "navigateButton", Size = new Size(24, 21), Visible = false, CausesValidation = false };
            _button.Click += OnButtonClick;
            Controls.Add(_button);
        }

        public event EventHandler NavigationClick;

        [Browsable(false)]
        public Button Button
        {
            get { return _button; }
        }

        public Image ButtonImage
        {
            get { return _button.Image; }
            set { _button.Image = value; }
        }

        [DefaultValue(false)]
        public bool IsNavigationEnabled
        {
            get { return _isNavigationEnabled; }
            set
            {
                _isNavigationEnabled = value;
                _button.Visible = value;
                RequestLayout();
            }
        }

        protected override int ExtraEditorWidth()
        {
            return _button != null && _button.Visible ? _button.Width + 3 : 0;
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();
            if (_button != null && Control != null)
            {
                _button.Location = new Point(Control.Right + 3, Control.Top);
            }
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            EventHandler handler = NavigationClick;
            if (_isNavigationEnabled && handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>Renders the report of a source object in a preview.</summary>
    public class ReportRenderer : Component
    {
        private object _source;

        /// <summary>Raised when the source changes.</summary>
        public event EventHandler Rendered;

        /// <summary>The object whose report is shown.</summary>
        [DefaultValue(null)]
        public object Source
        {
            get { return _source; }
            set
            {
                _source = value;
                EventHandler handler = Rendered;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>Shows a renderer's report of the selected row of a grid after a delay.</summary>
    public class PreviewPane : UserControl
    {
        private readonly Label _content;
        private ReportRenderer _renderer;

        public PreviewPane()
        {
            _content = new Label { Dock = DockStyle.Fill, Name = "content" };
            Controls.Add(_content);
        }

        [DefaultValue(null)]
        public BrariVanGrid Grid { get; set; }

        public int PreviewDelay { get; set; }

        [DefaultValue(null)]
        public ReportRenderer Renderer
        {
            get { return _renderer; }
            set
            {
                if (_renderer != null)
                {
                    _renderer.Rendered -= OnRendered;
                }
                _renderer = value;
                if (_renderer != null)
                {
                    _renderer.Rendered += OnRendered;
                }
            }
        }

        private void OnRendered(object sender, EventArgs e)
        {
            object source = _renderer == null ? null : _renderer.Source;
            _content.Text = source == null ? string.Empty : source.ToString();
        }
    }
}
