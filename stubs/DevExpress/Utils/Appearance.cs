// Stand-in for the control suite's shared utility types (DevExpress.Utils): tri-state flags,
// alignments, format kinds and the appearance settings that its controls carry.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>A flag that can also be left to the control's default.</summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    /// <summary>Horizontal alignment of a text.</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center
    }

    /// <summary>How a value is formatted for display.</summary>
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>Which settings of an <see cref="AppearanceObject"/> are in use.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }
    }

    /// <summary>Text layout settings of an <see cref="AppearanceObject"/>.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours, font and text layout used to show an element.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions _options = new AppearanceOptions();
        private readonly TextOptions _textOptions = new TextOptions();
        private Font _font;

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        /// <summary>The font; the Windows Forms default font until one is set.</summary>
        public Font Font
        {
            get { return _font ?? System.Windows.Forms.Control.DefaultFont; }
            set { _font = value; }
        }

        public AppearanceOptions Options
        {
            get { return _options; }
        }

        public TextOptions TextOptions
        {
            get { return _textOptions; }
        }
    }
}
