/*
 * Edits one WorkOrderSchedule in a dialog whose controls are bound to it through
 * workOrderScheduleBindingSource. After the base class applies metadata, PostApplyMetadata sets up
 * time masks, time conversion, day-of-month choices and the time zone caption. BindFormToData then
 * syncs the radio buttons, panels and week-day boxes from the schedule, binds it, and registers
 * the week-days validator. When the dialog closes with accept, Save copies the week-day boxes into
 * the schedule's flags, IsFormValid may ask the user to confirm unusual settings, and Persist
 * hands the schedule to the help desk service. The schedule's PropertyChanged handler is attached
 * in BindFormToData and detached in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class WorkOrderScheduleDialog : BrariVanDialog
    {
        #region Fields

        #region Private Fields

        /// <summary>
        /// Localizer id of the message the week-days validator shows when a weekly schedule has no
        /// day checked.
        /// </summary>
        private const int NoDaysSelectedMetadataId = 8818;
        /// <summary>
        /// Localizer id of a format string whose {0} receives the server time zone name in
        /// PostApplyMetadata.
        /// </summary>
        private const int TimeZoneTextMetadataId = 8497;
        private readonly WorkOrderSchedule _workOrderSchedule;
        private readonly EditableObjectChangeType _editableObjectChangeType;
        /// <summary>
        /// Set by IsFormValid when the user declined a confirmation box, so
        /// ShowValidationErrorDialog does not add the generic error dialog on top; reset on each
        /// IsFormValid call.
        /// </summary>
        private bool _validationErrorHandled;
        /// <summary>
        /// Stays null until BindFormToData registers it, which is why weekDaysCheckBox_CheckChanged
        /// checks for null.
        /// </summary>
        private CustomValidator _weekDaysValidator;
        
        /// <summary>
        /// Sunday to Saturday in order. Each box's Tag holds its WorkOrderScheduleWeekDays flag,
        /// and the load and save loops read that Tag.
        /// </summary>
        private readonly List<BrariVanCheckBox> _weekDaysCheckBoxes; 

        #endregion

        #endregion

        #region Constructors

        #region Public Constructors

        /// <summary>
        /// Only builds the controls; no schedule is attached, so this form cannot bind or save.
        /// </summary>
        public WorkOrderScheduleDialog()
        {
            InitializeComponent();
        }

        public WorkOrderScheduleDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
            InitializeComponent();

            _workOrderSchedule = (WorkOrderSchedule)editableObject;
            _editableObjectChangeType = editableObjectChangeType;

            // Non-administrators can fill in a new schedule but only view an existing one.
            ReadOnly = !TDE.Security.IsAdministrator() && editableObjectChangeType != EditableObjectChangeType.Create;

            // Title is the localized label 8430 followed by either localized label 8480 when
            // creating or the schedule's Id, e.g. "... - 42".
            Text = string.Format("{0} - {1}",
                                 Localizer[8430],
                                 editableObjectChangeType == EditableObjectChangeType.Create
                                     ? Localizer[8480]
                                     : _workOrderSchedule.Id.ToString());

            _weekDaysCheckBoxes = new List<BrariVanCheckBox>(new[]
            {
                _sundayBrariVanCheckBox,
                _mondayBrariVanCheckBox,
                _tuesdayBrariVanCheckBox,
                _wednesdayBrariVanCheckBox,
                _thursdayBrariVanCheckBox,
                _fridayBrariVanCheckBox,
                _saturdayBrariVanCheckBox
            });
        }

        #endregion

        #endregion

        #region Methods

        #region Protected Methods

        /// <summary>
        /// Runs after the base class has applied metadata to the controls, so these settings are
        /// not overwritten by it.
        /// </summary>
        protected override void PostApplyMetadata()
        {
            base.PostApplyMetadata();

            // The first-occurrence date cannot be emptied by the user.
            firstOccurrenceDateTimePicker.DateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            // Every start and end time picker uses the same short time mask.
            hourlyStartTimePicker.TimeEdit.Properties.EditMask = "t";
            hourlyEndTimePicker.TimeEdit.Properties.EditMask = "t";
            dailyStartTimePicker.TimeEdit.Properties.EditMask = "t";
            weeklyStartTimePicker.TimeEdit.Properties.EditMask = "t";
            monthlyStartTimePicker.TimeEdit.Properties.EditMask = "t";

            // Format converts the schedule's value with DateUtility.FromShortTimeString for
            // display. Parse passes the edited value through DateUtility.ToShortTimeString before
            // it is written back to the schedule.
            hourlyStartTimePicker.DataBindings["EditValue"].Format += formatTime;
            hourlyStartTimePicker.DataBindings["EditValue"].Parse += parseTime;
            hourlyEndTimePicker.DataBindings["EditValue"].Format += formatTime;
            hourlyEndTimePicker.DataBindings["EditValue"].Parse += parseTime;
            dailyStartTimePicker.DataBindings["EditValue"].Format += formatTime;
            dailyStartTimePicker.DataBindings["EditValue"].Parse += parseTime;
            weeklyStartTimePicker.DataBindings["EditValue"].Format += formatTime;
            weeklyStartTimePicker.DataBindings["EditValue"].Parse += parseTime;
            monthlyStartTimePicker.DataBindings["EditValue"].Format += formatTime;
            monthlyStartTimePicker.DataBindings["EditValue"].Parse += parseTime;

            // Days 1 to 31 are offered. The combo is bound to Interval, so in monthly mode
            // Interval holds the chosen day of the month.
            for (int i = 1; i <= 31; i++)
            {
                monthlyDayOfMonthComboBoxEdit.Items.Add(i);
            }
            // Preselects day 1. Hiding the text editor limits input to picking from the list.
            monthlyDayOfMonthComboBoxEdit.ComboBoxEdit.SelectedIndex = 0;
            monthlyDayOfMonthComboBoxEdit.ComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // Gives the technician lookup the administration module's OpenTechnician command, cast
            // to the command type the lookup expects.
            assignedTechnicianLookUpEdit.EditEntityCommand =
                (OpenLookupTableEntityCommand)((OpenTechnicianCommand)((ApplicationModule)AdministrationAddIn.Instance.AdministrationModule).Commands["OpenTechnician"]);

            // The configuration instance is disposed right after the time zone name is read.
            using (var configuration = BrariVan.Core.Configuration.ConfigurationFactory.GetInstance())
            {
                timeZoneLabel.Text = string.Format(Localizer[TimeZoneTextMetadataId],
                    configuration.GetBrariVanServerTimeZoneName());
            }
        }

        /// <summary>
        /// Control to data source: the edited time is stored on the schedule in DateUtility's short
        /// time string form.
        /// </summary>
        private void parseTime(object sender, ConvertEventArgs e)
        {
            e.Value = DateUtility.ToShortTimeString(e.Value);
        }

        /// <summary>
        /// Data source to control: the stored short time string is turned back into a value the
        /// time editor can show.
        /// </summary>
        private void formatTime(object sender, ConvertEventArgs e)
        {
            e.Value = DateUtility.FromShortTimeString(e.Value);
        }

        /// <summary>
        /// Order matters here. The controls are configured from the schedule before the binding
        /// source receives it. When the specific-technician radio becomes checked, its handler
        /// fills the technician list first, so the bound TechnicianId is shown against a populated
        /// list. The PropertyChanged handler is attached only afterwards, so these setup steps do
        /// not trigger ConfigureFrequencyControls again.
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();

            ConfigureFrequencyControls();
            ConfigureTechnicianControls();
            ConfigureWeekDaysControls();

            workOrderTemplateLookUpEdit.DataSource = AdministrationAddIn.Instance.DataCache.IncidentTemplateInfos;

            workOrderScheduleBindingSource.DataSource = _workOrderSchedule;

            workOrderTemplateLookUpEdit.EditEntityCommand = new OpenIncidentTemplateCommand(HelpDeskAddIn.Instance.HelpDeskModule);
            // Lets the edit command set its own enabled state for the freshly attached lookup.
            workOrderTemplateLookUpEdit.EditEntityCommand.ValidateCommandState();

            AttachEventHandlers();

            // The validator is attached to the Saturday box, so its error shows next to the
            // week-day grid. It is registered after ConfigureWeekDaysControls, so the
            // CheckedChanged events raised while loading are ignored.
            _weekDaysValidator = ValidatorManager.RegisterCustomValidator(this, _saturdayBrariVanCheckBox, NoDaysSelectedMetadataId, weekDaysValidator_Validating);

            // An existing weekly schedule with no days checked fails validation at once. It is
            // then marked dirty, so it is treated as edited rather than silently closed.
            if (_workOrderSchedule.FrequencyType == WorkOrderScheduleFrequencyType.Weekly)
            {
                _weekDaysValidator.Validate();

                if (_weekDaysValidator.ValidationStatus != ControlValidationStatus.Valid)
                {
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Week days are not data-bound, so the check boxes are copied into the schedule's flags
        /// before the base save runs its validation and persistence.
        /// </summary>
        public override bool Save()
        {
            UpdateWeekDays();

            return base.Save();
        }

        public override void Persist()
        {
            // The base persistence runs first; then the schedule itself is written through the
            // help desk service with the dialog's DBSession.
            base.Persist();

            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderSchedule(DBSession, _workOrderSchedule);
        }

        public override void ShowValidationErrorDialog()
        {
            // Skips the standard dialog when IsFormValid has already shown a confirmation box and
            // the user declined it.
            if (!_validationErrorHandled)
            {
                base.ShowValidationErrorDialog();
            }
        }

        /// <summary>
        /// Adds confirmations on top of the base validation; they run only if base validation
        /// passed. Declining a confirmation makes the form invalid and sets
        /// _validationErrorHandled.
        /// </summary>
        protected override bool IsFormValid()
        {
            var isValid = base.IsFormValid();

            _validationErrorHandled = false;

            if (isValid)
            {
                switch (_workOrderSchedule.FrequencyType)
                {
                    case WorkOrderScheduleFrequencyType.Hourly:
                        // Hourly schedules are checked against operating hours only when
                        // ObeyOperatingHours is set; the nullable value must be present here.
                        if (_workOrderSchedule.ObeyOperatingHours.Value)
                        {
                            var configuration = BrariVan.Business.Administration.Administration.ConfigurationManager.
                                GetOperatingScheduleConfiguration(TDE.Credentials);

                            var today = DateTime.Now;
                            // The stored times are merged onto today's date only to obtain
                            // comparable TimeOfDay values.
                            var startTime = WorkOrderSchedule.MergeDateAndTime(today, _workOrderSchedule.StartTime);
                            var endTime = WorkOrderSchedule.MergeDateAndTime(today, _workOrderSchedule.EndTime);

                            var ranges = new List<Range<TimeSpan>>();

                            // A window that crosses midnight is split in two. Example: start 22:00
                            // and end 02:00 give [00:00, 02:00] and [22:00, 23:59], since one day
                            // minus one minute is 23:59.
                            if (startTime <= endTime)
                            {
                                ranges.Add(new Range<TimeSpan>(startTime.TimeOfDay, endTime.TimeOfDay));
                            }
                            else
                            {
                                ranges.Add(new Range<TimeSpan>(TimeSpan.FromHours(0), endTime.TimeOfDay));
                                ranges.Add(new Range<TimeSpan>(startTime.TimeOfDay, TimeSpan.FromDays(1).Add(TimeSpan.FromMinutes(-1))));
                            }

                            // The schedule counts as outside operating hours only if no part of
                            // its window overlaps them. One overlapping range is enough to stop
                            // the loop.
                            var isOutsideOperatingHours = true;

                            foreach (var range in ranges)
                            {
                                var operatingHoursRange = configuration.OperatingHours;

                                if (operatingHoursRange.Overlaps(range, true))
                                {
                                    isOutsideOperatingHours = false;
                                    break;
                                }
                            }

                            if (isOutsideOperatingHours)
                            {
                                // Yes keeps the form valid. No rejects the save and suppresses the
                                // generic error dialog.
                                if (MessageBox.Show(
                                    HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(8472),
                                    HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(8430),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    isValid = false;
                                    _validationErrorHandled = true;
                                }
                            }
                        }
                        break;

                    case WorkOrderScheduleFrequencyType.Daily:
                        // A daily run happens once at StartTime, so only that single time is
                        // tested against operating hours.
                        if (_workOrderSchedule.ObeyOperatingHours.Value)
                        {
                            var configuration = BrariVan.Business.Administration.Administration.ConfigurationManager.
                                GetOperatingScheduleConfiguration(TDE.Credentials);

                            var startTime = WorkOrderSchedule.MergeDateAndTime(DateTime.Now, _workOrderSchedule.StartTime);

                            if (!configuration.OperatingHours.Contains(startTime.TimeOfDay))
                            {
                                if (MessageBox.Show(
                                    HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(8471),
                                    HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(8430),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    isValid = false;
                                    _validationErrorHandled = true;
                                }
                            }
                        }
                        break;

                    case WorkOrderScheduleFrequencyType.Monthly:
                        // Interval holds the day of the month here. Days 29 to 31 do not exist in
                        // every month, so these choices ask for confirmation with the day inserted
                        // into the message. Cancel rejects the save.
                        if (_workOrderSchedule.Interval.Value > 28)
                        {
                            if (MessageBox.Show(
                                string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(8470), _workOrderSchedule.Interval.Value),
                                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(8430),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                            {
                                isValid = false;
                                _validationErrorHandled = true;
                            }
                        }
                        break;
                }
            }

            return isValid;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the frequency panels when the schedule reports a change to the property named
        /// "Frequency". Other property names are ignored.
        /// </summary>
        private void _workOrderSchedule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Frequency":
                    ConfigureFrequencyControls();
                    break;
            }
        }

        /// <summary>
        /// Each frequency radio handler writes its type to the schedule only when it becomes
        /// checked. The unchecking event from the previous radio does nothing.
        /// </summary>
        private void hourlyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (hourlyRadioButton.Checked)
            {
                _workOrderSchedule.FrequencyType = WorkOrderScheduleFrequencyType.Hourly;
            }
        }

        private void dailyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (dailyRadioButton.Checked)
            {
                _workOrderSchedule.FrequencyType = WorkOrderScheduleFrequencyType.Daily;
            }
        }

        private void weeklyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (weeklyRadioButton.Checked)
            {
                _workOrderSchedule.FrequencyType = WorkOrderScheduleFrequencyType.Weekly;
            }
        }

        private void monthlyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (monthlyRadioButton.Checked)
            {
                _workOrderSchedule.FrequencyType = WorkOrderScheduleFrequencyType.Monthly;
            }
        }

        /// <summary>
        /// Auto assignment allows a null technician, clears the value and empties the list, then
        /// disables the lookup. The cleared lookup is bound to TechnicianId with OnPropertyChanged,
        /// so the change reaches the schedule.
        /// </summary>
        private void autoAssignRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (autoAssignRadioButton.Checked)
            {
                assignedTechnicianLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                assignedTechnicianLookUpEdit.Clear();
                assignedTechnicianLookUpEdit.Properties.DataSource = null;
                assignedTechnicianLookUpEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the technicians permitted for the Technicians area and preselects the first one.
        /// Indexing [0] needs at least one technician in the list.
        /// </summary>
        private void assignToSpecificTechnicianRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (assignToSpecificTechnicianRadioButton.Checked)
            {
                assignedTechnicianLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

                var permittedTechnicians = AdministrationAddIn.GetTechnicians(ShowTechniciansConfiguration.TechniciansArea.Technicians);
                assignedTechnicianLookUpEdit.Properties.DataSource = permittedTechnicians;
                assignedTechnicianLookUpEdit.SelectedItem = permittedTechnicians[0];
                assignedTechnicianLookUpEdit.Enabled = true;
            }
        }

        /// <summary>
        /// The button bar events map onto the base dialog's save/close, cancel/close and help
        /// actions.
        /// </summary>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            base.SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            base.CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        /// <summary>
        /// The chosen template is fetched by Id as an IncidentTemplateInfo. It is added to the
        /// lookup's list if missing, because the list comes from the cache, and then selected by
        /// Id, which updates WorkOrderTemplateId through the binding.
        /// </summary>
        private void selectTemplateButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new ApplyTemplateDialog
            {
                DialogTitleMetadataId = 8483,
                InstructionsMetadataId = 8484
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var incidentTemplateInfo = GetIncidentTemplateInfo(dialog.Template.Id);

                    EnsureValueIsInList((IList)workOrderTemplateLookUpEdit.DataSource, incidentTemplateInfo);

                    workOrderTemplateLookUpEdit.SelectedValue = incidentTemplateInfo.Id;
                }
            }
        }

        /// <summary>
        /// Re-runs the week-days validator on every check change, so the error appears and clears
        /// as boxes are toggled.
        /// </summary>
        private void weekDaysCheckBox_CheckChanged(object sender, EventArgs e)
        {
            if (_weekDaysValidator != null)
            {
                _weekDaysValidator.Validate();
            }
        }

        /// <summary>
        /// Checks each box whose flag is set in the schedule's WeekDays. Example: WeekDays = Monday
        /// | Friday checks only those two boxes.
        /// </summary>
        private void ConfigureWeekDaysControls()
        {
            foreach (var checkBox in _weekDaysCheckBoxes)
            {
                var weekDay = (WorkOrderScheduleWeekDays)(checkBox.Tag);

                checkBox.Checked = (_workOrderSchedule.WeekDays & weekDay) != 0;
            }
        }

        /// <summary>
        /// Selecting the specific-technician radio fires its handler, which loads the list. When
        /// there is no positive TechnicianId, the radio stays unchecked and autoAssignRadioButton
        /// keeps its designer default.
        /// </summary>
        private void ConfigureTechnicianControls()
        {
            assignToSpecificTechnicianRadioButton.Checked = _workOrderSchedule.TechnicianId > 0 && _workOrderSchedule.TechnicianId != null;
        }

        /// <summary>
        /// Checks the matching radio and shows only that frequency's panel; the four panels share
        /// one area. Operating hours can be used only for Hourly and Daily, the two cases
        /// IsFormValid checks them for.
        /// </summary>
        private void ConfigureFrequencyControls()
        {
            switch (_workOrderSchedule.FrequencyType)
            {
                case WorkOrderScheduleFrequencyType.Hourly:
                    hourlyRadioButton.Checked = true;
                    dailyTableLayoutPanel.Visible = false;
                    monthlyTableLayoutPanel.Visible = false;
                    weeklyTableLayoutPanel.Visible = false;
                    hourlyTableLayoutPanel.Visible = true;
                    obeyOperatingHoursCheckBox.Enabled = true;
                    // Validates the hourly start picker's children once the hourly panel is
                    // visible.
                    hourlyStartTimePicker.ValidateChildren();
                    break;

                case WorkOrderScheduleFrequencyType.Daily:
                    dailyRadioButton.Checked = true;
                    hourlyTableLayoutPanel.Visible = false;
                    monthlyTableLayoutPanel.Visible = false;
                    weeklyTableLayoutPanel.Visible = false;
                    dailyTableLayoutPanel.Visible = true;
                    obeyOperatingHoursCheckBox.Enabled = true;
                    break;

                case WorkOrderScheduleFrequencyType.Weekly:
                    weeklyRadioButton.Checked = true;
                    hourlyTableLayoutPanel.Visible = false;
                    monthlyTableLayoutPanel.Visible = false;
                    dailyTableLayoutPanel.Visible = false;
                    weeklyTableLayoutPanel.Visible = true;
                    obeyOperatingHoursCheckBox.Enabled = false;
                    break;

                case WorkOrderScheduleFrequencyType.Monthly:
                    monthlyRadioButton.Checked = true;
                    hourlyTableLayoutPanel.Visible = false;
                    dailyTableLayoutPanel.Visible = false;
                    weeklyTableLayoutPanel.Visible = false;
                    monthlyTableLayoutPanel.Visible = true;
                    obeyOperatingHoursCheckBox.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Writes each box back as a flag, setting it with |= and clearing it with &amp;= ~. This
        /// runs only for weekly schedules, so other frequencies leave the stored WeekDays as they
        /// were.
        /// </summary>
        private void UpdateWeekDays()
        {
            if (_workOrderSchedule.FrequencyType == WorkOrderScheduleFrequencyType.Weekly)
            {
                foreach (var checkBox in _weekDaysCheckBoxes)
                {
                    var weekDay = (WorkOrderScheduleWeekDays)(checkBox.Tag);

                    if (checkBox.Checked)
                    {
                        _workOrderSchedule.WeekDays |= weekDay;
                    }
                    else
                    {
                        _workOrderSchedule.WeekDays &= ~weekDay;
                    }
                }
            }
        }

        private void AttachEventHandlers()
        {
            _workOrderSchedule.PropertyChanged += _workOrderSchedule_PropertyChanged;
        }

        private void DetachEventHandlers()
        {
            _workOrderSchedule.PropertyChanged -= _workOrderSchedule_PropertyChanged;
        }

        /// <summary>
        /// Opens and connects a separate session just for this lookup. The finally block closes it
        /// even when the service call throws.
        /// </summary>
        private IncidentTemplateInfo GetIncidentTemplateInfo(int id)
        {
            IncidentTemplateInfo incidentTemplateInfo = null;

            var session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    incidentTemplateInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIncidentTemplateInfo(session, id);
                }
            }
            finally
            {
                session.Close();
            }

            return incidentTemplateInfo;
        }

        /// <summary>
        /// Invalid only when the schedule is weekly and no day box is checked. Other frequencies
        /// leave the validation status untouched.
        /// </summary>
        private void weekDaysValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            if (_workOrderSchedule.FrequencyType == WorkOrderScheduleFrequencyType.Weekly)
            {
                if (!_weekDaysCheckBoxes.Any(checkbox => checkbox.Checked))
                {
                    e.ValidationStatus = ControlValidationStatus.Invalid;
                }
            }
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// The schedule's PropertyChanged handler is detached before the designer components are
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DetachEventHandlers();

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
