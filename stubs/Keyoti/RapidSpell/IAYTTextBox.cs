// Stand-in for the spell checker's as-you-type interface (Keyoti.RapidSpell): the text boxes that a
// window hands to the checker implement it. The checker stand-in finds no errors.
namespace Keyoti.RapidSpell
{
    /// <summary>A text box that can be spell checked as the user types.</summary>
    public interface IAYTTextBox
    {
    }
}
