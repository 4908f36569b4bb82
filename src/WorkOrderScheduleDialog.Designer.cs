using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class WorkOrderScheduleDialog
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            MetadataLeaf metadataLeaf4 = new MetadataLeaf();
            MetadataLeaf metadataLeaf5 = new MetadataLeaf();
            MetadataLeaf metadataLeaf6 = new MetadataLeaf();
            MetadataLeaf metadataLeaf7 = new MetadataLeaf();
            MetadataLeaf metadataLeaf8 = new MetadataLeaf();
            MetadataLeaf metadataLeaf9 = new MetadataLeaf();
            MetadataLeaf metadataLeaf10 = new MetadataLeaf();
            MetadataLeaf metadataLeaf11 = new MetadataLeaf();
            MetadataLeaf metadataLeaf12 = new MetadataLeaf();
            MetadataLeaf metadataLeaf13 = new MetadataLeaf();
            MetadataLeaf metadataLeaf14 = new MetadataLeaf();
            MetadataLeaf metadataLeaf15 = new MetadataLeaf();
            MetadataLeaf metadataLeaf16 = new MetadataLeaf();
            MetadataLeaf metadataLeaf17 = new MetadataLeaf();
            MetadataLeaf metadataLeaf18 = new MetadataLeaf();
            MetadataLeaf metadataLeaf19 = new MetadataLeaf();
            MetadataLeaf metadataLeaf20 = new MetadataLeaf();
            MetadataLeaf metadataLeaf21 = new MetadataLeaf();
            MetadataLeaf metadataLeaf22 = new MetadataLeaf();
            MetadataLeaf metadataLeaf23 = new MetadataLeaf();
            MetadataLeaf metadataLeaf24 = new MetadataLeaf();
            MetadataLeaf metadataLeaf25 = new MetadataLeaf();
            MetadataLeaf metadataLeaf26 = new MetadataLeaf();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataLeaf metadataLeaf27 = new MetadataLeaf();
            MetadataLeaf metadataLeaf28 = new MetadataLeaf();
            MetadataLeaf metadataLeaf29 = new MetadataLeaf();
            MetadataLeaf metadataLeaf30 = new MetadataLeaf();
            MetadataLeaf metadataLeaf31 = new MetadataLeaf();
            MetadataLeaf metadataLeaf32 = new MetadataLeaf();
            MetadataLeaf metadataLeaf33 = new MetadataLeaf();
            MetadataLeaf metadataLeaf34 = new MetadataLeaf();
            MetadataLeaf metadataLeaf35 = new MetadataLeaf();
            MetadataLeaf metadataLeaf36 = new MetadataLeaf();
            MetadataLeaf metadataLeaf37 = new MetadataLeaf();
            MetadataLeaf metadataLeaf38 = new MetadataLeaf();
            MetadataLeaf metadataLeaf39 = new MetadataLeaf();
            MetadataLeaf metadataLeaf40 = new MetadataLeaf();
            this.isEnabledCheckBox = new BrariVanCheckBox();
            this.workOrderScheduleBindingSource = new BindingSource(this.components);
            this.optionsGroupBox = new BrariVanGroupBox();
            this.executeOnWorkOrderCompletionCheckBox = new BrariVanCheckBox();
            this.obeyOperatingHoursCheckBox = new BrariVanCheckBox();
            this.workOrderAssignmentGroupBox = new BrariVanGroupBox();
            this.assignedTechnicianLookUpEdit = new BrariVanLookUpEdit();
            this.assignToSpecificTechnicianRadioButton = new BrariVanRadioButton();
            this.autoAssignRadioButton = new BrariVanRadioButton();
            this.scheduleEffectiveDateGroupBox = new BrariVanGroupBox();
            this.firstOccurrenceDateTimePicker = new BrariVanLabeledDateTimePicker();
            this.recurrencePatternGroupBox = new BrariVanGroupBox();
            this.hourlyTableLayoutPanel = new TableLayoutPanel();
            this.hourlyEndTimePicker = new BrariVanLabeledTimePicker();
            this.hoursLabel = new BrariVanLabel();
            this.hourlyStartTimePicker = new BrariVanLabeledTimePicker();
            this.hourlyIntervalNumericUpDown = new BrariVanLabeledSpinEdit();
            this.dailyTableLayoutPanel = new TableLayoutPanel();
            this.dailyIntervalNumericUpDown = new BrariVanLabeledSpinEdit();
            this.dailyStartTimePicker = new BrariVanLabeledTimePicker();
            this.dailyLabel = new BrariVanLabel();
            this.weeklyTableLayoutPanel = new TableLayoutPanel();
            this.weeklyIntervalNumericUpDown = new BrariVanLabeledSpinEdit();
            this.weeklyStartTimePicker = new BrariVanLabeledTimePicker();
            this.weeklyLabel = new BrariVanLabel();
            this.weekDaysTableLayoutPanel = new TableLayoutPanel();
            this._sundayBrariVanCheckBox = new BrariVanCheckBox();
            this._mondayBrariVanCheckBox = new BrariVanCheckBox();
            this._tuesdayBrariVanCheckBox = new BrariVanCheckBox();
            this._wednesdayBrariVanCheckBox = new BrariVanCheckBox();
            this._thursdayBrariVanCheckBox = new BrariVanCheckBox();
            this._fridayBrariVanCheckBox = new BrariVanCheckBox();
            this._saturdayBrariVanCheckBox = new BrariVanCheckBox();
            this.monthlyTableLayoutPanel = new TableLayoutPanel();
            this.monthlyStartTimePicker = new BrariVanLabeledTimePicker();
            this.monthlyLabel = new BrariVanLabel();
            this.monthlyDayOfMonthComboBoxEdit = new BrariVanLabeledComboBoxEdit();
            this.separatorTableLayoutPanel = new TableLayoutPanel();
            this.separatorGroupBox = new GroupBox();
            this.radioButtonPanel = new Panel();
            this.hourlyRadioButton = new BrariVanRadioButton();
            this.dailyRadioButton = new BrariVanRadioButton();
            this.weeklyRadioButton = new BrariVanRadioButton();
            this.monthlyRadioButton = new BrariVanRadioButton();
            this.dialogButtonBar = new DialogButtonBar();
            this.workOrderCreationGroupBox = new BrariVanGroupBox();
            this.selectTemplateButton = new BrariVanButton();
            this.workOrderTemplateLookUpEdit = new BrariVanLabeledLookUpEdit();
            this.timeZoneLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderScheduleBindingSource)).BeginInit();
            this.optionsGroupBox.SuspendLayout();
            this.workOrderAssignmentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assignedTechnicianLookUpEdit.Properties)).BeginInit();
            this.scheduleEffectiveDateGroupBox.SuspendLayout();
            this.recurrencePatternGroupBox.SuspendLayout();
            this.hourlyTableLayoutPanel.SuspendLayout();
            this.dailyTableLayoutPanel.SuspendLayout();
            this.weeklyTableLayoutPanel.SuspendLayout();
            this.weekDaysTableLayoutPanel.SuspendLayout();
            this.monthlyTableLayoutPanel.SuspendLayout();
            this.separatorTableLayoutPanel.SuspendLayout();
            this.radioButtonPanel.SuspendLayout();
            this.workOrderCreationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // isEnabledCheckBox
            // 
            this.isEnabledCheckBox.AutoSize = true;
            this.isEnabledCheckBox.DataBindings.Add(new Binding("Checked", this.workOrderScheduleBindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            this.isEnabledCheckBox.Location = new Point(10, 510);
            this.isEnabledCheckBox.Name = "isEnabledCheckBox";
            this.isEnabledCheckBox.Padding = new Padding(0, 5, 0, 0);
            this.isEnabledCheckBox.Size = new Size(113, 22);
            this.isEnabledCheckBox.TabIndex = 5;
            this.isEnabledCheckBox.Text = "Schedule Enabled";
            this.isEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // workOrderScheduleBindingSource
            // 
            this.workOrderScheduleBindingSource.DataSource = typeof(WorkOrderSchedule);
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.optionsGroupBox.Controls.Add(this.executeOnWorkOrderCompletionCheckBox);
            this.optionsGroupBox.Controls.Add(this.obeyOperatingHoursCheckBox);
            this.optionsGroupBox.Location = new Point(10, 425);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Padding = new Padding(10);
            this.optionsGroupBox.Size = new Size(477, 79);
            this.optionsGroupBox.TabIndex = 4;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = "Options";
            // 
            // executeOnWorkOrderCompletionCheckBox
            // 
            this.executeOnWorkOrderCompletionCheckBox.AutoSize = true;
            this.executeOnWorkOrderCompletionCheckBox.DataBindings.Add(new Binding("Checked", this.workOrderScheduleBindingSource, "ExecuteOnWorkOrderCompletion", true, DataSourceUpdateMode.OnPropertyChanged));
            this.executeOnWorkOrderCompletionCheckBox.Location = new Point(13, 23);
            this.executeOnWorkOrderCompletionCheckBox.Name = "executeOnWorkOrderCompletionCheckBox";
            this.executeOnWorkOrderCompletionCheckBox.Size = new Size(393, 17);
            this.executeOnWorkOrderCompletionCheckBox.TabIndex = 0;
            this.executeOnWorkOrderCompletionCheckBox.Text = "Only create a Work Order after previously created Work Orders are completed";
            this.executeOnWorkOrderCompletionCheckBox.UseVisualStyleBackColor = true;
            // 
            // obeyOperatingHoursCheckBox
            // 
            this.obeyOperatingHoursCheckBox.AutoSize = true;
            this.obeyOperatingHoursCheckBox.DataBindings.Add(new Binding("Checked", this.workOrderScheduleBindingSource, "ObeyOperatingHours", true, DataSourceUpdateMode.OnPropertyChanged));
            this.obeyOperatingHoursCheckBox.Location = new Point(13, 49);
            this.obeyOperatingHoursCheckBox.Name = "obeyOperatingHoursCheckBox";
            this.obeyOperatingHoursCheckBox.Size = new Size(272, 17);
            this.obeyOperatingHoursCheckBox.TabIndex = 1;
            this.obeyOperatingHoursCheckBox.Text = "Use Operating Hours when calculating time intervals";
            this.obeyOperatingHoursCheckBox.UseVisualStyleBackColor = true;
            // 
            // workOrderAssignmentGroupBox
            // 
            this.workOrderAssignmentGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.workOrderAssignmentGroupBox.Controls.Add(this.assignedTechnicianLookUpEdit);
            this.workOrderAssignmentGroupBox.Controls.Add(this.assignToSpecificTechnicianRadioButton);
            this.workOrderAssignmentGroupBox.Controls.Add(this.autoAssignRadioButton);
            this.workOrderAssignmentGroupBox.Location = new Point(10, 135);
            this.workOrderAssignmentGroupBox.Name = "workOrderAssignmentGroupBox";
            this.workOrderAssignmentGroupBox.Padding = new Padding(10);
            this.workOrderAssignmentGroupBox.Size = new Size(477, 111);
            this.workOrderAssignmentGroupBox.TabIndex = 2;
            this.workOrderAssignmentGroupBox.TabStop = false;
            this.workOrderAssignmentGroupBox.Text = "Work Order Assignment";
            // 
            // assignedTechnicianLookUpEdit
            // 
            this.assignedTechnicianLookUpEdit.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "TechnicianId", true, DataSourceUpdateMode.OnPropertyChanged));
            this.assignedTechnicianLookUpEdit.Enabled = false;
            this.assignedTechnicianLookUpEdit.Location = new Point(31, 78);
            this.assignedTechnicianLookUpEdit.Name = "assignedTechnicianLookUpEdit";
            this.assignedTechnicianLookUpEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
            this.assignedTechnicianLookUpEdit.Properties.Appearance.ForeColor = SystemColors.WindowText;
            this.assignedTechnicianLookUpEdit.Properties.Appearance.Options.UseFont = true;
            this.assignedTechnicianLookUpEdit.Properties.Appearance.Options.UseForeColor = true;
            this.assignedTechnicianLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.assignedTechnicianLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 0, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.assignedTechnicianLookUpEdit.Properties.DataSource = null;
            this.assignedTechnicianLookUpEdit.Properties.DisplayMember = "Name";
            this.assignedTechnicianLookUpEdit.Properties.HotBrariVanems = true;
            this.assignedTechnicianLookUpEdit.Properties.ShowFooter = false;
            this.assignedTechnicianLookUpEdit.Properties.ShowHeader = false;
            this.assignedTechnicianLookUpEdit.Properties.ValueMember = "Id";
            this.assignedTechnicianLookUpEdit.Size = new Size(199, 20);
            this.assignedTechnicianLookUpEdit.TabIndex = 2;
            // 
            // assignToSpecificTechnicianRadioButton
            // 
            this.assignToSpecificTechnicianRadioButton.AutoSize = true;
            this.assignToSpecificTechnicianRadioButton.Location = new Point(13, 49);
            this.assignToSpecificTechnicianRadioButton.Name = "assignToSpecificTechnicianRadioButton";
            this.assignToSpecificTechnicianRadioButton.Padding = new Padding(0, 3, 0, 3);
            this.assignToSpecificTechnicianRadioButton.Size = new Size(195, 23);
            this.assignToSpecificTechnicianRadioButton.TabIndex = 1;
            this.assignToSpecificTechnicianRadioButton.Text = "Always use this specific Technician:";
            this.assignToSpecificTechnicianRadioButton.UseVisualStyleBackColor = true;
            this.assignToSpecificTechnicianRadioButton.CheckedChanged += new System.EventHandler(this.assignToSpecificTechnicianRadioButton_CheckedChanged);
            // 
            // autoAssignRadioButton
            // 
            this.autoAssignRadioButton.AutoSize = true;
            this.autoAssignRadioButton.Checked = true;
            this.autoAssignRadioButton.Location = new Point(13, 23);
            this.autoAssignRadioButton.Name = "autoAssignRadioButton";
            this.autoAssignRadioButton.Padding = new Padding(0, 0, 0, 3);
            this.autoAssignRadioButton.Size = new Size(255, 20);
            this.autoAssignRadioButton.TabIndex = 0;
            this.autoAssignRadioButton.TabStop = true;
            this.autoAssignRadioButton.Text = "Use Skill Routing Policies to assign a Technician";
            this.autoAssignRadioButton.UseVisualStyleBackColor = true;
            this.autoAssignRadioButton.CheckedChanged += new System.EventHandler(this.autoAssignRadioButton_CheckedChanged);
            // 
            // scheduleEffectiveDateGroupBox
            // 
            this.scheduleEffectiveDateGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.scheduleEffectiveDateGroupBox.Controls.Add(this.firstOccurrenceDateTimePicker);
            this.scheduleEffectiveDateGroupBox.Location = new Point(300, 49);
            this.scheduleEffectiveDateGroupBox.Name = "scheduleEffectiveDateGroupBox";
            this.scheduleEffectiveDateGroupBox.Padding = new Padding(10);
            this.scheduleEffectiveDateGroupBox.Size = new Size(188, 71);
            this.scheduleEffectiveDateGroupBox.TabIndex = 1;
            this.scheduleEffectiveDateGroupBox.TabStop = false;
            this.scheduleEffectiveDateGroupBox.Text = "Schedule Effective Date";
            // 
            // firstOccurrenceDateTimePicker
            // 
            this.firstOccurrenceDateTimePicker.Caption = "Date of First Occurrence:";
            this.firstOccurrenceDateTimePicker.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "StartDate", true));
            this.firstOccurrenceDateTimePicker.DateTime = new System.DateTime(0L);
            this.firstOccurrenceDateTimePicker.DisplayFormatString = "d";
            this.firstOccurrenceDateTimePicker.EditFormatString = "d";
            this.firstOccurrenceDateTimePicker.EditMask = "d";
            this.firstOccurrenceDateTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.firstOccurrenceDateTimePicker.FormKey = null;
            this.firstOccurrenceDateTimePicker.HasPaddingForErrorIcon = true;
            this.firstOccurrenceDateTimePicker.Location = new Point(10, 23);
            this.firstOccurrenceDateTimePicker.Margin = new Padding(0);
            this.firstOccurrenceDateTimePicker.Name = "firstOccurrenceDateTimePicker";
            this.firstOccurrenceDateTimePicker.Size = new Size(168, 35);
            this.firstOccurrenceDateTimePicker.TabIndex = 0;
            this.firstOccurrenceDateTimePicker.Text = "1/1/0001";
            // 
            // recurrencePatternGroupBox
            // 
            this.recurrencePatternGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.recurrencePatternGroupBox.Controls.Add(this.hourlyTableLayoutPanel);
            this.recurrencePatternGroupBox.Controls.Add(this.dailyTableLayoutPanel);
            this.recurrencePatternGroupBox.Controls.Add(this.weeklyTableLayoutPanel);
            this.recurrencePatternGroupBox.Controls.Add(this.monthlyTableLayoutPanel);
            this.recurrencePatternGroupBox.Controls.Add(this.separatorTableLayoutPanel);
            this.recurrencePatternGroupBox.Controls.Add(this.radioButtonPanel);
            this.recurrencePatternGroupBox.Location = new Point(10, 261);
            this.recurrencePatternGroupBox.Name = "recurrencePatternGroupBox";
            this.recurrencePatternGroupBox.Padding = new Padding(10, 0, 10, 10);
            this.recurrencePatternGroupBox.Size = new Size(477, 150);
            this.recurrencePatternGroupBox.TabIndex = 3;
            this.recurrencePatternGroupBox.TabStop = false;
            this.recurrencePatternGroupBox.Text = "Recurrence Pattern";
            // 
            // hourlyTableLayoutPanel
            // 
            this.hourlyTableLayoutPanel.ColumnCount = 5;
            this.hourlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.hourlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.hourlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.hourlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.hourlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.hourlyTableLayoutPanel.Controls.Add(this.hourlyEndTimePicker, 4, 0);
            this.hourlyTableLayoutPanel.Controls.Add(this.hoursLabel, 3, 0);
            this.hourlyTableLayoutPanel.Controls.Add(this.hourlyStartTimePicker, 0, 0);
            this.hourlyTableLayoutPanel.Controls.Add(this.hourlyIntervalNumericUpDown, 2, 0);
            this.hourlyTableLayoutPanel.Dock = DockStyle.Fill;
            this.hourlyTableLayoutPanel.Location = new Point(88, 13);
            this.hourlyTableLayoutPanel.Name = "hourlyTableLayoutPanel";
            this.hourlyTableLayoutPanel.RowCount = 1;
            this.hourlyTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.hourlyTableLayoutPanel.Size = new Size(379, 97);
            this.hourlyTableLayoutPanel.TabIndex = 8;
            // 
            // hourlyEndTimePicker
            // 
            this.hourlyEndTimePicker.AutoSize = true;
            this.hourlyEndTimePicker.Caption = "End:";
            this.hourlyEndTimePicker.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "EndTime", true));
            this.hourlyEndTimePicker.Dock = DockStyle.Top;
            this.hourlyEndTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.hourlyEndTimePicker.FormKey = null;
            this.hourlyEndTimePicker.HasPaddingForErrorIcon = true;
            this.hourlyEndTimePicker.Location = new Point(237, 0);
            this.hourlyEndTimePicker.Margin = new Padding(0);
            this.hourlyEndTimePicker.MaximumSize = new Size(100, 0);
            this.hourlyEndTimePicker.Name = "hourlyEndTimePicker";
            this.hourlyEndTimePicker.Padding = new Padding(3, 0, 3, 0);
            this.hourlyEndTimePicker.Size = new Size(100, 38);
            this.hourlyEndTimePicker.TabIndex = 3;
            this.hourlyEndTimePicker.Text = "12:00:00 AM";
            // 
            // hoursLabel
            // 
            this.hoursLabel.AutoSize = true;
            this.hoursLabel.Dock = DockStyle.Top;
            this.hoursLabel.Location = new Point(188, 18);
            this.hoursLabel.Margin = new Padding(3, 18, 0, 0);
            this.hoursLabel.Name = "hoursLabel";
            this.hoursLabel.Padding = new Padding(0, 0, 10, 0);
            this.hoursLabel.Size = new Size(49, 13);
            this.hoursLabel.TabIndex = 2;
            this.hoursLabel.Text = "hour(s)";
            // 
            // hourlyStartTimePicker
            // 
            this.hourlyStartTimePicker.Caption = "Start:";
            this.hourlyStartTimePicker.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "StartTime", true));
            this.hourlyStartTimePicker.Dock = DockStyle.Top;
            this.hourlyStartTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.hourlyStartTimePicker.FormKey = null;
            this.hourlyStartTimePicker.HasPaddingForErrorIcon = true;
            this.hourlyStartTimePicker.Location = new Point(0, 0);
            this.hourlyStartTimePicker.Margin = new Padding(0);
            this.hourlyStartTimePicker.Name = "hourlyStartTimePicker";
            this.hourlyStartTimePicker.Padding = new Padding(3, 0, 3, 0);
            this.hourlyStartTimePicker.Size = new Size(100, 38);
            this.hourlyStartTimePicker.TabIndex = 0;
            this.hourlyStartTimePicker.Text = "12:00:00 AM";
            // 
            // hourlyIntervalNumericUpDown
            // 
            this.hourlyIntervalNumericUpDown.Caption = "Run Every:";
            this.hourlyIntervalNumericUpDown.DataBindings.Add(new Binding("Value", this.workOrderScheduleBindingSource, "Interval", true));
            this.hourlyIntervalNumericUpDown.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.hourlyIntervalNumericUpDown.FormKey = null;
            this.hourlyIntervalNumericUpDown.HasPaddingForErrorIcon = false;
            this.hourlyIntervalNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.hourlyIntervalNumericUpDown.Location = new Point(105, 0);
            this.hourlyIntervalNumericUpDown.Margin = new Padding(0);
            this.hourlyIntervalNumericUpDown.MaxValue = new decimal(new int[] { 24, 0, 0, 0 });
            this.hourlyIntervalNumericUpDown.MinimumSize = new Size(0, 35);
            this.hourlyIntervalNumericUpDown.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.hourlyIntervalNumericUpDown.Name = "hourlyIntervalNumericUpDown";
            this.hourlyIntervalNumericUpDown.Size = new Size(80, 35);
            this.hourlyIntervalNumericUpDown.TabIndex = 1;
            this.hourlyIntervalNumericUpDown.Text = "1";
            this.hourlyIntervalNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dailyTableLayoutPanel
            // 
            this.dailyTableLayoutPanel.ColumnCount = 4;
            this.dailyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.dailyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.dailyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.dailyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.dailyTableLayoutPanel.Controls.Add(this.dailyIntervalNumericUpDown, 2, 0);
            this.dailyTableLayoutPanel.Controls.Add(this.dailyStartTimePicker, 0, 0);
            this.dailyTableLayoutPanel.Controls.Add(this.dailyLabel, 3, 0);
            this.dailyTableLayoutPanel.Dock = DockStyle.Fill;
            this.dailyTableLayoutPanel.Location = new Point(88, 13);
            this.dailyTableLayoutPanel.Name = "dailyTableLayoutPanel";
            this.dailyTableLayoutPanel.RowCount = 1;
            this.dailyTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.dailyTableLayoutPanel.Size = new Size(379, 97);
            this.dailyTableLayoutPanel.TabIndex = 8;
            this.dailyTableLayoutPanel.Visible = false;
            // 
            // dailyIntervalNumericUpDown
            // 
            this.dailyIntervalNumericUpDown.Caption = "Run Every:";
            this.dailyIntervalNumericUpDown.DataBindings.Add(new Binding("Value", this.workOrderScheduleBindingSource, "Interval", true));
            this.dailyIntervalNumericUpDown.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.dailyIntervalNumericUpDown.FormKey = null;
            this.dailyIntervalNumericUpDown.HasPaddingForErrorIcon = false;
            this.dailyIntervalNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dailyIntervalNumericUpDown.Location = new Point(105, 29);
            this.dailyIntervalNumericUpDown.Margin = new Padding(0, 29, 0, 0);
            this.dailyIntervalNumericUpDown.MaxValue = new decimal(new int[] { 366, 0, 0, 0 });
            this.dailyIntervalNumericUpDown.MinimumSize = new Size(0, 35);
            this.dailyIntervalNumericUpDown.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.dailyIntervalNumericUpDown.Name = "dailyIntervalNumericUpDown";
            this.dailyIntervalNumericUpDown.Size = new Size(80, 35);
            this.dailyIntervalNumericUpDown.TabIndex = 1;
            this.dailyIntervalNumericUpDown.Text = "1";
            this.dailyIntervalNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dailyStartTimePicker
            // 
            this.dailyStartTimePicker.Caption = "Start:";
            this.dailyStartTimePicker.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "StartTime", true));
            this.dailyStartTimePicker.Dock = DockStyle.Top;
            this.dailyStartTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.dailyStartTimePicker.FormKey = null;
            this.dailyStartTimePicker.HasPaddingForErrorIcon = true;
            this.dailyStartTimePicker.Location = new Point(0, 29);
            this.dailyStartTimePicker.Margin = new Padding(0, 29, 0, 0);
            this.dailyStartTimePicker.Name = "dailyStartTimePicker";
            this.dailyStartTimePicker.Padding = new Padding(3, 0, 3, 0);
            this.dailyStartTimePicker.Size = new Size(100, 38);
            this.dailyStartTimePicker.TabIndex = 0;
            this.dailyStartTimePicker.Text = "12:00:00 AM";
            // 
            // dailyLabel
            // 
            this.dailyLabel.AutoSize = true;
            this.dailyLabel.Location = new Point(188, 47);
            this.dailyLabel.Margin = new Padding(3, 47, 3, 0);
            this.dailyLabel.Name = "dailyLabel";
            this.dailyLabel.Size = new Size(35, 13);
            this.dailyLabel.TabIndex = 2;
            this.dailyLabel.Text = "day(s)";
            // 
            // weeklyTableLayoutPanel
            // 
            this.weeklyTableLayoutPanel.ColumnCount = 4;
            this.weeklyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.weeklyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.weeklyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.weeklyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.weeklyTableLayoutPanel.Controls.Add(this.weeklyIntervalNumericUpDown, 2, 0);
            this.weeklyTableLayoutPanel.Controls.Add(this.weeklyStartTimePicker, 0, 0);
            this.weeklyTableLayoutPanel.Controls.Add(this.weeklyLabel, 3, 0);
            this.weeklyTableLayoutPanel.Controls.Add(this.weekDaysTableLayoutPanel, 0, 1);
            this.weeklyTableLayoutPanel.Dock = DockStyle.Fill;
            this.weeklyTableLayoutPanel.Location = new Point(88, 13);
            this.weeklyTableLayoutPanel.Name = "dailyTableLayoutPanel";
            this.weeklyTableLayoutPanel.RowCount = 2;
            this.weeklyTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.weeklyTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.weeklyTableLayoutPanel.Size = new Size(379, 97);
            this.weeklyTableLayoutPanel.TabIndex = 8;
            this.weeklyTableLayoutPanel.Visible = false;
            // 
            // weeklyIntervalNumericUpDown
            // 
            this.weeklyIntervalNumericUpDown.Caption = "Run Every:";
            this.weeklyIntervalNumericUpDown.DataBindings.Add(new Binding("Value", this.workOrderScheduleBindingSource, "Interval", true));
            this.weeklyIntervalNumericUpDown.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.weeklyIntervalNumericUpDown.FormKey = null;
            this.weeklyIntervalNumericUpDown.HasPaddingForErrorIcon = false;
            this.weeklyIntervalNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.weeklyIntervalNumericUpDown.Location = new Point(105, 29);
            this.weeklyIntervalNumericUpDown.Margin = new Padding(0, 29, 0, 0);
            this.weeklyIntervalNumericUpDown.MaxValue = new decimal(new int[] { 366, 0, 0, 0 });
            this.weeklyIntervalNumericUpDown.MinimumSize = new Size(0, 35);
            this.weeklyIntervalNumericUpDown.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.weeklyIntervalNumericUpDown.Name = "weeklyIntervalNumericUpDown";
            this.weeklyIntervalNumericUpDown.Size = new Size(80, 35);
            this.weeklyIntervalNumericUpDown.TabIndex = 1;
            this.weeklyIntervalNumericUpDown.Text = "1";
            this.weeklyIntervalNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // weeklyStartTimePicker
            // 
            this.weeklyStartTimePicker.Caption = "Time:";
            this.weeklyStartTimePicker.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "StartTime", true));
            this.weeklyStartTimePicker.Dock = DockStyle.Top;
            this.weeklyStartTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.weeklyStartTimePicker.FormKey = null;
            this.weeklyStartTimePicker.HasPaddingForErrorIcon = true;
            this.weeklyStartTimePicker.Location = new Point(0, 29);
            this.weeklyStartTimePicker.Margin = new Padding(0, 29, 0, 0);
            this.weeklyStartTimePicker.Name = "weeklyStartTimePicker";
            this.weeklyStartTimePicker.Padding = new Padding(3, 0, 3, 0);
            this.weeklyStartTimePicker.Size = new Size(100, 36);
            this.weeklyStartTimePicker.TabIndex = 0;
            this.weeklyStartTimePicker.Text = "12:00:00 AM";
            // 
            // weeklyLabel
            // 
            this.weeklyLabel.AutoSize = true;
            this.weeklyLabel.Location = new Point(188, 47);
            this.weeklyLabel.Margin = new Padding(3, 47, 3, 0);
            this.weeklyLabel.Name = "weeklyLabel";
            this.weeklyLabel.Size = new Size(35, 13);
            this.weeklyLabel.TabIndex = 2;
            this.weeklyLabel.Text = "week(s)";
            // 
            // weekDaysTableLayoutPanel
            // 
            this.weeklyTableLayoutPanel.SetColumnSpan(this.weekDaysTableLayoutPanel, 4);
            this.weekDaysTableLayoutPanel.AutoSize = true;
            this.weekDaysTableLayoutPanel.ColumnCount = 4;
            this.weekDaysTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.weekDaysTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.weekDaysTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.weekDaysTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.weekDaysTableLayoutPanel.Controls.Add(this._sundayBrariVanCheckBox, 0, 0);
            this.weekDaysTableLayoutPanel.Controls.Add(this._mondayBrariVanCheckBox, 1, 0);
            this.weekDaysTableLayoutPanel.Controls.Add(this._tuesdayBrariVanCheckBox, 2, 0);
            this.weekDaysTableLayoutPanel.Controls.Add(this._wednesdayBrariVanCheckBox, 3, 0);
            this.weekDaysTableLayoutPanel.Controls.Add(this._thursdayBrariVanCheckBox, 0, 1);
            this.weekDaysTableLayoutPanel.Controls.Add(this._fridayBrariVanCheckBox, 1, 1);
            this.weekDaysTableLayoutPanel.Controls.Add(this._saturdayBrariVanCheckBox, 2, 1);
            this.weekDaysTableLayoutPanel.Location = new Point(10, 23);
            this.weekDaysTableLayoutPanel.Margin = new Padding(2, 8, 0, 0);
            this.weekDaysTableLayoutPanel.Name = "weekDaysTableLayoutPanel";
            this.weekDaysTableLayoutPanel.RowCount = 2;
            this.weekDaysTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.weekDaysTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.weekDaysTableLayoutPanel.Size = new Size(442, 36);
            this.weekDaysTableLayoutPanel.TabIndex = 0;
            // 
            // _sundayBrariVanCheckBox
            // 
            this._sundayBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._sundayBrariVanCheckBox.AutoSize = true;
            this._sundayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.weekDaysCheckBox_CheckChanged);
            this._sundayBrariVanCheckBox.Location = new Point(0, 0);
            this._sundayBrariVanCheckBox.Margin = new Padding(0);
            this._sundayBrariVanCheckBox.Name = "_sundayBrariVanCheckBox";
            this._sundayBrariVanCheckBox.Size = new Size(71, 17);
            this._sundayBrariVanCheckBox.TabIndex = 5;
            this._sundayBrariVanCheckBox.Text = "Sunday";
            this._sundayBrariVanCheckBox.UseVisualStyleBackColor = true;
            this._sundayBrariVanCheckBox.Tag = WorkOrderScheduleWeekDays.Sunday;
            // 
            // _mondayBrariVanCheckBox
            // 
            this._mondayBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._mondayBrariVanCheckBox.AutoSize = true;
            this._mondayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.weekDaysCheckBox_CheckChanged);
            this._mondayBrariVanCheckBox.Location = new Point(73, 0);
            this._mondayBrariVanCheckBox.Margin = new Padding(2, 0, 0, 0);
            this._mondayBrariVanCheckBox.Name = "_mondayBrariVanCheckBox";
            this._mondayBrariVanCheckBox.Size = new Size(64, 17);
            this._mondayBrariVanCheckBox.TabIndex = 6;
            this._mondayBrariVanCheckBox.Text = "Monday";
            this._mondayBrariVanCheckBox.UseVisualStyleBackColor = true;
            this._mondayBrariVanCheckBox.Tag = WorkOrderScheduleWeekDays.Monday;
            // 
            // _tuesdayBrariVanCheckBox
            // 
            this._tuesdayBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._tuesdayBrariVanCheckBox.AutoSize = true;
            this._tuesdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.weekDaysCheckBox_CheckChanged);
            this._tuesdayBrariVanCheckBox.Location = new Point(139, 0);
            this._tuesdayBrariVanCheckBox.Margin = new Padding(2, 0, 0, 0);
            this._tuesdayBrariVanCheckBox.Name = "_tuesdayBrariVanCheckBox";
            this._tuesdayBrariVanCheckBox.Size = new Size(70, 17);
            this._tuesdayBrariVanCheckBox.TabIndex = 7;
            this._tuesdayBrariVanCheckBox.Text = "Tuesday";
            this._tuesdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            this._tuesdayBrariVanCheckBox.Tag = WorkOrderScheduleWeekDays.Tuesday;
            // 
            // _wednesdayBrariVanCheckBox
            // 
            this._wednesdayBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._wednesdayBrariVanCheckBox.AutoSize = true;
            this._wednesdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.weekDaysCheckBox_CheckChanged);
            this._wednesdayBrariVanCheckBox.Location = new Point(211, 0);
            this._wednesdayBrariVanCheckBox.Margin = new Padding(2, 0, 0, 0);
            this._wednesdayBrariVanCheckBox.Name = "_wednesdayBrariVanCheckBox";
            this._wednesdayBrariVanCheckBox.Size = new Size(231, 17);
            this._wednesdayBrariVanCheckBox.TabIndex = 8;
            this._wednesdayBrariVanCheckBox.Text = "Wednesday";
            this._wednesdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            this._wednesdayBrariVanCheckBox.Tag = WorkOrderScheduleWeekDays.Wednesday;
            // 
            // _thursdayBrariVanCheckBox
            // 
            this._thursdayBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._thursdayBrariVanCheckBox.AutoSize = true;
            this._thursdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.weekDaysCheckBox_CheckChanged);
            this._thursdayBrariVanCheckBox.Location = new Point(0, 19);
            this._thursdayBrariVanCheckBox.Margin = new Padding(0, 2, 0, 0);
            this._thursdayBrariVanCheckBox.Name = "_thursdayBrariVanCheckBox";
            this._thursdayBrariVanCheckBox.Size = new Size(71, 17);
            this._thursdayBrariVanCheckBox.TabIndex = 9;
            this._thursdayBrariVanCheckBox.Text = "Thursday";
            this._thursdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            this._thursdayBrariVanCheckBox.Tag = WorkOrderScheduleWeekDays.Thursday;
            // 
            // _fridayBrariVanCheckBox
            // 
            this._fridayBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._fridayBrariVanCheckBox.AutoSize = true;
            this._fridayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.weekDaysCheckBox_CheckChanged);
            this._fridayBrariVanCheckBox.Location = new Point(73, 19);
            this._fridayBrariVanCheckBox.Margin = new Padding(2, 2, 0, 0);
            this._fridayBrariVanCheckBox.Name = "_fridayBrariVanCheckBox";
            this._fridayBrariVanCheckBox.Size = new Size(64, 17);
            this._fridayBrariVanCheckBox.TabIndex = 10;
            this._fridayBrariVanCheckBox.Text = "Friday";
            this._fridayBrariVanCheckBox.UseVisualStyleBackColor = true;
            this._fridayBrariVanCheckBox.Tag = WorkOrderScheduleWeekDays.Friday;
            // 
            // _saturdayBrariVanCheckBox
            // 
            this._saturdayBrariVanCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._saturdayBrariVanCheckBox.AutoSize = true;
            this._saturdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.weekDaysCheckBox_CheckChanged);
            this._saturdayBrariVanCheckBox.Location = new Point(139, 19);
            this._saturdayBrariVanCheckBox.Margin = new Padding(2, 2, 0, 0);
            this._saturdayBrariVanCheckBox.Name = "_saturdayBrariVanCheckBox";
            this._saturdayBrariVanCheckBox.Size = new Size(70, 17);
            this._saturdayBrariVanCheckBox.TabIndex = 11;
            this._saturdayBrariVanCheckBox.Text = "Saturday";
            this._saturdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            this._saturdayBrariVanCheckBox.Tag = WorkOrderScheduleWeekDays.Saturday;
            // 
            // monthlyTableLayoutPanel
            // 
            this.monthlyTableLayoutPanel.ColumnCount = 4;
            this.monthlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.monthlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.monthlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.monthlyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.monthlyTableLayoutPanel.Controls.Add(this.monthlyStartTimePicker, 0, 0);
            this.monthlyTableLayoutPanel.Controls.Add(this.monthlyLabel, 3, 0);
            this.monthlyTableLayoutPanel.Controls.Add(this.monthlyDayOfMonthComboBoxEdit, 2, 0);
            this.monthlyTableLayoutPanel.Dock = DockStyle.Fill;
            this.monthlyTableLayoutPanel.Location = new Point(88, 13);
            this.monthlyTableLayoutPanel.Name = "monthlyTableLayoutPanel";
            this.monthlyTableLayoutPanel.RowCount = 1;
            this.monthlyTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.monthlyTableLayoutPanel.Size = new Size(379, 97);
            this.monthlyTableLayoutPanel.TabIndex = 8;
            this.monthlyTableLayoutPanel.Visible = false;
            // 
            // monthlyStartTimePicker
            // 
            this.monthlyStartTimePicker.Caption = "Start:";
            this.monthlyStartTimePicker.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "StartTime", true));
            this.monthlyStartTimePicker.Dock = DockStyle.Top;
            this.monthlyStartTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.monthlyStartTimePicker.FormKey = null;
            this.monthlyStartTimePicker.HasPaddingForErrorIcon = true;
            this.monthlyStartTimePicker.Location = new Point(0, 58);
            this.monthlyStartTimePicker.Margin = new Padding(0, 87, 0, 0);
            this.monthlyStartTimePicker.Name = "monthlyStartTimePicker";
            this.monthlyStartTimePicker.Padding = new Padding(3, 0, 3, 0);
            this.monthlyStartTimePicker.Size = new Size(100, 38);
            this.monthlyStartTimePicker.TabIndex = 0;
            this.monthlyStartTimePicker.Text = "12:00:00 AM";
            // 
            // monthlyLabel
            // 
            this.monthlyLabel.AutoSize = true;
            this.monthlyLabel.Location = new Point(188, 76);
            this.monthlyLabel.Margin = new Padding(3, 105, 3, 0);
            this.monthlyLabel.Name = "monthlyLabel";
            this.monthlyLabel.Size = new Size(77, 13);
            this.monthlyLabel.TabIndex = 2;
            this.monthlyLabel.Text = "of every month";
            // 
            // monthlyDayOfMonthComboBoxEdit
            // 
            this.monthlyDayOfMonthComboBoxEdit.Caption = "Run on Day:";
            this.monthlyDayOfMonthComboBoxEdit.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "Interval", true));
            this.monthlyDayOfMonthComboBoxEdit.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.monthlyDayOfMonthComboBoxEdit.FormKey = null;
            this.monthlyDayOfMonthComboBoxEdit.HasPaddingForErrorIcon = false;
            this.monthlyDayOfMonthComboBoxEdit.Location = new Point(105, 58);
            this.monthlyDayOfMonthComboBoxEdit.Margin = new Padding(0, 87, 0, 0);
            this.monthlyDayOfMonthComboBoxEdit.MaximumSize = new Size(1000, 35);
            this.monthlyDayOfMonthComboBoxEdit.MinimumSize = new Size(35, 35);
            this.monthlyDayOfMonthComboBoxEdit.Name = "monthlyDayOfMonthComboBoxEdit";
            this.monthlyDayOfMonthComboBoxEdit.Size = new Size(80, 35);
            this.monthlyDayOfMonthComboBoxEdit.TabIndex = 1;
            // 
            // separatorTableLayoutPanel
            // 
            this.separatorTableLayoutPanel.AutoSize = true;
            this.separatorTableLayoutPanel.ColumnCount = 1;
            this.separatorTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.separatorTableLayoutPanel.Controls.Add(this.separatorGroupBox, 0, 0);
            this.separatorTableLayoutPanel.Dock = DockStyle.Left;
            this.separatorTableLayoutPanel.Location = new Point(78, 13);
            this.separatorTableLayoutPanel.Name = "separatorTableLayoutPanel";
            this.separatorTableLayoutPanel.RowCount = 1;
            this.separatorTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.separatorTableLayoutPanel.Size = new Size(10, 125);
            this.separatorTableLayoutPanel.TabIndex = 3;
            // 
            // separatorGroupBox
            // 
            this.separatorGroupBox.Location = new Point(3, 0);
            this.separatorGroupBox.Margin = new Padding(3, 0, 5, 0);
            this.separatorGroupBox.Name = "separatorGroupBox";
            this.separatorGroupBox.Size = new Size(2, 125);
            this.separatorGroupBox.TabIndex = 3;
            this.separatorGroupBox.TabStop = false;
            // 
            // radioButtonPanel
            // 
            this.radioButtonPanel.AutoSize = true;
            this.radioButtonPanel.Controls.Add(this.hourlyRadioButton);
            this.radioButtonPanel.Controls.Add(this.dailyRadioButton);
            this.radioButtonPanel.Controls.Add(this.weeklyRadioButton);
            this.radioButtonPanel.Controls.Add(this.monthlyRadioButton);
            this.radioButtonPanel.Dock = DockStyle.Left;
            this.radioButtonPanel.Location = new Point(10, 13);
            this.radioButtonPanel.Name = "radioButtonPanel";
            this.radioButtonPanel.Size = new Size(68, 110);
            this.radioButtonPanel.TabIndex = 7;
            // 
            // hourlyRadioButton
            // 
            this.hourlyRadioButton.AutoSize = true;
            this.hourlyRadioButton.Checked = true;
            this.hourlyRadioButton.Location = new Point(3, 3);
            this.hourlyRadioButton.Name = "hourlyRadioButton";
            this.hourlyRadioButton.Padding = new Padding(0, 13, 0, 3);
            this.hourlyRadioButton.Size = new Size(55, 33);
            this.hourlyRadioButton.TabIndex = 0;
            this.hourlyRadioButton.TabStop = true;
            this.hourlyRadioButton.Text = "Hourly";
            this.hourlyRadioButton.UseVisualStyleBackColor = true;
            this.hourlyRadioButton.CheckedChanged += new System.EventHandler(this.hourlyRadioButton_CheckedChanged);
            // 
            // dailyRadioButton
            // 
            this.dailyRadioButton.AutoSize = true;
            this.dailyRadioButton.Location = new Point(3, 42);
            this.dailyRadioButton.Name = "dailyRadioButton";
            this.dailyRadioButton.Padding = new Padding(0, 3, 0, 3);
            this.dailyRadioButton.Size = new Size(48, 23);
            this.dailyRadioButton.TabIndex = 1;
            this.dailyRadioButton.Text = "Daily";
            this.dailyRadioButton.UseVisualStyleBackColor = true;
            this.dailyRadioButton.CheckedChanged += new System.EventHandler(this.dailyRadioButton_CheckedChanged);
            // 
            // weeklyRadioButton
            // 
            this.weeklyRadioButton.AutoSize = true;
            this.weeklyRadioButton.Checked = false;
            this.weeklyRadioButton.Location = new Point(3, 71);
            this.weeklyRadioButton.Name = "weeklyRadioButton";
            this.weeklyRadioButton.Padding = new Padding(0, 3, 0, 3);
            this.weeklyRadioButton.Size = new Size(55, 33);
            this.weeklyRadioButton.TabIndex = 2;
            this.weeklyRadioButton.TabStop = true;
            this.weeklyRadioButton.Text = "Weekly";
            this.weeklyRadioButton.UseVisualStyleBackColor = true;
            this.weeklyRadioButton.CheckedChanged += new System.EventHandler(this.weeklyRadioButton_CheckedChanged);
            // 
            // monthlyRadioButton
            // 
            this.monthlyRadioButton.AutoSize = true;
            this.monthlyRadioButton.Location = new Point(3, 100);
            this.monthlyRadioButton.Name = "monthlyRadioButton";
            this.monthlyRadioButton.Padding = new Padding(0, 3, 0, 3);
            this.monthlyRadioButton.Size = new Size(62, 23);
            this.monthlyRadioButton.TabIndex = 3;
            this.monthlyRadioButton.Text = "Monthly";
            this.monthlyRadioButton.UseVisualStyleBackColor = true;
            this.monthlyRadioButton.CheckedChanged += new System.EventHandler(this.monthlyRadioButton_CheckedChanged);
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = DialogResult.Cancel;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new Point(10, 535);
            this.dialogButtonBar.Margin = new Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 8457;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 8459;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 8458;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MinimumSize = new Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new Size(479, 45);
            this.dialogButtonBar.TabIndex = 6;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // workOrderCreationGroupBox
            // 
            this.workOrderCreationGroupBox.Controls.Add(this.selectTemplateButton);
            this.workOrderCreationGroupBox.Controls.Add(this.workOrderTemplateLookUpEdit);
            this.workOrderCreationGroupBox.Location = new Point(10, 49);
            this.workOrderCreationGroupBox.Name = "workOrderCreationGroupBox";
            this.workOrderCreationGroupBox.Padding = new Padding(10);
            this.workOrderCreationGroupBox.Size = new Size(275, 71);
            this.workOrderCreationGroupBox.TabIndex = 0;
            this.workOrderCreationGroupBox.TabStop = false;
            this.workOrderCreationGroupBox.Text = "Work Order Creation";
            // 
            // selectTemplateButton
            // 
            this.selectTemplateButton.Location = new Point(236, 37);
            this.selectTemplateButton.Name = "selectTemplateButton";
            this.selectTemplateButton.Size = new Size(26, 22);
            this.selectTemplateButton.TabIndex = 1;
            this.selectTemplateButton.Text = "...";
            this.selectTemplateButton.UseVisualStyleBackColor = true;
            this.selectTemplateButton.Click += new System.EventHandler(this.selectTemplateButton_Click);
            // 
            // workOrderTemplateLookUpEdit
            // 
            this.workOrderTemplateLookUpEdit.Caption = "Work Order Template:";
            this.workOrderTemplateLookUpEdit.DataBindings.Add(new Binding("EditValue", this.workOrderScheduleBindingSource, "WorkOrderTemplateId", true, DataSourceUpdateMode.OnPropertyChanged));
            this.workOrderTemplateLookUpEdit.DataSource = null;
            this.workOrderTemplateLookUpEdit.DisplayMember = "TemplateName";
            this.workOrderTemplateLookUpEdit.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.workOrderTemplateLookUpEdit.FormKey = null;
            this.workOrderTemplateLookUpEdit.HasPaddingForErrorIcon = true;
            this.workOrderTemplateLookUpEdit.Location = new Point(13, 23);
            this.workOrderTemplateLookUpEdit.Margin = new Padding(0);
            this.workOrderTemplateLookUpEdit.MaximumSize = new Size(1000, 35);
            this.workOrderTemplateLookUpEdit.MinimumSize = new Size(35, 35);
            this.workOrderTemplateLookUpEdit.Name = "workOrderTemplateLookUpEdit";
            this.workOrderTemplateLookUpEdit.Size = new Size(223, 35);
            this.workOrderTemplateLookUpEdit.TabIndex = 0;
            this.workOrderTemplateLookUpEdit.ValueMember = "Id";
            // 
            // timeZoneLabel
            // 
            this.timeZoneLabel.Location = new Point(10, 10);
            this.timeZoneLabel.Name = "timeZoneLabel";
            this.timeZoneLabel.Size = new Size(479, 36);
            this.timeZoneLabel.TabIndex = 7;
            this.timeZoneLabel.Text = "Dates and times are shown in the BrariVan Server’s time zone:\r\n{0}";
            // 
            // WorkOrderScheduleDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(499, 585);
            this.Controls.Add(this.timeZoneLabel);
            this.Controls.Add(this.isEnabledCheckBox);
            this.Controls.Add(this.optionsGroupBox);
            this.Controls.Add(this.workOrderAssignmentGroupBox);
            this.Controls.Add(this.scheduleEffectiveDateGroupBox);
            this.Controls.Add(this.recurrencePatternGroupBox);
            this.Controls.Add(this.dialogButtonBar);
            this.Controls.Add(this.workOrderCreationGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpContextId = 1210;
            metadataLeaf4.ComponentName = "isEnabledCheckBox";
            metadataLeaf4.Id = 8486;
            metadataLeaf4.ThisComponent = this.isEnabledCheckBox;
            metadataLeaf5.ComponentName = "optionsGroupBox";
            metadataLeaf5.Id = 8432;
            metadataLeaf5.ThisComponent = this.optionsGroupBox;
            metadataLeaf6.ComponentName = "executeOnWorkOrderCompletionCheckBox";
            metadataLeaf6.Id = 8435;
            metadataLeaf6.ThisComponent = this.executeOnWorkOrderCompletionCheckBox;
            metadataLeaf7.ComponentName = "obeyOperatingHoursCheckBox";
            metadataLeaf7.Id = 8434;
            metadataLeaf7.ThisComponent = this.obeyOperatingHoursCheckBox;
            metadataLeaf8.ComponentName = "workOrderAssignmentGroupBox";
            metadataLeaf8.Id = 8444;
            metadataLeaf8.ThisComponent = this.workOrderAssignmentGroupBox;
            metadataLeaf9.ComponentName = "assignToSpecificTechnicianRadioButton";
            metadataLeaf9.Id = 8446;
            metadataLeaf9.ThisComponent = this.assignToSpecificTechnicianRadioButton;
            metadataLeaf10.ComponentName = "autoAssignRadioButton";
            metadataLeaf10.Id = 8445;
            metadataLeaf10.ThisComponent = this.autoAssignRadioButton;
            metadataLeaf11.ComponentName = "scheduleEffectiveDateGroupBox";
            metadataLeaf11.Id = 8442;
            metadataLeaf11.ThisComponent = this.scheduleEffectiveDateGroupBox;
            metadataLeaf12.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf12.Id = 8443;
            metadataLeaf12.ThisComponent = this.firstOccurrenceDateTimePicker;
            metadataLeaf13.ComponentName = "recurrencePatternGroupBox";
            metadataLeaf13.Id = 8436;
            metadataLeaf13.ThisComponent = this.recurrencePatternGroupBox;
            metadataLeaf14.ComponentName = "BrariVanLabeledTimePicker";
            metadataLeaf14.Id = 8450;
            metadataLeaf14.ThisComponent = this.hourlyEndTimePicker;
            metadataLeaf15.ComponentName = "hoursLabel";
            metadataLeaf15.Id = 8449;
            metadataLeaf15.ThisComponent = this.hoursLabel;
            metadataLeaf16.ComponentName = "BrariVanLabeledTimePicker";
            metadataLeaf16.Id = 8447;
            metadataLeaf16.ThisComponent = this.hourlyStartTimePicker;
            metadataLeaf17.ComponentName = "BrariVanLabeledSpinEdit";
            metadataLeaf17.Id = 8448;
            metadataLeaf17.ThisComponent = this.hourlyIntervalNumericUpDown;
            metadataLeaf18.ComponentName = "BrariVanLabeledSpinEdit";
            metadataLeaf18.Id = 8452;
            metadataLeaf18.ThisComponent = this.dailyIntervalNumericUpDown;
            metadataLeaf19.ComponentName = "BrariVanLabeledTimePicker";
            metadataLeaf19.Id = 8451;
            metadataLeaf19.ThisComponent = this.dailyStartTimePicker;
            metadataLeaf20.ComponentName = "dailyLabel";
            metadataLeaf20.Id = 8453;
            metadataLeaf20.ThisComponent = this.dailyLabel;
            metadataLeaf21.ComponentName = "BrariVanLabeledTimePicker";
            metadataLeaf21.Id = 8454;
            metadataLeaf21.ThisComponent = this.monthlyStartTimePicker;
            metadataLeaf22.ComponentName = "monthlyLabel";
            metadataLeaf22.Id = 8456;
            metadataLeaf22.ThisComponent = this.monthlyLabel;
            metadataLeaf23.ComponentName = "BrariVanLabeledComboBoxEdit";
            metadataLeaf23.Id = 8455;
            metadataLeaf23.ThisComponent = this.monthlyDayOfMonthComboBoxEdit;
            metadataLeaf24.ComponentName = "dailyRadioButton";
            metadataLeaf24.Id = 8437;
            metadataLeaf24.ThisComponent = this.dailyRadioButton;
            metadataLeaf25.ComponentName = "hourlyRadioButton";
            metadataLeaf25.Id = 8438;
            metadataLeaf25.ThisComponent = this.hourlyRadioButton;
            metadataLeaf26.ComponentName = "monthlyRadioButton";
            metadataLeaf26.Id = 8439;
            metadataLeaf26.ThisComponent = this.monthlyRadioButton;
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.dialogButtonBar;
            metadataLeaf27.ComponentName = "workOrderCreationGroupBox";
            metadataLeaf27.Id = 8441;
            metadataLeaf27.ThisComponent = this.workOrderCreationGroupBox;
            metadataLeaf28.ComponentName = "selectTemplateButton";
            metadataLeaf28.Id = 8485;
            metadataLeaf28.ThisComponent = this.selectTemplateButton;
            metadataLeaf29.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf29.Id = 8431;
            metadataLeaf29.ThisComponent = this.workOrderTemplateLookUpEdit;
            metadataLeaf30.ComponentName = "weeklyRadioButton";
            metadataLeaf30.Id = 8849;
            metadataLeaf30.ThisComponent = this.weeklyRadioButton;
            metadataLeaf31.ComponentName = "weeklyStartTimePicker";
            metadataLeaf31.Id = 8850;
            metadataLeaf31.ThisComponent = this.weeklyStartTimePicker;
            metadataLeaf32.ComponentName = "weeklyIntervalNumericUpDown";
            metadataLeaf32.Id = 8851;
            metadataLeaf32.ThisComponent = this.weeklyIntervalNumericUpDown;
            metadataLeaf33.ComponentName = "weeklyLabel";
            metadataLeaf33.Id = 8852;
            metadataLeaf33.ThisComponent = this.weeklyLabel;
            metadataLeaf34.ComponentName = "_sundayBrariVanCheckBox";
            metadataLeaf34.Id = 8853;
            metadataLeaf34.ThisComponent = this._sundayBrariVanCheckBox;
            metadataLeaf35.ComponentName = "_mondayBrariVanCheckBox";
            metadataLeaf35.Id = 8854;
            metadataLeaf35.ThisComponent = this._mondayBrariVanCheckBox;
            metadataLeaf36.ComponentName = "_tuesdayBrariVanCheckBox";
            metadataLeaf36.Id = 8855;
            metadataLeaf36.ThisComponent = this._tuesdayBrariVanCheckBox;
            metadataLeaf37.ComponentName = "_wednesdayBrariVanCheckBox";
            metadataLeaf37.Id = 8856;
            metadataLeaf37.ThisComponent = this._wednesdayBrariVanCheckBox;
            metadataLeaf38.ComponentName = "_thursdayBrariVanCheckBox";
            metadataLeaf38.Id = 8857;
            metadataLeaf38.ThisComponent = this._thursdayBrariVanCheckBox;
            metadataLeaf39.ComponentName = "_fridayBrariVanCheckBox";
            metadataLeaf39.Id = 8858;
            metadataLeaf39.ThisComponent = this._fridayBrariVanCheckBox;
            metadataLeaf40.ComponentName = "_saturdayBrariVanCheckBox";
            metadataLeaf40.Id = 8859;
            metadataLeaf40.ThisComponent = this._saturdayBrariVanCheckBox;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.MetadataIds.Add(metadataLeaf17);
            this.MetadataIds.Add(metadataLeaf18);
            this.MetadataIds.Add(metadataLeaf19);
            this.MetadataIds.Add(metadataLeaf20);
            this.MetadataIds.Add(metadataLeaf21);
            this.MetadataIds.Add(metadataLeaf22);
            this.MetadataIds.Add(metadataLeaf23);
            this.MetadataIds.Add(metadataLeaf24);
            this.MetadataIds.Add(metadataLeaf25);
            this.MetadataIds.Add(metadataLeaf26);
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataLeaf27);
            this.MetadataIds.Add(metadataLeaf28);
            this.MetadataIds.Add(metadataLeaf29);
            this.MetadataIds.Add(metadataLeaf30);
            this.MetadataIds.Add(metadataLeaf31);
            this.MetadataIds.Add(metadataLeaf32);
            this.MetadataIds.Add(metadataLeaf33);
            this.MetadataIds.Add(metadataLeaf34);
            this.MetadataIds.Add(metadataLeaf35);
            this.MetadataIds.Add(metadataLeaf36);
            this.MetadataIds.Add(metadataLeaf37);
            this.MetadataIds.Add(metadataLeaf38);
            this.MetadataIds.Add(metadataLeaf39);
            this.MetadataIds.Add(metadataLeaf40);
            this.Name = "WorkOrderScheduleDialog";
            this.Padding = new Padding(10);
            this.Text = "Work Order Schedule";
            ((System.ComponentModel.ISupportInitialize)(this.workOrderScheduleBindingSource)).EndInit();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.workOrderAssignmentGroupBox.ResumeLayout(false);
            this.workOrderAssignmentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assignedTechnicianLookUpEdit.Properties)).EndInit();
            this.scheduleEffectiveDateGroupBox.ResumeLayout(false);
            this.recurrencePatternGroupBox.ResumeLayout(false);
            this.recurrencePatternGroupBox.PerformLayout();
            this.hourlyTableLayoutPanel.ResumeLayout(false);
            this.hourlyTableLayoutPanel.PerformLayout();
            this.dailyTableLayoutPanel.ResumeLayout(false);
            this.dailyTableLayoutPanel.PerformLayout();
            this.weeklyTableLayoutPanel.ResumeLayout(false);
            this.weeklyTableLayoutPanel.PerformLayout();
            this.weekDaysTableLayoutPanel.ResumeLayout(false);
            this.weekDaysTableLayoutPanel.PerformLayout();
            this.monthlyTableLayoutPanel.ResumeLayout(false);
            this.monthlyTableLayoutPanel.PerformLayout();
            this.separatorTableLayoutPanel.ResumeLayout(false);
            this.radioButtonPanel.ResumeLayout(false);
            this.radioButtonPanel.PerformLayout();
            this.workOrderCreationGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BrariVanGroupBox workOrderCreationGroupBox;
        private BrariVanLabeledLookUpEdit workOrderTemplateLookUpEdit;
        private BrariVanCheckBox obeyOperatingHoursCheckBox;
        private BrariVanCheckBox executeOnWorkOrderCompletionCheckBox;
        private DialogButtonBar dialogButtonBar;
        private BrariVanGroupBox recurrencePatternGroupBox;
        private BrariVanRadioButton hourlyRadioButton;
        private BrariVanRadioButton dailyRadioButton;
        private BrariVanRadioButton weeklyRadioButton;
        private BrariVanRadioButton monthlyRadioButton;
        private Panel radioButtonPanel;
        private TableLayoutPanel dailyTableLayoutPanel;
        private BrariVanLabel dailyLabel;
        private GroupBox separatorGroupBox;
        private TableLayoutPanel separatorTableLayoutPanel;
        private TableLayoutPanel hourlyTableLayoutPanel;
        private TableLayoutPanel weeklyTableLayoutPanel;
        private BrariVanLabeledTimePicker weeklyStartTimePicker;
        private BrariVanLabeledSpinEdit weeklyIntervalNumericUpDown;
        private BrariVanLabel weeklyLabel;
        private TableLayoutPanel weekDaysTableLayoutPanel;
        private BrariVanCheckBox _sundayBrariVanCheckBox;
        private BrariVanCheckBox _mondayBrariVanCheckBox;
        private BrariVanCheckBox _tuesdayBrariVanCheckBox;
        private BrariVanCheckBox _wednesdayBrariVanCheckBox;
        private BrariVanCheckBox _thursdayBrariVanCheckBox;
        private BrariVanCheckBox _fridayBrariVanCheckBox;
        private BrariVanCheckBox _saturdayBrariVanCheckBox;
        private TableLayoutPanel monthlyTableLayoutPanel;
        private BrariVanLabel monthlyLabel;
        private BrariVanGroupBox scheduleEffectiveDateGroupBox;
        private BrariVanLabeledDateTimePicker firstOccurrenceDateTimePicker;
        private BrariVanGroupBox workOrderAssignmentGroupBox;
        private BrariVanRadioButton assignToSpecificTechnicianRadioButton;
        private BrariVanRadioButton autoAssignRadioButton;
        private BrariVanLookUpEdit assignedTechnicianLookUpEdit;
        private BrariVanLabeledTimePicker hourlyStartTimePicker;
        private BrariVanLabeledTimePicker hourlyEndTimePicker;
        private BrariVanLabeledSpinEdit hourlyIntervalNumericUpDown;
        private BrariVanLabel hoursLabel;
        private BrariVanLabeledTimePicker dailyStartTimePicker;
        private BrariVanLabeledSpinEdit dailyIntervalNumericUpDown;
        private BrariVanLabeledTimePicker monthlyStartTimePicker;
        private BrariVanGroupBox optionsGroupBox;
        private BrariVanLabeledComboBoxEdit monthlyDayOfMonthComboBoxEdit;
        private BindingSource workOrderScheduleBindingSource;
        private BrariVanButton selectTemplateButton;
        private BrariVanCheckBox isEnabledCheckBox;
        private Label timeZoneLabel;
    }
}
