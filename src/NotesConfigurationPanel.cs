/*
 * Shows and edits the help desk notes settings: a checkbox bound to JournalingEnabled through
 * notesBindingSource, and two radio buttons that map to the NotesSort direction. Loading is split
 * across three bind overrides: PreBindPanelToData fetches the NotesConfiguration from the help
 * desk configuration manager, BindPanelToData attaches it and selects a radio button, and
 * PostBindPanelToData hooks change events. Because handlers are attached last, selecting the
 * initial radio button raises no change notification. Edits are reported as in-memory changes, and
 * Save persists them only when IsDirty is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class NotesConfigurationPanel
            : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants
        private const int _panelTitleMetaId = 2140;
        private const int _panelHelpContextId = 1012;
        #endregion

        #region Fields
        /// <summary>
        /// Configuration object fetched in PreBindPanelToData; bound controls and the radio
        /// handlers write straight into it.
        /// </summary>
        NotesConfiguration _notesConfiguration;

        /// <summary>
        /// Compared case-insensitively against NotesSort.ToString(), so they must match the
        /// ListSortDirection member names.
        /// </summary>
        private const string _sortAscendingType = "Ascending";
        private const string _sortDescendingType = "Descending";

        private IContainer components;
        private TableLayoutPanel baseTableLayoutPanel;
        private BrariVanLabel _notesMainDescBrariVanLabel;
        private BrariVanCheckBox _enableJournalingBrariVanCheckBox;
        private BrariVanLabel _newEntryOrderBrariVanLabel;
        private BrariVanRadioButton _newAtTopBrariVanRadioButton;
        private BrariVanRadioButton _newAtBottomBrariVanRadioButton;
        private BrariVanLabel _noteDescBrariVanLabel;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BindingSource notesBindingSource;
        private BrariVanPictureBox _notesBrariVanPictureBox;
        #endregion

        #region Constructors
        public NotesConfigurationPanel()
        {
            // InitializeComponent sets Name to "NotesConfigurationPanel", so the assignment below
            // must come after it to take effect.
            InitializeComponent();
            
            // This panel requires a name so that panels that live in add-ins can still 
            // support user role restrictions based on panel name.
            //
            this.Name = "HelpDeskNotesConfigurationPanel";

            _largeImage = Resources._10___journal.ToBitmap();
            _smallIcon = Resources._10___journal_small_icon;
            _helpContextId = _panelHelpContextId;
            _title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaId, LocalizerDataType.Metadata);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Explicit interface member that reports the control's Name, which is
        /// "HelpDeskNotesConfigurationPanel" once construction finishes.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }
        #endregion

        #region Methods
        protected override void PreBindPanelToData()
        {
            _notesConfiguration = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.NotesConfiguration;
        }

        protected override void BindPanelToData()
        {
            notesBindingSource.DataSource = _notesConfiguration;
            LoadNotesSortOrder();
        }
        
        protected override void PostBindPanelToData()
        {
            SubscribeToPanelEvents();
        }

        /// <summary>
        /// Nothing is written unless a change has marked the panel dirty; after saving, listeners
        /// are told the stored data changed.
        /// </summary>
        public void Save()
        {
            if (IsDirty)
            {
                _notesConfiguration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.PersistedDataChanged);
            }
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// The name passed here matches the one the constructor assigns to the panel.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                    HelpDeskConfigurationPanelFactory.Instance, "HelpDeskNotesConfigurationPanel",
                            _panelTitleMetaId, Resources._10___journal_small_icon);
        }

        /// <summary>
        /// Ascending means new entries go at the bottom; any other value, including Descending,
        /// selects new at top.
        /// </summary>
        private void LoadNotesSortOrder()
        {
            if (string.Compare(_notesConfiguration.NotesSort.ToString(), _sortAscendingType, true) == 0)
            {
                _newAtTopBrariVanRadioButton.Checked = false;
                _newAtBottomBrariVanRadioButton.Checked = true;
            }
            else
            {
                _newAtTopBrariVanRadioButton.Checked = true;
                _newAtBottomBrariVanRadioButton.Checked = false;
            }
        }

        /// <summary>
        /// Each call adds another set of handlers, so calling it twice makes every edit notify
        /// twice.
        /// </summary>
        public void SubscribeToPanelEvents()
        {
            _enableJournalingBrariVanCheckBox.CheckStateChanged += new EventHandler(NotesPanelChanged);
            _newAtTopBrariVanRadioButton.CheckedChanged += new EventHandler(NewAtTopBrariVanRadioButton_CheckedChanged);
            _newAtBottomBrariVanRadioButton.CheckedChanged += new EventHandler(NewAtBottomBrariVanRadioButton_CheckedChanged);
        }

        /// <summary>
        /// CheckedChanged fires on both buttons when the selection moves; the Checked test lets
        /// only the newly selected button write NotesSort, so one notification is raised.
        /// </summary>
        private void NewAtTopBrariVanRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_newAtTopBrariVanRadioButton.Checked)
            {
                _notesConfiguration.NotesSort = ListSortDirection.Descending;
                DoPanelChanged(ConfigurationPanelChangeType.InMemoryDataChanged);
            }
        }

        private void NewAtBottomBrariVanRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_newAtBottomBrariVanRadioButton.Checked)
            {
                _notesConfiguration.NotesSort = ListSortDirection.Ascending;
                DoPanelChanged(ConfigurationPanelChangeType.InMemoryDataChanged);
            }
        }

        /// <summary>
        /// The checkbox value itself reaches JournalingEnabled through data binding; this handler
        /// only reports the change.
        /// </summary>
        private void NotesPanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.InMemoryDataChanged);
        }

        /// <summary>
        /// The components container owns notesBindingSource and tableLayoutOrganizer, so disposing
        /// it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The binding source starts with the NotesConfiguration type so the Checked binding can
        /// resolve JournalingEnabled; BindPanelToData later swaps in the real instance. Each
        /// control is added to MetadataIds with a numeric id before ConsolidateMetadataIds runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NotesConfigurationPanel));
            MetadataLeaf pictureBoxMetadataLeaf = new MetadataLeaf();
            MetadataLeaf mainDescLabelMetadataLeaf = new MetadataLeaf();
            MetadataLeaf enableJournalingMetadataLeaf = new MetadataLeaf();
            MetadataLeaf newEntryOrderMetadataLeaf = new MetadataLeaf();
            MetadataLeaf noteDescMetadataLeaf = new MetadataLeaf();
            MetadataLeaf newAtTopMetadataLeaf = new MetadataLeaf();
            MetadataLeaf newAtBottomMetadataLeaf = new MetadataLeaf();
            this._notesBrariVanPictureBox = new BrariVanPictureBox();
            this._notesMainDescBrariVanLabel = new BrariVanLabel();
            this._enableJournalingBrariVanCheckBox = new BrariVanCheckBox();
            this.notesBindingSource = new BindingSource(this.components);
            this._newEntryOrderBrariVanLabel = new BrariVanLabel();
            this._noteDescBrariVanLabel = new BrariVanLabel();
            this._newAtTopBrariVanRadioButton = new BrariVanRadioButton();
            this._newAtBottomBrariVanRadioButton = new BrariVanRadioButton();
            this.baseTableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutOrganizer = new TableLayoutOrganizer(this.components);
            ((ISupportInitialize)(this._notesBrariVanPictureBox)).BeginInit();
            ((ISupportInitialize)(this.notesBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _notesBrariVanPictureBox
            // 
            this._notesBrariVanPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.baseTableLayoutPanel.SetColumnSpan(this._notesBrariVanPictureBox, 2);
            this._notesBrariVanPictureBox.Location = new Point(0, 88);
            this._notesBrariVanPictureBox.Margin = new Padding(0, 10, 0, 0);
            this._notesBrariVanPictureBox.Name = "_notesBrariVanPictureBox";
            this._notesBrariVanPictureBox.Size = new Size(406, 14);
            this._notesBrariVanPictureBox.TabIndex = 9;
            this._notesBrariVanPictureBox.TabStop = false;
            // 
            // _notesMainDescBrariVanLabel
            // 
            this._notesMainDescBrariVanLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._notesMainDescBrariVanLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._notesMainDescBrariVanLabel, 2);
            this._notesMainDescBrariVanLabel.Location = new Point(0, 0);
            this._notesMainDescBrariVanLabel.Margin = new Padding(0);
            this._notesMainDescBrariVanLabel.Name = "_notesMainDescBrariVanLabel";
            this._notesMainDescBrariVanLabel.Size = new Size(406, 78);
            this._notesMainDescBrariVanLabel.TabIndex = 0;
            this._notesMainDescBrariVanLabel.Text = resources.GetString("_notesMainDescBrariVanLabel.Text");
            // 
            // _enableJournalingBrariVanCheckBox
            // 
            this._enableJournalingBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._enableJournalingBrariVanCheckBox.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._enableJournalingBrariVanCheckBox, 2);
            this._enableJournalingBrariVanCheckBox.DataBindings.Add(new Binding("Checked", this.notesBindingSource, "JournalingEnabled", true));
            this._enableJournalingBrariVanCheckBox.Location = new Point(0, 112);
            this._enableJournalingBrariVanCheckBox.Margin = new Padding(0, 10, 0, 0);
            this._enableJournalingBrariVanCheckBox.Name = "_enableJournalingBrariVanCheckBox";
            this._enableJournalingBrariVanCheckBox.Size = new Size(406, 17);
            this._enableJournalingBrariVanCheckBox.TabIndex = 3;
            this._enableJournalingBrariVanCheckBox.Text = "Enable the journaling feature for the BrariVan! help Desk?";
            this._enableJournalingBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // notesBindingSource
            // 
            this.notesBindingSource.DataSource = typeof(NotesConfiguration);
            // 
            // _newEntryOrderBrariVanLabel
            // 
            this._newEntryOrderBrariVanLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._newEntryOrderBrariVanLabel.AutoSize = true;
            this._newEntryOrderBrariVanLabel.Location = new Point(0, 139);
            this._newEntryOrderBrariVanLabel.Margin = new Padding(0, 10, 10, 0);
            this._newEntryOrderBrariVanLabel.Name = "_newEntryOrderBrariVanLabel";
            this.baseTableLayoutPanel.SetRowSpan(this._newEntryOrderBrariVanLabel, 2);
            this._newEntryOrderBrariVanLabel.Size = new Size(286, 13);
            this._newEntryOrderBrariVanLabel.TabIndex = 4;
            this._newEntryOrderBrariVanLabel.Text = "In which order would you like new entries to be displayed?";
            // 
            // _noteDescBrariVanLabel
            // 
            this._noteDescBrariVanLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._noteDescBrariVanLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._noteDescBrariVanLabel, 2);
            this._noteDescBrariVanLabel.Location = new Point(0, 185);
            this._noteDescBrariVanLabel.Margin = new Padding(0, 10, 0, 0);
            this._noteDescBrariVanLabel.Name = "_noteDescBrariVanLabel";
            this._noteDescBrariVanLabel.Size = new Size(406, 26);
            this._noteDescBrariVanLabel.TabIndex = 7;
            this._noteDescBrariVanLabel.Text = "Note: If this option is changed for existing work orders, you may have to manually adjust the chronological order of current data entries.";
            // 
            // _newAtTopBrariVanRadioButton
            // 
            this._newAtTopBrariVanRadioButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._newAtTopBrariVanRadioButton.AutoSize = true;
            this._newAtTopBrariVanRadioButton.Location = new Point(296, 139);
            this._newAtTopBrariVanRadioButton.Margin = new Padding(0, 10, 0, 0);
            this._newAtTopBrariVanRadioButton.Name = "_newAtTopBrariVanRadioButton";
            this._newAtTopBrariVanRadioButton.Size = new Size(110, 17);
            this._newAtTopBrariVanRadioButton.TabIndex = 5;
            this._newAtTopBrariVanRadioButton.TabStop = true;
            this._newAtTopBrariVanRadioButton.Text = "New at top";
            this._newAtTopBrariVanRadioButton.UseVisualStyleBackColor = true;
            // 
            // _newAtBottomBrariVanRadioButton
            // 
            this._newAtBottomBrariVanRadioButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._newAtBottomBrariVanRadioButton.AutoSize = true;
            this._newAtBottomBrariVanRadioButton.Location = new Point(296, 158);
            this._newAtBottomBrariVanRadioButton.Margin = new Padding(0, 2, 0, 0);
            this._newAtBottomBrariVanRadioButton.Name = "_newAtBottomBrariVanRadioButton";
            this._newAtBottomBrariVanRadioButton.Size = new Size(110, 17);
            this._newAtBottomBrariVanRadioButton.TabIndex = 6;
            this._newAtBottomBrariVanRadioButton.TabStop = true;
            this._newAtBottomBrariVanRadioButton.Text = "New at bottom";
            this._newAtBottomBrariVanRadioButton.UseVisualStyleBackColor = true;
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 2;
            this.baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._notesBrariVanPictureBox, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._notesMainDescBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._enableJournalingBrariVanCheckBox, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._newEntryOrderBrariVanLabel, 0, 3);
            this.baseTableLayoutPanel.Controls.Add(this._noteDescBrariVanLabel, 0, 5);
            this.baseTableLayoutPanel.Controls.Add(this._newAtTopBrariVanRadioButton, 1, 3);
            this.baseTableLayoutPanel.Controls.Add(this._newAtBottomBrariVanRadioButton, 1, 4);
            this.baseTableLayoutPanel.Dock = DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new Point(0, 0);
            this.baseTableLayoutPanel.Margin = new Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 6;
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.baseTableLayoutPanel.Size = new Size(406, 219);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // NotesConfigurationPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            pictureBoxMetadataLeaf.ComponentName = "_notesBrariVanPictureBox";
            pictureBoxMetadataLeaf.Id = 2142;
            pictureBoxMetadataLeaf.ThisComponent = this._notesBrariVanPictureBox;
            mainDescLabelMetadataLeaf.ComponentName = "_notesMainDescBrariVanLabel";
            mainDescLabelMetadataLeaf.Id = 2141;
            mainDescLabelMetadataLeaf.ThisComponent = this._notesMainDescBrariVanLabel;
            enableJournalingMetadataLeaf.ComponentName = "_enableJournalingBrariVanCheckBox";
            enableJournalingMetadataLeaf.Id = 2143;
            enableJournalingMetadataLeaf.ThisComponent = this._enableJournalingBrariVanCheckBox;
            newEntryOrderMetadataLeaf.ComponentName = "_newEntryOrderBrariVanLabel";
            newEntryOrderMetadataLeaf.Id = 2144;
            newEntryOrderMetadataLeaf.ThisComponent = this._newEntryOrderBrariVanLabel;
            noteDescMetadataLeaf.ComponentName = "_noteDescBrariVanLabel";
            noteDescMetadataLeaf.Id = 2147;
            noteDescMetadataLeaf.ThisComponent = this._noteDescBrariVanLabel;
            newAtTopMetadataLeaf.ComponentName = "_newAtTopBrariVanRadioButton";
            newAtTopMetadataLeaf.Id = 2145;
            newAtTopMetadataLeaf.ThisComponent = this._newAtTopBrariVanRadioButton;
            newAtBottomMetadataLeaf.ComponentName = "_newAtBottomBrariVanRadioButton";
            newAtBottomMetadataLeaf.Id = 2146;
            newAtBottomMetadataLeaf.ThisComponent = this._newAtBottomBrariVanRadioButton;
            this.MetadataIds.Add(pictureBoxMetadataLeaf);
            this.MetadataIds.Add(mainDescLabelMetadataLeaf);
            this.MetadataIds.Add(enableJournalingMetadataLeaf);
            this.MetadataIds.Add(newEntryOrderMetadataLeaf);
            this.MetadataIds.Add(noteDescMetadataLeaf);
            this.MetadataIds.Add(newAtTopMetadataLeaf);
            this.MetadataIds.Add(newAtBottomMetadataLeaf);
            this.Name = "NotesConfigurationPanel";
            this.Size = new Size(406, 219);
            this.ConsolidateMetadataIds();
            ((ISupportInitialize)(this._notesBrariVanPictureBox)).EndInit();
            ((ISupportInitialize)(this.notesBindingSource)).EndInit();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
