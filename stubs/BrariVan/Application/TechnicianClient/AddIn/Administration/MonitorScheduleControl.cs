// Stand-in for the Administration add-in's monitor schedule editor
// (BrariVan.Application.TechnicianClient.AddIn.Administration): edits when a server monitor service runs
// (not at all, every N minutes, or daily at a time) and saves it to the monitor's schedule.
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class MonitorScheduleControl : BrariVanPanel
    {
        private readonly RadioButton _doNotCheckRadioButton = new RadioButton();
        private readonly RadioButton _checkIntervalRadioButton = new RadioButton();
        private readonly RadioButton _checkDailyRadioButton = new RadioButton();
        private readonly NumericUpDown _intervalBox = new NumericUpDown();
        private readonly DateTimePicker _dailyTimePicker = new DateTimePicker();
        private string _monitorName;
        private MonitorScheduleConfiguration _configuration;
        private bool _loading;

        public MonitorScheduleControl()
        {
            _doNotCheckRadioButton.Name = "doNotCheckRadioButton";
            _doNotCheckRadioButton.Text = "Do not check";
            _checkIntervalRadioButton.Name = "checkIntervalRadioButton";
            _checkIntervalRadioButton.Text = "Check every (minutes)";
            _checkDailyRadioButton.Name = "checkDailyRadioButton";
            _checkDailyRadioButton.Text = "Check daily at";
            _intervalBox.Name = "intervalNumericUpDown";
            _intervalBox.Minimum = 1;
            _intervalBox.Maximum = 24 * 60;
            _intervalBox.Value = 15;
            _dailyTimePicker.Name = "dailyTimePicker";
            _dailyTimePicker.Format = DateTimePickerFormat.Time;
            _dailyTimePicker.ShowUpDown = true;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, AutoSize = true };
            layout.Controls.Add(_doNotCheckRadioButton, 0, 0);
            layout.Controls.Add(_checkIntervalRadioButton, 0, 1);
            layout.Controls.Add(_intervalBox, 1, 1);
            layout.Controls.Add(_checkDailyRadioButton, 0, 2);
            layout.Controls.Add(_dailyTimePicker, 1, 2);
            Controls.Add(layout);

            EventHandler changed = (sender, e) => OnDataChanged();
            _doNotCheckRadioButton.CheckedChanged += changed;
            _checkIntervalRadioButton.CheckedChanged += changed;
            _checkDailyRadioButton.CheckedChanged += changed;
            _intervalBox.ValueChanged += changed;
            _dailyTimePicker.ValueChanged += changed;
        }

        /// <summary>
        /// Raised when the user changes the schedule.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// The monitor service (see ServicesNames) whose schedule is edited.
        /// </summary>
        public string MonitorName
        {
            get { return _monitorName; }
            set
            {
                _monitorName = value;
                LoadSchedule();
            }
        }

        /// <summary>
        /// The smallest interval, in minutes, that the user may enter.
        /// </summary>
        public int MinimumInterval
        {
            get { return (int)_intervalBox.Minimum; }
            set
            {
                _intervalBox.Minimum = Math.Max(1, value);
                if (_intervalBox.Value < _intervalBox.Minimum)
                {
                    _intervalBox.Value = _intervalBox.Minimum;
                }
            }
        }

        /// <summary>
        /// Writes the edited schedule to the monitor's schedule.
        /// </summary>
        public void SaveChanges()
        {
            if (_configuration == null)
            {
                return;
            }
            if (_checkIntervalRadioButton.Checked)
            {
                _configuration.ScheduleType = MonitorScheduleType.Interval;
                _configuration.IsEnabled = true;
            }
            else if (_checkDailyRadioButton.Checked)
            {
                _configuration.ScheduleType = MonitorScheduleType.Daily;
                _configuration.IsEnabled = true;
            }
            else
            {
                _configuration.ScheduleType = MonitorScheduleType.DoNotCheck;
                _configuration.IsEnabled = false;
            }
            _configuration.IntervalMinutes = (int)_intervalBox.Value;
            _configuration.DailyTime = _dailyTimePicker.Value.TimeOfDay;
            _configuration.SaveChanges();
        }

        private void LoadSchedule()
        {
            _loading = true;
            try
            {
                _configuration = string.IsNullOrEmpty(_monitorName) ? null : new MonitorScheduleConfiguration(_monitorName);
                MonitorScheduleType type = _configuration == null ? MonitorScheduleType.DoNotCheck : _configuration.ScheduleType;
                _doNotCheckRadioButton.Checked = type == MonitorScheduleType.DoNotCheck;
                _checkIntervalRadioButton.Checked = type == MonitorScheduleType.Interval;
                _checkDailyRadioButton.Checked = type == MonitorScheduleType.Daily;
                if (_configuration != null)
                {
                    _intervalBox.Value = Math.Min(_intervalBox.Maximum, Math.Max(_intervalBox.Minimum, _configuration.IntervalMinutes));
                    _dailyTimePicker.Value = DateTime.Today.Add(_configuration.DailyTime);
                }
            }
            finally
            {
                _loading = false;
            }
        }

        private void OnDataChanged()
        {
            if (_loading)
            {
                return;
            }
            EventHandler handler = DataChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
