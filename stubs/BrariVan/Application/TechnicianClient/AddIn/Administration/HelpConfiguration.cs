// Stand-in for the Administration add-in's help settings (BrariVan.Application.TechnicianClient.AddIn.Administration):
// where support articles are found. The address format is a client configuration setting.
using System.Globalization;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class HelpConfiguration
    {
        public const string SectionName = "Help";
        public const string SupportArticleUrlFormatParameterName = "SupportArticleUrlFormat";

        /// <summary>
        /// The address of a support article: the configured format ("...{0}...") with the article id.
        /// </summary>
        public static string GetSupportArticleURL(int articleId)
        {
            StringConfigurationParameter format = ConfigurationFactory.GetInstance().GetSection(SectionName).GetStringParameter(SupportArticleUrlFormatParameterName);
            string text = format == null || string.IsNullOrEmpty(format.Value) ? "support-article:{0}" : format.Value;
            return string.Format(CultureInfo.InvariantCulture, text, articleId);
        }
    }
}
