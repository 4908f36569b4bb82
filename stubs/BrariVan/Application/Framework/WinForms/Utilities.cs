// Stand-in for the client's WinForms helpers (BrariVan.Application.Framework.WinForms): user settings
// kept for the process, control keys, the tool bar manager of a window, the preview helper of grids,
// and the base of bindable wrappers around business objects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Keeps user scoped settings for the life of the process (no file is written).</summary>
    public class BrariVanSettingsProvider : SettingsProvider, IApplicationSettingsProvider
    {
        private static readonly Dictionary<string, object> Store = new Dictionary<string, object>();

        public override string ApplicationName
        {
            get { return "BrariVan"; }
            set { }
        }

        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config)
        {
            base.Initialize(string.IsNullOrEmpty(name) ? "BrariVanSettingsProvider" : name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            string prefix = Prefix(context);
            foreach (SettingsProperty property in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                object stored;
                lock (Store)
                {
                    if (Store.TryGetValue(prefix + property.Name, out stored))
                    {
                        value.PropertyValue = stored;
                        value.IsDirty = false;
                    }
                }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            string prefix = Prefix(context);
            lock (Store)
            {
                foreach (SettingsPropertyValue value in collection)
                {
                    Store[prefix + value.Name] = value.PropertyValue;
                    value.IsDirty = false;
                }
            }
        }

        public SettingsPropertyValue GetPreviousVersion(SettingsContext context, SettingsProperty property)
        {
            return new SettingsPropertyValue(property);
        }

        /// <summary>Forgets the stored settings (of every key when no context is given).</summary>
        public void Reset(SettingsContext context)
        {
            lock (Store)
            {
                if (context == null)
                {
                    Store.Clear();
                    return;
                }
                string prefix = Prefix(context);
                foreach (string key in new List<string>(Store.Keys))
                {
                    if (key.StartsWith(prefix, StringComparison.Ordinal))
                    {
                        Store.Remove(key);
                    }
                }
            }
        }

        public void Upgrade(SettingsContext context, SettingsPropertyCollection properties)
        {
        }

        private static string Prefix(SettingsContext context)
        {
            if (context == null)
            {
                return string.Empty;
            }
            object group = context["GroupName"];
            object key = context["SettingsKey"];
            return string.Format("{0}|{1}|", group, key);
        }
    }

    public static class WinFormsUtility
    {
        /// <summary>Hides a row of a table layout (its controls and its height).</summary>
        public static void HideRow(TableLayoutPanel table, int row)
        {
            if (table == null || row < 0)
            {
                return;
            }
            foreach (Control control in table.Controls)
            {
                if (table.GetRow(control) == row)
                {
                    control.Visible = false;
                }
            }
            if (row < table.RowStyles.Count)
            {
                table.RowStyles[row].SizeType = SizeType.Absolute;
                table.RowStyles[row].Height = 0;
            }
        }
    }

    public static class UiUtils
    {
        /// <summary>The key of a control in the user's settings: the names of the control and its parents.</summary>
        public static string CalculateControlKey(Control control)
        {
            List<string> names = new List<string>();
            for (Control current = control; current != null; current = current.Parent)
            {
                names.Insert(0, string.IsNullOrEmpty(current.Name) ? current.GetType().Name : current.Name);
            }
            return string.Join(".", names.ToArray());
        }
    }

    /// <summary>Places a window's tool strip panels and lists them in a Toolbars menu that shows or hides them.</summary>
    public sealed class ToolbarManager : IDisposable
    {
        private readonly ToolStripContainer _container;
        private readonly List<ToolStripMenuItem> _menuItems = new List<ToolStripMenuItem>();
        private readonly List<ToolStrip> _strips = new List<ToolStrip>();
        private ToolStripMenuItem _toolbarsMenuItem;

        public ToolbarManager(ToolStripContainer container)
        {
            _container = container;
        }

        /// <summary>The menu item whose drop down lists the tool strips (filled as they are built).</summary>
        public void BuildViewToolbarsMenu(ToolStripMenuItem toolbarsMenuItem)
        {
            _toolbarsMenuItem = toolbarsMenuItem;
        }

        /// <summary>Places the panels' strips (listing them in the Toolbars menu, if one was given).</summary>
        public void BuildToolbar(params BrariVanToolStripPanel[] panels)
        {
            BuildToolbar(_toolbarsMenuItem, panels);
        }

        /// <summary>Takes the strips away again (when the explorer is left).</summary>
        public void CleanUp()
        {
            foreach (ToolStrip strip in _strips)
            {
                if (strip.Parent != null)
                {
                    strip.Parent.Controls.Remove(strip);
                }
            }
            _strips.Clear();
            if (_toolbarsMenuItem != null)
            {
                foreach (ToolStripMenuItem item in _menuItems)
                {
                    _toolbarsMenuItem.DropDownItems.Remove(item);
                }
            }
            Dispose();
        }

        public void BuildToolbar(ToolStripMenuItem toolbarsMenuItem, BrariVanToolStripPanel[] panels)
        {
            if (panels == null)
            {
                return;
            }
            foreach (BrariVanToolStripPanel panel in panels)
            {
                if (panel == null)
                {
                    continue;
                }
                BrariVanToolStrip strip = panel.ToolStrip;
                if (strip != null && _container != null)
                {
                    _container.TopToolStripPanel.Controls.Add(strip);
                    _strips.Add(strip);
                }
                if (toolbarsMenuItem != null && strip != null)
                {
                    ToolStrip shown = strip;
                    ToolStripMenuItem item = new ToolStripMenuItem(string.IsNullOrEmpty(strip.Text) ? strip.Name : strip.Text)
                    {
                        Checked = true,
                        CheckOnClick = true
                    };
                    item.CheckedChanged += delegate { shown.Visible = item.Checked; };
                    toolbarsMenuItem.DropDownItems.Add(item);
                    _menuItems.Add(item);
                }
            }
        }

        public void Dispose()
        {
            foreach (ToolStripMenuItem item in _menuItems)
            {
                item.Dispose();
            }
            _menuItems.Clear();
        }
    }

    /// <summary>Builds a grid's HTML preview from the data of a record and an XSL template.</summary>
    public class PreviewHelper
    {
        /// <summary>
        /// Reads the preview's tables, queries and label ids from the application configuration; false
        /// when the configuration has no such section (then there is nothing to preview).
        /// </summary>
        public bool GetConfigurationData(string paneSectionName, string sectionName, string previewSectionName,
            ref string[] tables, ref StringBuilder unformattedQueryStrings, ref string localizationStrings)
        {
            object section;
            try
            {
                section = ConfigurationManager.GetSection(paneSectionName + "/" + sectionName);
            }
            catch (ConfigurationErrorsException)
            {
                section = null;
            }
            System.Collections.Specialized.NameValueCollection values = section as System.Collections.Specialized.NameValueCollection;
            if (values == null)
            {
                return false;
            }
            string tableList = values["Tables"];
            tables = string.IsNullOrEmpty(tableList) ? new string[0] : tableList.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            unformattedQueryStrings = new StringBuilder(values[previewSectionName] ?? string.Empty);
            localizationStrings = values["LocalizationStrings"] ?? string.Empty;
            return true;
        }

        /// <summary>The XSL template of the given name from the client's template folder (null when none).</summary>
        public string GetXSLTemplate(string templateName)
        {
            if (string.IsNullOrEmpty(templateName))
            {
                return null;
            }
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, templateName);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        /// <summary>
        /// Replaces each "{id}" of the template's label list ("id;id;...") with its label; a name in the list that
        /// is no metadata id (a column's native label name, "SOLUTION.SUMMARY") is its own label.
        /// </summary>
        public string TranslateXSLTemplate(ILocalizer localizer, string xslTemplate, string localizationStrings)
        {
            if (string.IsNullOrEmpty(xslTemplate) || string.IsNullOrEmpty(localizationStrings) || localizer == null)
            {
                return xslTemplate;
            }
            string result = xslTemplate;
            foreach (string part in localizationStrings.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                result = result.Replace("{" + part.Trim() + "}", int.TryParse(part.Trim(), out id) ? localizer.GetLocalizedString(id, LocalizerDataType.Label) : part.Trim());
            }
            return result;
        }

        public void SetActiveRenderer(BrariVanGrid grid, RenderType renderType)
        {
            if (grid != null)
            {
                grid.ActiveRenderType = renderType;
            }
        }

        /// <summary>
        /// The preview's data: one table per name, holding what the store answers to the statement of the query
        /// (statements end with ";") that reads the table or view of that name.
        /// </summary>
        public DataSet GetDatasetForPreview(DBSession session, string query, string[] tables)
        {
            DataSet dataSet = new DataSet("Preview");
            if (tables != null)
            {
                foreach (string table in tables)
                {
                    if (!string.IsNullOrEmpty(table) && !dataSet.Tables.Contains(table))
                    {
                        dataSet.Tables.Add(table);
                    }
                }
            }
            foreach (string statement in query.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataTable rows = TableQuery.Select(statement);
                (dataSet.Tables.Contains(rows.TableName) ? dataSet.Tables[rows.TableName] : dataSet.Tables.Add(rows.TableName)).Merge(rows);
            }
            return dataSet;
        }

        /// <summary>Applies the XSL template to the data set's XML.</summary>
        public string TransformDataSet(DataSet dataSet, string xslTemplate)
        {
            if (dataSet == null)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(xslTemplate))
            {
                return dataSet.GetXml();
            }
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader xsl = XmlReader.Create(new StringReader(xslTemplate)))
            {
                transform.Load(xsl);
            }
            using (XmlReader data = XmlReader.Create(new StringReader(dataSet.GetXml())))
            using (StringWriter output = new StringWriter())
            {
                transform.Transform(data, null, output);
                return output.ToString();
            }
        }

        /// <summary>Appends the times of the query, the transform and the whole preview as an HTML comment.</summary>
        public void AddRenderTimingsToHTML(BrariVan.Utility.Common.Stopwatch queryWatch, BrariVan.Utility.Common.Stopwatch transformWatch,
            BrariVan.Utility.Common.Stopwatch totalWatch, ref string html)
        {
            html = (html ?? string.Empty) + string.Format("<!-- query {0}s, transform {1}s, total {2}s -->",
                queryWatch == null ? "0" : queryWatch.ElapsedSeconds(),
                transformWatch == null ? "0" : transformWatch.ElapsedSeconds(),
                totalWatch == null ? "0" : totalWatch.ElapsedSeconds());
        }

        /// <summary>Shows the HTML in the grid's preview pane.</summary>
        public void RenderPreview(BrariVanGrid grid, string html)
        {
            if (grid == null)
            {
                return;
            }
            grid.HtmlRenderer.RawHtml = html;
            grid.HtmlRenderer.Render();
        }
    }

    /// <summary>A bindable wrapper around a business object: its properties write through to the object.</summary>
    public class BaseBindingDataSource : INotifyPropertyChanged
    {
        protected object _dataObject;

        public BaseBindingDataSource(object dataObject)
        {
            _dataObject = dataObject;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
