// Stand-in for the client's label store (BrariVan.Core.Localization): the real client reads labels from
// its metadata store by id; this stand-in returns a plain label that names the id and invents no texts.
using System.Globalization;

namespace BrariVan.Core.Localization
{
    /// <summary>
    /// The kind of text asked for.
    /// </summary>
    public enum LocalizerDataType
    {
        Label,
        UserInterface,
        Metadata,
        ToolTip
    }

    /// <summary>
    /// Reads localized labels by metadata id.
    /// </summary>
    public interface ILocalizer
    {
        string this[int metadataId] { get; }

        string GetLabelLocalized(int metadataId);

        /// <summary>
        /// The label of the id; the default text is for a store that has none (this one always has one).
        /// </summary>
        string GetLabelLocalized(int metadataId, string defaultText);

        string GetLocalizedString(int metadataId);

        string GetLocalizedString(int metadataId, LocalizerDataType dataType);
    }

    /// <summary>
    /// A localizer that names the id it was asked for: "[Label 5986]", "[ToolTip 5951]".
    /// </summary>
    public class Localizer : ILocalizer
    {
        public string this[int metadataId]
        {
            get { return GetLabelLocalized(metadataId); }
        }

        public string GetLabelLocalized(int metadataId)
        {
            return GetLocalizedString(metadataId, LocalizerDataType.Label);
        }

        public string GetLabelLocalized(int metadataId, string defaultText)
        {
            return GetLabelLocalized(metadataId);
        }

        public string GetLocalizedString(int metadataId)
        {
            return GetLocalizedString(metadataId, LocalizerDataType.Label);
        }

        public virtual string GetLocalizedString(int metadataId, LocalizerDataType dataType)
        {
            return "[" + dataType.ToString() + " " + metadataId.ToString(CultureInfo.InvariantCulture) + "]";
        }
    }

    /// <summary>
    /// Gives the localizer that code outside of an add-in uses.
    /// </summary>
    public static class Localization
    {
        private static readonly ILocalizer DefaultLocalizer = new Localizer();

        public static ILocalizer GetDefaultLocalizer()
        {
            return DefaultLocalizer;
        }
    }
}
