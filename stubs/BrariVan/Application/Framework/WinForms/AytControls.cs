// Stand-in for the client's as-you-type spell checked editors (BrariVan.Application.Framework.WinForms):
// text and rich text boxes that the spell checker can check, alone or under a caption.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Keyoti.RapidSpell;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A text box that the spell checker checks as the user types.</summary>
    public class BrariVanAYTTextBox : TextBox, IAYTTextBox
    {
        public BrariVanAYTTextBox()
        {
            ShowCutCopyPasteContextMenu = true;
        }

        /// <summary>Raised for Enter (reported as '\n'); a handler that sets Handled stops the line break.</summary>
        public event KeyPressEventHandler SpecialKeyPress;

        /// <summary>The menu shown when the checker has no suggestion (null: the standard one).</summary>
        [DefaultValue(null)]
        public ContextMenuStrip ContextMenuStripDefault { get; set; }

        /// <summary>Whether opening the context menu focuses the box.</summary>
        public bool GetFocusOnContextMenu { get; set; }

        public bool ShowCutCopyPasteContextMenu { get; set; }

        /// <summary>How far below the text the checker underlines errors.</summary>
        public int UnderlineYOffset { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                KeyPressEventHandler handler = SpecialKeyPress;
                if (handler != null)
                {
                    KeyPressEventArgs special = new KeyPressEventArgs('\n');
                    handler(this, special);
                    if (special.Handled)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && GetFocusOnContextMenu)
            {
                Focus();
            }
            base.OnMouseDown(e);
        }
    }

    /// <summary>A rich text box that the spell checker checks as the user types.</summary>
    public class BrariVanAYTRichTextBox : RichTextBox, IAYTTextBox
    {
    }

    /// <summary>A caption above a spell checked text box.</summary>
    public class BrariVanLabeledAytTextBox : BrariVanLabeledControl
    {
        private readonly BrariVanAYTTextBox _textBox;

        public BrariVanLabeledAytTextBox()
        {
            _textBox = new BrariVanAYTTextBox { Name = "textBox" };
            SetControl(_textBox);
        }

        [Browsable(false)]
        public BrariVanAYTTextBox TextBox
        {
            get { return _textBox; }
        }
    }

    /// <summary>A caption above a spell checked memo.</summary>
    public class BrariVanLabeledAytMemo : BrariVanLabeledControl
    {
        private readonly BrariVanAYTTextBox _textBox;

        public BrariVanLabeledAytMemo()
        {
            _textBox = new BrariVanAYTTextBox { Name = "memo", Multiline = true, ScrollBars = ScrollBars.Vertical };
            SetControl(_textBox);
        }

        [Browsable(false)]
        public BrariVanAYTTextBox TextBox
        {
            get { return _textBox; }
        }

        [DefaultValue(false)]
        public bool AcceptsReturn
        {
            get { return _textBox.AcceptsReturn; }
            set { _textBox.AcceptsReturn = value; }
        }

        protected override bool IsMultilineEditor()
        {
            return true;
        }
    }

    /// <summary>A caption above a spell checked rich text box.</summary>
    public class BrariVanLabeledAytRichTextBox : BrariVanLabeledControl
    {
        private readonly BrariVanAYTRichTextBox _textBox;

        public BrariVanLabeledAytRichTextBox()
        {
            _textBox = new BrariVanAYTRichTextBox { Name = "richTextBox" };
            SetControl(_textBox);
        }

        [Browsable(false)]
        public BrariVanAYTRichTextBox TextBox
        {
            get { return _textBox; }
        }

        public bool AcceptsTab
        {
            get { return _textBox.AcceptsTab; }
            set { _textBox.AcceptsTab = value; }
        }

        protected override bool IsMultilineEditor()
        {
            return true;
        }
    }
}
