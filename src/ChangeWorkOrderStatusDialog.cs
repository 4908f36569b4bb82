/*
 * Shows a dialog where the user picks a new status for a work order and writes a note to go with
 * it. The status list is loaded from the database once, sorted by display order, and stripped of
 * statuses that cannot be chosen. It is then bound to a combo box with id 1 preselected. Picking a
 * status whose system status is Closed shows the completion date picker and turns the note panel
 * into a resolution note with another localized caption. Any other status undoes both changes.
 * Callers read the chosen status and date through the public properties, and the note is edited
 * through a proxy built around the base's editable object.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class ChangeWorkOrderStatusDialog : BrariVanDialog
    {
        public const string WorkOrderStatusSortFieldName = "DisplayOrder";
        public const int ClosedStatusId = 2;
        /// <summary>
        /// Matched against the combo box's ValueMember "Id" in BindStatuses.
        /// </summary>
        public const int DefaultStatusId = 1;
        
        /// <summary>
        /// Both ids go to the localizer to fetch the note group box caption for other and Closed
        /// statuses. The first is also the group box's metadata id in InitializeComponent.
        /// </summary>
        private const int AddANoteGroupBoxLabelMetadataId = 1455;
        private const int AddResolutionNoteGroupBoxLabelMetadataId = 1725;

        private WorkOrderStatusCollection _workOrderStatuses;
        private WorkOrderNoteProxy _workOrderNoteProxy;

        private System.ComponentModel.IContainer components;
        private DialogButtonBar dialogButtonBar;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVanLabel descriptionLabel;
        private BrariVanLabeledComboBox statusComboBox;
        private BrariVanLabeledDateTimePicker dateCompletedDateTimePicker;
        private BrariVanGroupBox noteGroupBox;
        private NoteEditPanel noteEditPanel;
        
        [Browsable(false)]
        public WorkOrderStatus WorkOrderStatus
        {
            // Returns null when nothing is selected or the selected item is not a WorkOrderStatus.
            get { return this.statusComboBox.SelectedItem as WorkOrderStatus; }
        }

        [Browsable(false)]
        public DateTime DateCompleted
        {
            // PreBindFormToData sets this to DateTime.Now, so it returns that time even while the
            // picker is hidden.
            get { return this.dateCompletedDateTimePicker.DateTime; }
        }

        private WorkOrderNote WorkOrderNote
        {
            // Null when the editable object passed to the constructor is not a WorkOrderNote.
            get { return this.EditableObject as WorkOrderNote; }
        }

        public WorkOrderNoteProxy WorkOrderNoteProxy
        {
            get
            {
                // Built lazily from WorkOrderNote on first read unless the setter supplied a proxy
                // beforehand.
                if (_workOrderNoteProxy == null)
                {
                    _workOrderNoteProxy = new WorkOrderNoteProxy(this.WorkOrderNote);
                }
                return _workOrderNoteProxy;
            }
            set { _workOrderNoteProxy = value; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return HelpDeskModuleErrorCode.CloseChangeWorkOrderStatus; }
        }

        private WorkOrderStatusCollection WorkOrderStatuses
        {
            get
            {
                // Cached, so the query and filtering run only on the first read for each dialog
                // instance.
                if (_workOrderStatuses == null)
                {
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        // The variable is reassigned to the connected session, so the finally
                        // block closes whatever Connect returned. If Connect throws, it closes the
                        // session opened above.
                        using (dbSession = dbSession.Connect())
                        {
                            _workOrderStatuses = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAllWorkOrderStatuses(dbSession);
                        }
                    }
                    finally
                    {
                        dbSession.Close();
                    }

                    // When sorting is unsupported, the statuses keep the order the service
                    // returned.
                    if (_workOrderStatuses.SupportsSorting)
                    {
                        _workOrderStatuses.ApplySort(WorkOrderStatusSortFieldName, System.ComponentModel.ListSortDirection.Ascending);
                    }

                    // Walking backwards keeps the indices still to visit valid after a removal.
                    // With five items, removing index 3 leaves indices 0 to 2 where they were.
                    for (int i = _workOrderStatuses.Count - 1; i >= 0; i--)
                    {
                        WorkOrderStatus wo = _workOrderStatuses[i];
                        if (!wo.CanBeChosen)
                        {
                            _workOrderStatuses.Remove(wo);
                        }
                    }
                }

                return _workOrderStatuses;
            }
        }
        
        public ChangeWorkOrderStatusDialog(WorkOrderNote workOrderNote, DBSession dbSession)
            : base(workOrderNote, dbSession)
        {
            InitializeComponent();
        }

        protected override void PreBindFormToData()
        {
            // Stays hidden until ShowFieldsForSelectedStatus sees a Closed status.
            this.dateCompletedDateTimePicker.Visible = false;
            this.dateCompletedDateTimePicker.DateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateCompletedDateTimePicker.DateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateCompletedDateTimePicker.DateTime = DateTime.Now;
        }

        protected override void BindFormToData()
        {
            this.BindStatuses();
            // The note panel only gets an active note when TDE is running.
            if (TDE.IsRunning)
            {
                this.noteEditPanel.ActiveNote = this.WorkOrderNoteProxy;
                this.noteEditPanel.NoteMemo.AcceptsReturn = true;
            }
        }

        private void BindStatuses()
        {
            // The data source must be set before SelectedValue so the default id has items to
            // match.
            this.statusComboBox.DataSource = this.WorkOrderStatuses;
            this.statusComboBox.SelectedValue = DefaultStatusId;
        }

        #region Event Handlers
        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form, after which the caller reads
            // WorkOrderStatus and DateCompleted.
            this.DialogResult = DialogResult.OK;
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        private void statusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowFieldsForSelectedStatus();
        }
        #endregion

        private void ShowFieldsForSelectedStatus()
        {
            WorkOrderStatus workOrderStatus = this.statusComboBox.SelectedItem as WorkOrderStatus;
            // A null selection, for example an empty filtered list, falls through to the
            // non-Closed layout.
            if (workOrderStatus != null && workOrderStatus.SystemStatus.Equals(WorkOrderSystemStatus.Closed))
            {
                this.noteEditPanel.IsResolutionNote = true;
                this.dateCompletedDateTimePicker.Visible = true;
                this.noteGroupBox.Text = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(AddResolutionNoteGroupBoxLabelMetadataId);
            }
            else
            {
                this.noteEditPanel.IsResolutionNote = false;
                this.dateCompletedDateTimePicker.Visible = false;
                this.noteGroupBox.Text = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(AddANoteGroupBoxLabelMetadataId);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf helpButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf noteMemoMetadataLeaf = new MetadataLeaf();
            MetadataLeaf privateNoteCheckBoxMetadataLeaf = new MetadataLeaf();
            MetadataLeaf addButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf insertSolutionButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf insertKnowledgeBaseButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf resolutionActivityCodeLookUpEditMetadataLeaf = new MetadataLeaf();
            MetadataLeaf typeLookUpEditMetadataLeaf = new MetadataLeaf();
            MetadataLeaf activityCodeLookUpEditMetadataLeaf = new MetadataLeaf();
            MetadataLeaf firstTextBoxMetadataLeaf = new MetadataLeaf();
            MetadataLeaf secondTextBoxMetadataLeaf = new MetadataLeaf();
            MetadataLeaf resolutionDatePickerMetadataLeaf = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadataLeaf = new MetadataLeaf();
            MetadataLeaf statusComboBoxMetadataLeaf = new MetadataLeaf();
            MetadataLeaf dateCompletedMetadataLeaf = new MetadataLeaf();
            MetadataLeaf noteGroupBoxMetadataLeaf = new MetadataLeaf();
            MetadataContainer noteEditPanelMetadataContainer = new MetadataContainer();
            MetadataContainer dialogButtonBarMetadataContainer = new MetadataContainer();
            this.descriptionLabel = new BrariVanLabel();
            this.statusComboBox = new BrariVanLabeledComboBox();
            this.dateCompletedDateTimePicker = new BrariVanLabeledDateTimePicker();
            this.noteGroupBox = new BrariVanGroupBox();
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutOrganizer = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.noteEditPanel = new NoteEditPanel();
            this.noteGroupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(322, 26);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Select the status from the drop-down list below and then fill in any required information.";
            // 
            // statusComboBox
            // 
            this.statusComboBox.Caption = "Status:";
            this.statusComboBox.DataSource = null;
            this.statusComboBox.DisplayMember = "LocalizedName";
            this.statusComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.statusComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.statusComboBox.FormKey = null;
            this.statusComboBox.HasPaddingForErrorIcon = true;
            this.statusComboBox.Location = new System.Drawing.Point(0, 36);
            this.statusComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.statusComboBox.Name = "statusComboBox";
            this.statusComboBox.Size = new System.Drawing.Size(163, 36);
            this.statusComboBox.TabIndex = 1;
            this.statusComboBox.ValueMember = "Id";
            this.statusComboBox.SelectedIndexChanged += new System.EventHandler(this.statusComboBox_SelectedIndexChanged);
            // 
            // dateCompletedDateTimePicker
            // 
            this.dateCompletedDateTimePicker.Caption = "Date Completed:";
            this.dateCompletedDateTimePicker.DateTime = new DateTime(0L);
            this.dateCompletedDateTimePicker.DisplayFormatString = "g";
            this.dateCompletedDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateCompletedDateTimePicker.EditFormatString = "g";
            this.dateCompletedDateTimePicker.EditMask = "g";
            this.dateCompletedDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.dateCompletedDateTimePicker.FormKey = null;
            this.dateCompletedDateTimePicker.HasPaddingForErrorIcon = true;
            this.dateCompletedDateTimePicker.Location = new System.Drawing.Point(173, 36);
            this.dateCompletedDateTimePicker.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.dateCompletedDateTimePicker.Name = "dateCompletedDateTimePicker";
            this.dateCompletedDateTimePicker.Size = new System.Drawing.Size(154, 36);
            this.dateCompletedDateTimePicker.TabIndex = 2;
            this.dateCompletedDateTimePicker.Text = "1/1/0001 12:00 AM";
            this.dateCompletedDateTimePicker.Visible = false;
            // 
            // noteGroupBox
            // 
            this.noteGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.noteGroupBox, 2);
            this.noteGroupBox.Controls.Add(this.noteEditPanel);
            this.noteGroupBox.Location = new System.Drawing.Point(0, 82);
            this.noteGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 5);
            this.noteGroupBox.Name = "noteGroupBox";
            this.noteGroupBox.Padding = new System.Windows.Forms.Padding(10, 5, 5, 10);
            this.noteGroupBox.Size = new System.Drawing.Size(322, 226);
            this.noteGroupBox.TabIndex = 3;
            this.noteGroupBox.TabStop = false;
            this.noteGroupBox.Text = "Add a Note";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 323);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadataLeaf.ComponentName = "helpButton";
            helpButtonMetadataLeaf.Id = 1460;
            helpButtonMetadataLeaf.ThisComponent = null;
            cancelButtonMetadataLeaf.ComponentName = "cancelButton";
            cancelButtonMetadataLeaf.Id = 1462;
            cancelButtonMetadataLeaf.ThisComponent = null;
            acceptButtonMetadataLeaf.ComponentName = "acceptButton";
            acceptButtonMetadataLeaf.Id = 1461;
            acceptButtonMetadataLeaf.ThisComponent = null;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadataLeaf);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 15, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.statusComboBox, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dateCompletedDateTimePicker, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.noteGroupBox, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(327, 313);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // noteEditPanel
            // 
            this.noteEditPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.noteEditPanel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.noteEditPanel.BackColor = System.Drawing.Color.Transparent;
            this.noteEditPanel.Location = new System.Drawing.Point(10, 18);
            this.noteEditPanel.Margin = new System.Windows.Forms.Padding(0);
            noteMemoMetadataLeaf.ComponentName = "noteMemo";
            noteMemoMetadataLeaf.Id = 1458;
            noteMemoMetadataLeaf.ThisComponent = null;
            privateNoteCheckBoxMetadataLeaf.ComponentName = "privateNoteCheckBox";
            privateNoteCheckBoxMetadataLeaf.Id = 1459;
            privateNoteCheckBoxMetadataLeaf.ThisComponent = null;
            addButtonMetadataLeaf.ComponentName = "addButton";
            addButtonMetadataLeaf.Id = 1273;
            addButtonMetadataLeaf.ThisComponent = null;
            insertSolutionButtonMetadataLeaf.ComponentName = "insertSolutionButton";
            insertSolutionButtonMetadataLeaf.Id = -1;
            insertSolutionButtonMetadataLeaf.ThisComponent = null;
            insertKnowledgeBaseButtonMetadataLeaf.ComponentName = "insertKnowledgeBaseButton";
            insertKnowledgeBaseButtonMetadataLeaf.Id = -1;
            insertKnowledgeBaseButtonMetadataLeaf.ThisComponent = null;
            resolutionActivityCodeLookUpEditMetadataLeaf.ComponentName = "resolutionActivityCodeLookUpEdit";
            resolutionActivityCodeLookUpEditMetadataLeaf.Id = 1223;
            resolutionActivityCodeLookUpEditMetadataLeaf.ThisComponent = null;
            typeLookUpEditMetadataLeaf.ComponentName = "typeLookUpEdit";
            typeLookUpEditMetadataLeaf.Id = 1456;
            typeLookUpEditMetadataLeaf.ThisComponent = null;
            activityCodeLookUpEditMetadataLeaf.ComponentName = "activityCodeLookUpEdit";
            activityCodeLookUpEditMetadataLeaf.Id = 1457;
            activityCodeLookUpEditMetadataLeaf.ThisComponent = null;
            firstTextBoxMetadataLeaf.ComponentName = "textBox";
            firstTextBoxMetadataLeaf.Id = -1;
            firstTextBoxMetadataLeaf.ThisComponent = null;
            secondTextBoxMetadataLeaf.ComponentName = "textBox";
            secondTextBoxMetadataLeaf.Id = -1;
            secondTextBoxMetadataLeaf.ThisComponent = null;
            resolutionDatePickerMetadataLeaf.ComponentName = "resolutionDatePicker";
            resolutionDatePickerMetadataLeaf.Id = -1;
            resolutionDatePickerMetadataLeaf.ThisComponent = null;
            this.noteEditPanel.MetadataIds.Add(noteMemoMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(privateNoteCheckBoxMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(addButtonMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(insertSolutionButtonMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(insertKnowledgeBaseButtonMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(resolutionActivityCodeLookUpEditMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(typeLookUpEditMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(activityCodeLookUpEditMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(firstTextBoxMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(secondTextBoxMetadataLeaf);
            this.noteEditPanel.MetadataIds.Add(resolutionDatePickerMetadataLeaf);
            this.noteEditPanel.Name = "noteEditPanel";
            this.noteEditPanel.ShowAddNote = false;
            this.noteEditPanel.Size = new System.Drawing.Size(307, 198);
            this.noteEditPanel.TabIndex = 0;
            this.noteEditPanel.ConsolidateMetadataIds();
            // 
            // ChangeWorkOrderStatusDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 376);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 1452;
            this.HelpContextId = 2007;
            this.MaximumSize = new System.Drawing.Size(600, 700);
            descriptionLabelMetadataLeaf.ComponentName = "descriptionLabel";
            descriptionLabelMetadataLeaf.Id = 1453;
            descriptionLabelMetadataLeaf.ThisComponent = this.descriptionLabel;
            statusComboBoxMetadataLeaf.ComponentName = "BrariVanLabeledComboBox";
            statusComboBoxMetadataLeaf.Id = 1454;
            statusComboBoxMetadataLeaf.ThisComponent = this.statusComboBox;
            dateCompletedMetadataLeaf.ComponentName = "BrariVanLabeledDateTimePicker";
            dateCompletedMetadataLeaf.Id = 1724;
            dateCompletedMetadataLeaf.ThisComponent = this.dateCompletedDateTimePicker;
            noteGroupBoxMetadataLeaf.ComponentName = "noteGroupBox";
            noteGroupBoxMetadataLeaf.Id = AddANoteGroupBoxLabelMetadataId;
            noteGroupBoxMetadataLeaf.ThisComponent = this.noteGroupBox;
            noteEditPanelMetadataContainer.ComponentName = "NoteEditPanel";
            noteEditPanelMetadataContainer.MetadataIds.Add(noteMemoMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(privateNoteCheckBoxMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(addButtonMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(insertSolutionButtonMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(insertKnowledgeBaseButtonMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(resolutionActivityCodeLookUpEditMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(typeLookUpEditMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(activityCodeLookUpEditMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(firstTextBoxMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(secondTextBoxMetadataLeaf);
            noteEditPanelMetadataContainer.MetadataIds.Add(resolutionDatePickerMetadataLeaf);
            noteEditPanelMetadataContainer.ThisComponent = this.noteEditPanel;
            dialogButtonBarMetadataContainer.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadataContainer.MetadataIds.Add(helpButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(cancelButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(acceptButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(descriptionLabelMetadataLeaf);
            this.MetadataIds.Add(statusComboBoxMetadataLeaf);
            this.MetadataIds.Add(dateCompletedMetadataLeaf);
            this.MetadataIds.Add(noteGroupBoxMetadataLeaf);
            this.MetadataIds.Add(noteEditPanelMetadataContainer);
            this.MetadataIds.Add(dialogButtonBarMetadataContainer);
            this.MinimumSize = new System.Drawing.Size(350, 410);
            this.Name = "ChangeWorkOrderStatusDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Change Incident Status";
            this.noteGroupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
