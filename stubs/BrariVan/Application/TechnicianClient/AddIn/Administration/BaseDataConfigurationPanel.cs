// Stand-in for the Administration add-in's base data panel
// (BrariVan.Application.TechnicianClient.AddIn.Administration): a grid of one base data table with New, Open
// and Delete, each run through the command that the module gives for it.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class BaseDataConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// The grid of the table's rows.
        /// </summary>
        protected BrariVanGrid baseDataGrid;

        private readonly Button _newButton = new Button();
        private readonly Button _openButton = new Button();
        private readonly Button _deleteButton = new Button();
        private readonly Label _titleLabel = new Label();

        public BaseDataConfigurationPanel(string panelName, string title, string entityName, ViewDefinition viewDefinition,
            CreateEntityCommand createEntityCommand, OpenLookupTableEntityCommand openEntityCommand, DeleteBaseDataCommand deleteBaseDataCommand,
            string keyFieldName, Image largeImage, Icon smallIcon, int helpContextId)
        {
            Name = panelName;
            Title = title;
            EntityName = entityName;
            ViewDefinition = viewDefinition;
            CreateEntityCommand = createEntityCommand;
            OpenEntityCommand = openEntityCommand;
            DeleteBaseDataCommand = deleteBaseDataCommand;
            KeyFieldName = keyFieldName;
            LargeImage = largeImage;
            SmallIcon = smallIcon;
            HelpContextId = helpContextId;

            baseDataGrid = new BrariVanGrid { Name = "baseDataGrid", Dock = DockStyle.Fill, MultiSelect = deleteBaseDataCommand == null || deleteBaseDataCommand.SupportsMultiDelete };
            if (viewDefinition != null)
            {
                baseDataGrid.ViewDefinitions.Add(viewDefinition);
            }
            baseDataGrid.DoubleClick += (sender, e) => OpenSelected();

            _titleLabel.Dock = DockStyle.Top;
            _titleLabel.Height = 24;
            _titleLabel.Text = title;
            _newButton.Name = "newButton";
            _newButton.Text = "New";
            _newButton.Click += (sender, e) => CreateNew();
            _openButton.Name = "openButton";
            _openButton.Text = "Open";
            _openButton.Click += (sender, e) => OpenSelected();
            _deleteButton.Name = "deleteButton";
            _deleteButton.Text = "Delete";
            _deleteButton.Click += (sender, e) => DeleteSelected();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(_newButton);
            buttons.Controls.Add(_openButton);
            buttons.Controls.Add(_deleteButton);

            Controls.Add(baseDataGrid);
            Controls.Add(buttons);
            Controls.Add(_titleLabel);
        }

        public string EntityName { get; private set; }

        public ViewDefinition ViewDefinition { get; private set; }

        public CreateEntityCommand CreateEntityCommand { get; private set; }

        public OpenLookupTableEntityCommand OpenEntityCommand { get; private set; }

        public DeleteBaseDataCommand DeleteBaseDataCommand { get; private set; }

        /// <summary>
        /// The column that holds a row's id.
        /// </summary>
        public string KeyFieldName { get; private set; }

        /// <summary>
        /// The key of the grid's saved layout.
        /// </summary>
        public string ViewKey
        {
            get { return baseDataGrid.ViewKey; }
            set { baseDataGrid.ViewKey = value; }
        }

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        public void Save()
        {
        }

        public void Cancel()
        {
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            baseDataGrid.InitializeGrid(TDE.Credentials);
        }

        /// <summary>
        /// Runs the create command; a new entity shows after the grid is read again.
        /// </summary>
        public void CreateNew()
        {
            if (CreateEntityCommand == null)
            {
                return;
            }
            CreateEntityCommand.ApplicationWindow = TDE.ActiveWindow;
            CreateEntityCommand.Execute(this);
            baseDataGrid.RefreshData(false);
        }

        /// <summary>
        /// Runs the open command on the selected row: on the info object that the command reads by id
        /// (its RetrieveInfoObject) where it has one, else on the id.
        /// </summary>
        public void OpenSelected()
        {
            int id = SelectedId;
            if (OpenEntityCommand == null || id < 0)
            {
                return;
            }
            OpenEntityCommand.ApplicationWindow = TDE.ActiveWindow;
            MethodInfo retrieveInfoObject = OpenEntityCommand.GetType().GetMethod("RetrieveInfoObject", new[] { typeof(int) });
            OpenEntityCommand.InfoObject = retrieveInfoObject != null ? retrieveInfoObject.Invoke(OpenEntityCommand, new object[] { id }) : id;
            OpenEntityCommand.Execute(this);
            baseDataGrid.RefreshData(false);
        }

        /// <summary>
        /// Runs the delete command on the selected rows' ids.
        /// </summary>
        public void DeleteSelected()
        {
            if (DeleteBaseDataCommand == null)
            {
                return;
            }
            var ids = new IdCollection();
            foreach (BrariVanDataRow row in baseDataGrid.SelectedDataRows)
            {
                object value = row[KeyFieldName];
                if (value is int)
                {
                    ids.Add((int)value);
                }
            }
            if (ids.Count == 0)
            {
                return;
            }
            DeleteBaseDataCommand.EntityId = ids[0];
            DeleteBaseDataCommand.EntityIDs = ids.ToArray();
            DeleteBaseDataCommand.EntityName = ids.Count == 1 ? Convert.ToString(baseDataGrid.SelectedValue(KeyFieldName)) : EntityName;
            DeleteBaseDataCommand.Execute(this);
            baseDataGrid.RefreshData(false);
        }

        private int SelectedId
        {
            get
            {
                object value = baseDataGrid.SelectedValue(KeyFieldName);
                return value is int ? (int)value : -1;
            }
        }
    }
}
