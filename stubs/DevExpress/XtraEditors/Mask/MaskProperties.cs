// Stand-in for the control suite's input masks (DevExpress.XtraEditors.Mask): the mask settings an
// editor keeps; the mask text also serves as the display format when asked to.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Kinds of input mask.</summary>
    public enum MaskType
    {
        None,
        DateTimeAdvancingCaret
    }

    /// <summary>The input mask settings of an editor.</summary>
    public class MaskProperties
    {
        public MaskProperties()
        {
            EditMask = string.Empty;
            MaskType = MaskType.None;
        }

        public string EditMask { get; set; }

        public MaskType MaskType { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
