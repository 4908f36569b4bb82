// Stand-in for the Administration add-in's reporting module and notification template command
// (BrariVan.Application.TechnicianClient.AddIn.Administration): reports are rendered to a text file (the records'
// fields) instead of a printer; notification templates are edited in a plain dialog and kept in the client configuration.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The reporting module: prints an entity report (a report key, the id column, the ids) to a file.
    /// </summary>
    public class ReportingModule : ApplicationModule
    {
        public static readonly string ModuleKey = typeof(ReportingModule).FullName;

        private readonly List<string> _printedFiles = new List<string>();

        public ReportingModule(ApplicationAddIn addIn)
            : base(ModuleKey, addIn)
        {
            Commands.Add(new ReportingCommand(this));
            IsVisible = false;
            OutputFolder = Path.Combine(Path.Combine(Path.GetTempPath(), "BrariVan"), "Reports");
        }

        public override int NameMetadataId
        {
            get { return AdministrationMetadataIds.ReportingModuleName; }
        }

        /// <summary>
        /// Where printed reports are written.
        /// </summary>
        public string OutputFolder { get; set; }

        public string PrintEntityReport(string reportKey, string idColumnName, int id)
        {
            return PrintEntityReport(reportKey, idColumnName, new[] { id });
        }

        public string PrintEntityReport(string reportKey, string idColumnName, IdCollection ids)
        {
            return PrintEntityReport(reportKey, idColumnName, ids == null ? new int[0] : ids.ToArray());
        }

        /// <summary>
        /// Renders the report of the given entities to a text file and returns its path: under the report file
        /// that the print output panel chose for the key, each record's fields of the id column's table
        /// ("TASKS.WOID"), for the records with the given ids (every record when none is given).
        /// </summary>
        public string PrintEntityReport(string reportKey, string idColumnName, IEnumerable<int> ids)
        {
            string report = PrintOutputBaseConfigurationPanel.ReportFileOf(reportKey);
            Directory.CreateDirectory(OutputFolder);
            string fileName = string.Format(CultureInfo.InvariantCulture, "{0}-{1:yyyyMMdd-HHmmss-fff}-{2}.txt",
                MakeFileName(report), DateTime.Now, _printedFiles.Count + 1);
            string path = Path.Combine(OutputFolder, fileName);
            var text = new StringBuilder();
            text.AppendLine("Report: " + report);
            text.AppendLine("Printed by: " + (TDE.Credentials == null ? string.Empty : TDE.Credentials.PrincipalName));
            text.AppendLine("Printed at: " + DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
            string[] tableAndColumn = idColumnName.Split('.');
            var chosen = new List<int>(ids);
            foreach (DataRow row in GridViewData.GetRows(tableAndColumn[0], null).Rows)
            {
                if (chosen.Count > 0 && !chosen.Contains(Convert.ToInt32(row[tableAndColumn[1]], CultureInfo.InvariantCulture)))
                {
                    continue;
                }
                text.AppendLine();
                foreach (DataColumn field in row.Table.Columns)
                {
                    text.AppendLine(field.ColumnName + ": " + Convert.ToString(row[field], CultureInfo.InvariantCulture));
                }
            }
            File.WriteAllText(path, text.ToString());
            _printedFiles.Add(path);
            TDE.ShowStatus("Report " + report + " written to " + path);
            return path;
        }

        private static string MakeFileName(string text)
        {
            var name = new StringBuilder();
            foreach (char c in text ?? "Report")
            {
                name.Append(Array.IndexOf(Path.GetInvalidFileNameChars(), c) >= 0 ? '_' : c);
            }
            return name.ToString();
        }
    }

    /// <summary>
    /// Lets the user pick a report for the selected entities. No report files are installed in this client,
    /// so there is nothing to pick: it says so.
    /// </summary>
    [CommandHandler("SelectReport")]
    public class ReportingCommand : ApplicationCommand
    {
        public ReportingCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.PrintReport; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            TDE.ShowDialog("No reports are installed.", Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            args.Cancel = true;
        }

        public override object Clone()
        {
            var command = new ReportingCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    /// <summary>
    /// Which notification template to edit, and the labels of its dialog.
    /// </summary>
    public class OpenNotificationTemplateCommandEventArgs : CommandExecutionEventArgs
    {
        public OpenNotificationTemplateCommandEventArgs()
            : base("OpenNotificationTemplate")
        {
        }

        public int DialogCaptionMetadataId { get; set; }

        public int DescriptionMetadataId { get; set; }

        public int HelpContextId { get; set; }

        public string TemplateName { get; set; }

        public RecipientType RecipientType { get; set; }
    }

    /// <summary>
    /// Edits a notification template (subject and body) for one recipient type. Templates are kept in the
    /// client configuration, section "NotificationTemplates".
    /// </summary>
    public class OpenNotificationTemplateCommand : ApplicationCommand
    {
        public const string SectionName = "NotificationTemplates";

        public OpenNotificationTemplateCommand()
            : base(AdministrationAddIn.Instance.AdministrationModule)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.OpenNotificationTemplate; }
        }

        /// <summary>
        /// The stored subject and body of a template, or empty texts.
        /// </summary>
        public static void GetTemplate(string templateName, RecipientType recipientType, out string subject, out string body)
        {
            ConfigurationParameter parameter = Section.GetParameter(ParameterName(templateName, recipientType));
            ParameterAttribute subjectAttribute = parameter == null ? null : parameter.GetAttribute("Subject");
            ParameterAttribute bodyAttribute = parameter == null ? null : parameter.GetAttribute("Body");
            subject = subjectAttribute == null ? string.Empty : subjectAttribute.Value;
            body = bodyAttribute == null ? string.Empty : bodyAttribute.Value;
        }

        public static void SetTemplate(string templateName, RecipientType recipientType, string subject, string body)
        {
            var parameter = new ConfigurationParameter(ParameterName(templateName, recipientType));
            parameter.SetAttribute("Subject", subject ?? string.Empty);
            parameter.SetAttribute("Body", body ?? string.Empty);
            Section.SetParameter(parameter);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var templateArgs = args as OpenNotificationTemplateCommandEventArgs;
            if (templateArgs == null || string.IsNullOrEmpty(templateArgs.TemplateName))
            {
                args.Cancel = true;
                return;
            }
            string subject;
            string body;
            GetTemplate(templateArgs.TemplateName, templateArgs.RecipientType, out subject, out body);

            var localizer = AdministrationAddIn.Instance.Localizer;
            using (var dialog = new Form())
            {
                dialog.Text = localizer.GetLabelLocalized(templateArgs.DialogCaptionMetadataId);
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Size = new System.Drawing.Size(520, 420);
                var description = new Label { Dock = DockStyle.Top, Height = 32, Text = localizer.GetLabelLocalized(templateArgs.DescriptionMetadataId) };
                var subjectBox = new TextBox { Dock = DockStyle.Top, Text = subject, Name = "subjectTextBox" };
                var bodyBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, Text = body, Name = "bodyTextBox", ScrollBars = ScrollBars.Vertical };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                dialog.Controls.Add(bodyBox);
                dialog.Controls.Add(subjectBox);
                dialog.Controls.Add(description);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(sender as IWin32Window) == DialogResult.OK)
                {
                    SetTemplate(templateArgs.TemplateName, templateArgs.RecipientType, subjectBox.Text, bodyBox.Text);
                }
                else
                {
                    args.Cancel = true;
                }
            }
        }

        public override object Clone()
        {
            var command = new OpenNotificationTemplateCommand();
            CloneProperties(command);
            return command;
        }

        private static ConfigurationSection Section
        {
            get { return ConfigurationFactory.GetInstance().GetSection(SectionName); }
        }

        private static string ParameterName(string templateName, RecipientType recipientType)
        {
            return templateName + "." + recipientType;
        }
    }
}
