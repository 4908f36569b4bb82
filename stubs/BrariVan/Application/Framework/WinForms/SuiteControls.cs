// Stand-in for the client's controls over the control suite and other wrappers
// (BrariVan.Application.Framework.WinForms): a resizable label, a group control, a suite button and a
// rich text box with links.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A label that grows with its text.</summary>
    public class BrariVanResizableLabel : LabelControl
    {
        private bool _applyColon;

        /// <summary>Whether a colon follows the text.</summary>
        [DefaultValue(false)]
        public bool ApplyColon
        {
            get { return _applyColon; }
            set
            {
                _applyColon = value;
                Text = Text;
            }
        }

        [DefaultValue(false)]
        public bool IsRequired { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                string text = value ?? string.Empty;
                if (_applyColon && text.Length > 0 && !text.EndsWith(":", StringComparison.Ordinal))
                {
                    text += ":";
                }
                base.Text = text;
            }
        }
    }

    public class BrariVanGroupControl : GroupControl
    {
    }

    public class BrariVanDevExpressButton : SimpleButton
    {
    }

    /// <summary>A read only capable rich text box (links are shown and clickable).</summary>
    public class BrariVanRichTextBox : UserControl, IReadOnlyCapable
    {
        private readonly RichTextBox _textBox;

        public BrariVanRichTextBox()
        {
            _textBox = new RichTextBox { Dock = DockStyle.Fill, DetectUrls = true, Name = "richTextBox" };
            _textBox.TextChanged += delegate(object sender, EventArgs e) { OnTextChanged(e); };
            Controls.Add(_textBox);
        }

        [Browsable(false)]
        public RichTextBox TextBox
        {
            get { return _textBox; }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }
    }
}
