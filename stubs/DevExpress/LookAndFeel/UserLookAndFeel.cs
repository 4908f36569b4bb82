// Stand-in for the control suite's look-and-feel settings (DevExpress.LookAndFeel): a style that
// a control remembers; drawing stays that of Windows Forms.
namespace DevExpress.LookAndFeel
{
    /// <summary>Painting styles a control can be asked to use.</summary>
    public enum LookAndFeelStyle
    {
        Flat,
        Office2003
    }

    /// <summary>The look-and-feel settings of one control.</summary>
    public class UserLookAndFeel
    {
        public UserLookAndFeel()
        {
            UseDefaultLookAndFeel = true;
            Style = LookAndFeelStyle.Flat;
        }

        public LookAndFeelStyle Style { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }
    }
}
