// Stand-in for the client's entity search windows (BrariVan.Application.Framework.WinForms): a search
// dialog that runs an entity search item's search command, previews the selected row (through its preview
// command) and hands back the chosen record (through its data row conversion command), a modeless module
// search window, and the search tool strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Runs the commands of an entity search item.</summary>
    internal static class EntitySearchRunner
    {
        /// <summary>The rows that the item's search command finds for a text (as BrariVanDataRows).</summary>
        public static DataTable Search(EntitySearchItem item, string text, object sender)
        {
            BrariVanDataTable rows = new BrariVanDataTable();
            ApplicationCommand command = FindCommand(item, item == null ? null : item.SearchCommandName);
            if (command == null)
            {
                return rows;
            }
            command.Data = text ?? string.Empty;
            command.Result = null;
            CommandExecutionEventArgs args = new CommandExecutionEventArgs(command.Name);
            command.Execute(sender, args);
            DataTable found = null;
            DataSet dataSet = command.Result as DataSet;
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                found = dataSet.Tables[0];
            }
            else
            {
                found = command.Result as DataTable;
            }
            if (found == null)
            {
                return rows;
            }
            rows.TableName = found.TableName;
            foreach (DataColumn column in found.Columns)
            {
                rows.Columns.Add(column.ColumnName, column.DataType);
            }
            foreach (DataRow row in found.Rows)
            {
                rows.Rows.Add(row.ItemArray);
            }
            return rows;
        }

        /// <summary>The record of a found row (the item's data row conversion command's result).</summary>
        public static object ToEntity(EntitySearchItem item, DataRow row, object sender)
        {
            ApplicationCommand command = FindCommand(item, item == null ? null : item.DataRowConversionCommandName);
            if (command == null || row == null)
            {
                return row;
            }
            command.Data = row;
            command.Result = null;
            CommandExecutionEventArgs args = new CommandExecutionEventArgs(command.Name);
            command.Execute(sender, args);
            return args.Cancel ? null : command.Result;
        }

        public static ApplicationCommand FindCommand(EntitySearchItem item, string name)
        {
            if (item == null || item.Module == null || string.IsNullOrEmpty(name) || !item.Module.Commands.Contains(name))
            {
                return null;
            }
            return item.Module.Commands[name];
        }
    }

    /// <summary>Searches the records of an entity search item and returns the chosen one.</summary>
    public class EntitySearchDialog : BrariVanDialog
    {
        private readonly TextBox _searchTextBox;
        private readonly Button _searchButton;
        private readonly Button _newButton;
        private readonly Label _descriptionLabel;
        private readonly BrariVanGrid _grid;
        private readonly DialogButtonBar _buttonBar;
        private DataTable _rows;
        private ApplicationCommand _previewCommand;

        public EntitySearchDialog()
        {
            Text = "Search";
            ClientSize = new Size(600, 420);
            _descriptionLabel = new Label { Dock = DockStyle.Top, Height = 20, Name = "descriptionLabel" };
            Panel searchPanel = new Panel { Dock = DockStyle.Top, Height = 30 };
            _searchTextBox = new TextBox { Name = "searchTextBox", Location = new Point(3, 4), Width = 380 };
            _searchButton = new Button { Name = "searchButton", Text = "Search", Location = new Point(390, 2) };
            _newButton = new Button { Name = "newButton", Text = "New", Location = new Point(470, 2), Visible = false };
            searchPanel.Controls.Add(_searchTextBox);
            searchPanel.Controls.Add(_searchButton);
            searchPanel.Controls.Add(_newButton);
            _grid = new BrariVanGrid { Dock = DockStyle.Fill, Name = "resultGrid", AllowViewManagement = false };
            _buttonBar = new DialogButtonBar { Dock = DockStyle.Bottom, FormDefaultButtons = true };
            Controls.Add(_grid);
            Controls.Add(searchPanel);
            Controls.Add(_descriptionLabel);
            Controls.Add(_buttonBar);
            _searchButton.Click += delegate { RunSearch(); };
            _newButton.Click += delegate { CreateNew(); };
            _grid.DoubleClick += delegate { Accept(); };
            _grid.Previewing += delegate(object sender, PreviewEventArgs e) { Preview(e); };
            _buttonBar.AcceptButtonClick += delegate { Accept(); };
            _buttonBar.CancelButtonClick += delegate { CancelAndClose(); };
            _buttonBar.HelpButtonClick += delegate { Help(); };
            HideKeyFields = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EntitySearchItem EntitySearchItem { get; set; }

        /// <summary>The record chosen (after OK).</summary>
        [Browsable(false)]
        public object SelectedEntity { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, object> SearchAttributes { get; set; }

        public bool HideKeyFields { get; set; }

        public bool ShowAllResultsOnStartup { get; set; }

        /// <summary>Shows (or hides) the description above the search box.</summary>
        public void ShowDescriptionLabel(bool show)
        {
            _descriptionLabel.Visible = show;
        }

        /// <summary>Shows (or hides) the button that creates a new record.</summary>
        public void ShowNewButton(bool show)
        {
            _newButton.Visible = show;
        }

        public RenderType PreviewPaneRenderType
        {
            get { return _grid.ActiveRenderType; }
            set { _grid.ActiveRenderType = value; }
        }

        protected override void BindFormToData()
        {
            if (EntitySearchItem != null)
            {
                Text = EntitySearchItem.DisplayName ?? Text;
                _descriptionLabel.Text = EntitySearchItem.DisplayName;
            }
            if (_newButton.Visible && (AddOnTheFlySecurableOperation != null && !EntityCommandRunner.IsAuthorized(AddOnTheFlySecurableOperation)))
            {
                _newButton.Enabled = false;
            }
            if (ShowAllResultsOnStartup)
            {
                RunSearch();
            }
        }

        private void RunSearch()
        {
            _rows = EntitySearchRunner.Search(EntitySearchItem, _searchTextBox.Text, this);
            _grid.InitializeGrid(TDE.Credentials, _rows.DefaultView);
            foreach (DataColumn column in _rows.Columns)
            {
                if (_grid.ActiveView.Columns[column.ColumnName] == null)
                {
                    _grid.ActiveView.Columns.Add(new BrariVanGridColumn { FieldName = column.ColumnName, Caption = column.ColumnName, Visible = true });
                }
            }
        }

        /// <summary>
        /// Runs the item's preview command (when it allows previewing) on this window's grid: a copy of the
        /// module's command, so that the module's own keeps working on its explorer.
        /// </summary>
        private void Preview(PreviewEventArgs e)
        {
            if (_previewCommand == null && EntitySearchItem != null && EntitySearchItem.AllowPreviewing)
            {
                ApplicationCommand command = EntitySearchRunner.FindCommand(EntitySearchItem, EntitySearchItem.ShowItemPreviewCommandName);
                _previewCommand = command == null ? null : (ApplicationCommand)command.Clone();
            }
            if (_previewCommand == null)
            {
                return;
            }
            _previewCommand.ApplicationWindow = this;
            _previewCommand.Data = _grid;
            _previewCommand.Execute(this);
            e.Handled = _previewCommand.Result is bool && (bool)_previewCommand.Result;
        }

        private void CreateNew()
        {
            CreateEntityCommand command = EntitySearchRunner.FindCommand(EntitySearchItem, EntitySearchItem == null ? null : EntitySearchItem.CreateCommandName) as CreateEntityCommand;
            object created = EntityCommandRunner.RunCreate(command, this, _searchTextBox.Text);
            if (created != null)
            {
                SelectedEntity = command.NewEntity ?? created;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Accept()
        {
            DataRowView view = _grid.SelectedRow as DataRowView;
            DataRow row = view != null ? view.Row : _grid.SelectedRow as DataRow;
            if (row == null)
            {
                return;
            }
            SelectedEntity = EntitySearchRunner.ToEntity(EntitySearchItem, row, this);
            if (SelectedEntity != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }

    /// <summary>A modeless window that searches the records of a module.</summary>
    public class ModuleSearchDialog : EntitySearchDialog
    {
        public ModuleSearchDialog()
        {
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }

    /// <summary>The search box of an explorer's or window's tool bar.</summary>
    public class BrariVanSearchToolStripPanel : BrariVanToolStripPanel
    {
        private readonly BrariVanToolStrip _toolStrip;
        private readonly ToolStripTextBox _searchTextBox;
        private readonly ToolStripButton _searchButton;

        public BrariVanSearchToolStripPanel(string settingsKey)
        {
            _toolStrip = new BrariVanToolStrip { Name = "searchToolStrip", SettingsKey = settingsKey, Dock = DockStyle.None };
            _searchTextBox = new ToolStripTextBox { Name = "searchTextBox" };
            _searchButton = new ToolStripButton { Name = "searchButton", Text = "Search" };
            _toolStrip.Items.Add(_searchTextBox);
            _toolStrip.Items.Add(_searchButton);
            Controls.Add(_toolStrip);
            _searchButton.Click += delegate { RunSearch(); };
            _searchTextBox.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    RunSearch();
                }
            };
        }

        public override BrariVanToolStrip ToolStrip
        {
            get { return _toolStrip; }
        }

        /// <summary>What the search box searches.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EntitySearchItem SelectedEntitySearchItem { get; set; }

        private void RunSearch()
        {
            ModuleSearchDialog dialog = new ModuleSearchDialog { EntitySearchItem = SelectedEntitySearchItem };
            dialog.Show();
        }
    }
}
