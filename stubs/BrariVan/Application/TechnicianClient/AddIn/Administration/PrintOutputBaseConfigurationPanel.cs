// Stand-in for the Administration add-in's print output panel
// (BrariVan.Application.TechnicianClient.AddIn.Administration): chooses the report file that prints a
// module's entities; the choice is kept in the reporting module's configuration section, under the report key.
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class PrintOutputBaseConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private readonly TextBox _reportFileTextBox = new TextBox();
        private readonly Label _descriptionLabel = new Label();

        public PrintOutputBaseConfigurationPanel(string panelName, string moduleKey, string defaultReportFile, int descriptionMetadataId)
        {
            Name = panelName;
            DefaultReportFile = defaultReportFile;
            DescriptionMetadataId = descriptionMetadataId;

            _descriptionLabel.Dock = DockStyle.Top;
            _descriptionLabel.Height = 40;
            _descriptionLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(descriptionMetadataId);
            _reportFileTextBox.Dock = DockStyle.Top;
            _reportFileTextBox.Name = "reportFileTextBox";
            _reportFileTextBox.Text = ReportFile;
            _reportFileTextBox.TextChanged += (sender, e) => DoPanelChanged(ConfigurationPanelChangeType.PanelData);
            Controls.Add(_reportFileTextBox);
            Controls.Add(_descriptionLabel);
        }

        /// <summary>
        /// The icon of the print output nodes.
        /// </summary>
        protected static Icon PrintOutputIcon
        {
            get { return SystemIcons.Application; }
        }

        public string DefaultReportFile { get; private set; }

        public int DescriptionMetadataId { get; private set; }

        /// <summary>
        /// The report file that prints the module's entities: the saved choice, else the default.
        /// </summary>
        public string ReportFile
        {
            get { return ReportFileOf(DefaultReportFile); }
        }

        /// <summary>
        /// The report file that prints in place of a report key (a panel's default report file): the choice that
        /// its panel saved, else the key's own file.
        /// </summary>
        public static string ReportFileOf(string reportKey)
        {
            StringConfigurationParameter parameter = Section.GetStringParameter(reportKey);
            return parameter == null || string.IsNullOrEmpty(parameter.Value) ? reportKey : parameter.Value;
        }

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        public void Save()
        {
            Section.SetParameter(new StringConfigurationParameter(DefaultReportFile, _reportFileTextBox.Text));
            DoPanelChanged(ConfigurationPanelChangeType.Save);
        }

        public void Cancel()
        {
            _reportFileTextBox.Text = ReportFile;
            DoPanelChanged(ConfigurationPanelChangeType.Normal);
        }

        private static ConfigurationSection Section
        {
            get { return ConfigurationFactory.GetInstance().GetSection(ReportingModule.ModuleKey); }
        }
    }
}
