// Stand-in for the client's detail list (BrariVan.Application.Framework.WinForms): a list of items (for
// example notes or reviewers) with summary, info and description fields, and action buttons made from
// a context menu's items that act on the selected item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>How a detail list shows its actions.</summary>
    public enum ActionDisplayMode
    {
        Single,
        Buttons,
        ButtonsWithDropDown,
        SplitButton,
        Multi
    }

    /// <summary>A button of a detail list that runs one action (the menu item in its Tag).</summary>
    public class DetailListActionButton : Button
    {
        /// <summary>The position of the action among the list's actions.</summary>
        public int Index { get; internal set; }
    }

    public class UpdateActionButtonEventArgs : EventArgs
    {
        public UpdateActionButtonEventArgs(DetailListActionButton actionButton, object detailsRow)
        {
            ActionButton = actionButton;
            DetailsRow = detailsRow;
        }

        public DetailListActionButton ActionButton { get; private set; }

        /// <summary>The selected item.</summary>
        public object DetailsRow { get; private set; }
    }

    /// <summary>The fields of one part of a detail list.</summary>
    public class DetailListFieldCollection : List<string>
    {
        public void AddField(string fieldName)
        {
            Add(fieldName);
        }

        /// <summary>Adds a field with the caption of its column.</summary>
        public void AddField(string fieldName, string caption)
        {
            Add(fieldName);
        }
    }

    public class DetailListControl : BrariVanPanel
    {
        public delegate void UpdateActionButtonEventHandler(object sender, UpdateActionButtonEventArgs e);

        private readonly DetailListFieldCollection _summaryFields = new DetailListFieldCollection();
        private readonly DetailListFieldCollection _infoFields = new DetailListFieldCollection();
        private readonly DetailListFieldCollection _descriptionFields = new DetailListFieldCollection();
        private readonly GridControl _gridControl;
        private readonly GridView _view;
        private readonly GridView _descriptionView;
        private readonly FlowLayoutPanel _buttonPanel;
        private readonly List<DetailListActionButton> _buttons = new List<DetailListActionButton>();
        private ContextMenuStrip _actions;
        private object _dataSource;
        private string _sortedBy;
        private ColumnSortOrder _sortOrder = ColumnSortOrder.Descending;

        public DetailListControl()
        {
            _view = new GridView();
            _descriptionView = new GridView();
            _gridControl = new GridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            _gridControl.MainView = _view;
            _buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            Controls.Add(_gridControl);
            Controls.Add(_buttonPanel);
            MaxButtons = 4;
            ActionMode = ActionDisplayMode.Buttons;
            _view.FocusedRowChanged += delegate { UpdateActionButtons(); };
            _gridControl.DoubleClick += OnGridDoubleClick;
            _gridControl.KeyDown += OnGridKeyDown;
        }

        public event UpdateActionButtonEventHandler UpdateActionButton;

        public event EventHandler ProcessGridDoubleClick;

        public event KeyEventHandler ProcessGridKey;

        /// <summary>The actions of the selected item (a button is made of each item).</summary>
        [DefaultValue(null)]
        public ContextMenuStrip Actions
        {
            get { return _actions; }
            set
            {
                _actions = value;
                BuildButtons();
            }
        }

        /// <summary>The action that a double click (or Enter) runs.</summary>
        [DefaultValue(null)]
        public ToolStripMenuItem DefaultAction { get; set; }

        public ActionDisplayMode ActionMode { get; set; }

        [DefaultValue(4)]
        public int MaxButtons { get; set; }

        public bool AlwaysShowActionDropDown { get; set; }

        public bool ShowSortHeader { get; set; }

        /// <summary>Whether a space separates the info fields from the summary.</summary>
        public bool ShowInfoSpacer { get; set; }

        public bool ShowInfoFieldHeaders { get; set; }

        public bool ShowDescriptionFieldHeaders { get; set; }

        public bool ShowDescriptionInDetail { get; set; }

        public Color SummaryBackColor { get; set; }

        public Font SummaryFont { get; set; }

        public Color InfoFieldHeaderBackColor { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return _sortOrder; }
            set
            {
                _sortOrder = value;
                ApplySort();
            }
        }

        /// <summary>The field the items are sorted by (null: the data source's order).</summary>
        [DefaultValue(null)]
        public string SortedBy
        {
            get { return _sortedBy; }
            set
            {
                _sortedBy = value;
                ApplySort();
            }
        }

        [Browsable(false)]
        public DetailListFieldCollection SummaryFields
        {
            get { return _summaryFields; }
        }

        [Browsable(false)]
        public DetailListFieldCollection InfoFields
        {
            get { return _infoFields; }
        }

        [Browsable(false)]
        public DetailListFieldCollection DescriptionFields
        {
            get { return _descriptionFields; }
        }

        /// <summary>The view of the items.</summary>
        [Browsable(false)]
        public ColumnView View
        {
            get { return _view; }
        }

        /// <summary>The view of the selected item's description.</summary>
        [Browsable(false)]
        public GridView DescriptionView
        {
            get { return _descriptionView; }
        }

        /// <summary>The selected item.</summary>
        [Browsable(false)]
        public object SelectedItem
        {
            get { return _view.GetRow(_view.FocusedRowHandle); }
        }

        /// <summary>Shows the items of a list (null: none).</summary>
        public void SetDataSource(object dataSource)
        {
            object selected = SelectedItem;
            _dataSource = dataSource;
            _gridControl.DataSource = dataSource;
            _descriptionView.DataSource = dataSource;
            BuildView();
            int handle = selected != null ? _view.GetRowHandle(selected) : -1;
            _view.FocusedRowHandle = _view.IsValidRowHandle(handle) ? handle : (_view.DataRowCount > 0 ? 0 : -1);
            UpdateActionButtons();
        }

        /// <summary>Makes the columns of the summary, info and description fields.</summary>
        public void BuildView()
        {
            _view.BeginUpdate();
            try
            {
                foreach (DetailListFieldCollection fields in new[] { _summaryFields, _infoFields, _descriptionFields })
                {
                    foreach (string field in fields)
                    {
                        if (!string.IsNullOrEmpty(field) && _view.Columns[field] == null)
                        {
                            GridColumn column = _view.Columns.AddField(field);
                            column.Visible = true;
                        }
                    }
                }
            }
            finally
            {
                _view.EndUpdate();
            }
            ApplySort();
        }

        /// <summary>Forgets the fields (and their columns).</summary>
        public void ClearFields()
        {
            _summaryFields.Clear();
            _infoFields.Clear();
            _descriptionFields.Clear();
            _view.Columns.Clear();
        }

        /// <summary>Shows the selected item's new values.</summary>
        public void RefreshActiveRow()
        {
            _view.RefreshData();
            UpdateActionButtons();
        }

        /// <summary>Selects an item (once it is in the list).</summary>
        public void MakeItemVisible(object item)
        {
            int handle = _view.GetRowHandle(item);
            if (_view.IsValidRowHandle(handle))
            {
                _view.FocusedRowHandle = handle;
            }
        }

        private void ApplySort()
        {
            if (string.IsNullOrEmpty(_sortedBy))
            {
                return;
            }
            GridColumn column = _view.Columns[_sortedBy] ?? _view.Columns.AddField(_sortedBy);
            _view.SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(column, _sortOrder) }, 0);
        }

        private void BuildButtons()
        {
            foreach (DetailListActionButton button in _buttons)
            {
                _buttonPanel.Controls.Remove(button);
                button.Dispose();
            }
            _buttons.Clear();
            if (_actions == null)
            {
                return;
            }
            int index = 0;
            foreach (ToolStripItem item in _actions.Items)
            {
                if (index >= MaxButtons)
                {
                    break;
                }
                ToolStripItem action = item;
                DetailListActionButton button = new DetailListActionButton { Text = item.Text, Tag = item, Index = index, AutoSize = true };
                button.Click += delegate { action.PerformClick(); };
                _buttons.Add(button);
                _buttonPanel.Controls.Add(button);
                index++;
            }
            UpdateActionButtons();
        }

        private void UpdateActionButtons()
        {
            object selected = SelectedItem;
            foreach (DetailListActionButton button in _buttons)
            {
                ToolStripItem item = button.Tag as ToolStripItem;
                button.Text = item != null ? item.Text : button.Text;
                button.Enabled = selected != null && (item == null || item.Enabled) && !ReadOnly;
                UpdateActionButtonEventHandler handler = UpdateActionButton;
                if (handler != null && selected != null)
                {
                    handler(this, new UpdateActionButtonEventArgs(button, selected));
                }
            }
        }

        private void OnGridDoubleClick(object sender, EventArgs e)
        {
            EventHandler handler = ProcessGridDoubleClick;
            if (handler != null)
            {
                handler(this, e);
            }
            else if (DefaultAction != null && SelectedItem != null)
            {
                DefaultAction.PerformClick();
            }
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            KeyEventHandler handler = ProcessGridKey;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
