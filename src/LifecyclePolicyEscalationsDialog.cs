using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Edits the escalations of a work order lifecycle policy: each one hands a work order that is
    /// still open a set time after it was opened to another technician. The policy's alarms are
    /// shown for reference, so escalations can be placed before or after them.
    /// The dialog works on copies and writes them back into the collection it was given only when
    /// it is saved, so Cancel leaves the policy as it was; the policy window then stores the
    /// escalations with the policy in its own Persist.
    /// </summary>
    public partial class LifecyclePolicyEscalationsDialog : BrariVanDialog
    {
        /// <summary>
        /// Escalations are described in the lifecycle policy topic, which the policy window shows
        /// too.
        /// </summary>
        private const int LifecyclePolicyHelpContextId = 1070;

        private const string InvalidEscalationCaption = "Escalations";
        private const string NoTechnicianMessage = "Choose the technician that the Work Order is escalated to.";
        private const string NoOffsetMessage = "Set the time after which the Work Order is escalated.";
        private const string SameOffsetMessage = "Another escalation already takes place after this time.";
        private const string UnknownTechnicianFormat = "Technician {0}";
        private const string NoTechnicianText = "(no technician)";

        private readonly WorkOrderLifecycleEscalations _escalations;
        private readonly List<EscalationItem> _items = new List<EscalationItem>();
        private TechnicianInfoCollection _techInfos;
        private bool _isLoadingEditors;
        private string _invalidEscalationMessage;

        /// <summary>
        /// Text of the policy's due date alarm (its offset, or that it is not set).
        /// </summary>
        public string DueDateAlarmTimeFormatString
        {
            get { return dueDateAlarmLabel.Text; }
            set { dueDateAlarmLabel.Text = value; }
        }

        /// <summary>
        /// Text of the policy's expected completion alarm (its offset, or that it is not set).
        /// </summary>
        public string ExpectedAlarmTimeFormatString
        {
            get { return expectedCompletionAlarmLabel.Text; }
            set { expectedCompletionAlarmLabel.Text = value; }
        }

        /// <summary>
        /// An alarm that is not set is shown greyed out.
        /// </summary>
        public bool DueDateAlarmSet
        {
            get { return dueDateAlarmLabel.Enabled; }
            set { dueDateAlarmLabel.Enabled = value; }
        }

        public bool ExpectedCompletionAlarmSet
        {
            get { return expectedCompletionAlarmLabel.Enabled; }
            set { expectedCompletionAlarmLabel.Enabled = value; }
        }

        /// <summary>
        /// escalations is the policy's own collection; it is changed only by a successful save.
        /// </summary>
        public LifecyclePolicyEscalationsDialog(WorkOrderLifecycleEscalations escalations, DBSession dbSession)
            : base(escalations, dbSession)
        {
            InitializeComponent();
            HelpContextId = LifecyclePolicyHelpContextId;
            _escalations = escalations;
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();

            _techInfos = AdministrationAddIn.GetTechnicians(ShowTechniciansConfiguration.TechniciansArea.All);
            technicianComboBox.DataSource = _techInfos;

            // Each escalation is copied, so the editors never touch the policy before the save.
            foreach (WorkOrderLifecycleEscalation escalation in _escalations)
            {
                _items.Add(new EscalationItem(this, escalation));
            }

            RefreshList(_items.Count > 0 ? _items[0] : null);
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();
            UpdateControlsState();
        }

        /// <summary>
        /// Every escalation needs a technician and a time after which it takes place, and no two
        /// escalations may take place after the same time. The first one that fails is selected
        /// and its fault is shown by ShowValidationErrorDialog.
        /// </summary>
        protected override bool IsFormValid()
        {
            _invalidEscalationMessage = null;
            if (!base.IsFormValid())
            {
                return false;
            }

            var offsets = new HashSet<TimeSpan>();
            foreach (EscalationItem item in SortedItems())
            {
                if (item.Offset <= TimeSpan.Zero)
                {
                    _invalidEscalationMessage = NoOffsetMessage;
                }
                else if (!item.TechnicianId.HasValue)
                {
                    _invalidEscalationMessage = NoTechnicianMessage;
                }
                else if (!offsets.Add(item.Offset))
                {
                    _invalidEscalationMessage = SameOffsetMessage;
                }

                if (_invalidEscalationMessage != null)
                {
                    escalationsListBox.SelectedItem = item;
                    return false;
                }
            }
            return true;
        }

        public override void ShowValidationErrorDialog()
        {
            // No escalation message means a validator of the form failed, which the base lists.
            if (string.IsNullOrEmpty(_invalidEscalationMessage))
            {
                base.ShowValidationErrorDialog();
            }
            else
            {
                TDE.ShowDialog(_invalidEscalationMessage, InvalidEscalationCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the edited escalations back into the policy's collection, in the order in which
        /// they take place: kept ones are the same objects with their new values, removed ones
        /// leave the collection and added ones join it.
        /// </summary>
        public override void Persist()
        {
            base.Persist();

            List<EscalationItem> sortedItems = SortedItems();
            _escalations.Clear();
            foreach (EscalationItem item in sortedItems)
            {
                WorkOrderLifecycleEscalation escalation = item.Original ?? new WorkOrderLifecycleEscalation();
                escalation.Offset = item.Offset;
                escalation.TechnicianId = item.TechnicianId;
                item.Original = escalation;
                _escalations.Add(escalation);
            }
        }

        private EscalationItem SelectedEscalation
        {
            get { return escalationsListBox.SelectedItem as EscalationItem; }
        }

        private List<EscalationItem> SortedItems()
        {
            var sortedItems = new List<EscalationItem>(_items);
            // A stable order: by time, then in the order the escalations were listed.
            sortedItems.Sort((first, second) =>
            {
                int result = first.Offset.CompareTo(second.Offset);
                return result != 0 ? result : _items.IndexOf(first).CompareTo(_items.IndexOf(second));
            });
            return sortedItems;
        }

        /// <summary>
        /// Lists the escalations in the order in which they take place and selects the given one.
        /// </summary>
        private void RefreshList(EscalationItem itemToSelect)
        {
            _isLoadingEditors = true;
            try
            {
                escalationsListBox.BeginUpdate();
                escalationsListBox.Items.Clear();
                foreach (EscalationItem item in SortedItems())
                {
                    escalationsListBox.Items.Add(item);
                }
                escalationsListBox.EndUpdate();
                escalationsListBox.SelectedItem = itemToSelect;
            }
            finally
            {
                _isLoadingEditors = false;
            }
            LoadEditors();
        }

        /// <summary>
        /// Shows the selected escalation in the editors; without a selection they are cleared and
        /// disabled.
        /// </summary>
        private void LoadEditors()
        {
            EscalationItem item = SelectedEscalation;
            _isLoadingEditors = true;
            try
            {
                TimeSpan offset = item != null ? item.Offset : TimeSpan.Zero;
                daysNumericUpDown.Value = offset.Days;
                hoursNumericUpDown.Value = offset.Hours;
                minutesNumericUpDown.Value = offset.Minutes;
                if (item != null && item.TechnicianId.HasValue && FindTechnician(item.TechnicianId.Value) != null)
                {
                    technicianComboBox.SelectedValue = item.TechnicianId.Value;
                }
                else
                {
                    technicianComboBox.SelectedIndex = -1;
                }
            }
            finally
            {
                _isLoadingEditors = false;
            }
            UpdateControlsState();
        }

        private void UpdateControlsState()
        {
            bool hasSelection = SelectedEscalation != null;
            daysNumericUpDown.Enabled = hasSelection && !ReadOnly;
            hoursNumericUpDown.Enabled = hasSelection && !ReadOnly;
            minutesNumericUpDown.Enabled = hasSelection && !ReadOnly;
            technicianComboBox.Enabled = hasSelection && !ReadOnly;
            addButton.Enabled = !ReadOnly;
            removeButton.Enabled = hasSelection && !ReadOnly;
        }

        private TechnicianInfo FindTechnician(int technicianId)
        {
            if (_techInfos != null)
            {
                foreach (TechnicianInfo technician in _techInfos)
                {
                    if (technician.Id == technicianId)
                    {
                        return technician;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The line of the list for one escalation, e.g. "2 hours 30 minutes: Jane Doe". A
        /// technician who is not in the list any more is shown by id.
        /// </summary>
        private string FormatEscalation(EscalationItem item)
        {
            string offsetText = HelpDeskCommon.FormatTimeSpan(item.Offset.Days, item.Offset.Hours, item.Offset.Minutes).Trim();
            string technicianText = NoTechnicianText;
            if (item.TechnicianId.HasValue)
            {
                TechnicianInfo technician = FindTechnician(item.TechnicianId.Value);
                technicianText = technician != null
                    ? technician.Name
                    : string.Format(UnknownTechnicianFormat, item.TechnicianId.Value);
            }
            return string.IsNullOrEmpty(offsetText) ? technicianText : offsetText + ": " + technicianText;
        }

        private void OnOffsetChanged(object sender, EventArgs e)
        {
            EscalationItem item = SelectedEscalation;
            if (_isLoadingEditors || item == null)
            {
                return;
            }
            item.Offset = new TimeSpan((int)daysNumericUpDown.Value, (int)hoursNumericUpDown.Value, (int)minutesNumericUpDown.Value, 0);
            IsDirty = true;
            // The list keeps the order in which the escalations take place.
            RefreshList(item);
        }

        private void OnTechnicianChanged(object sender, EventArgs e)
        {
            EscalationItem item = SelectedEscalation;
            if (_isLoadingEditors || item == null)
            {
                return;
            }
            TechnicianInfo technician = technicianComboBox.SelectedItem as TechnicianInfo;
            item.TechnicianId = technician != null ? (int?)technician.Id : null;
            IsDirty = true;

            // Setting the item again makes the list show its new text.
            _isLoadingEditors = true;
            try
            {
                escalationsListBox.Items[escalationsListBox.SelectedIndex] = item;
                escalationsListBox.SelectedItem = item;
            }
            finally
            {
                _isLoadingEditors = false;
            }
        }

        private void OnSelectedEscalationChanged(object sender, EventArgs e)
        {
            if (!_isLoadingEditors)
            {
                LoadEditors();
            }
        }

        /// <summary>
        /// A new escalation takes place one hour after the last one (one hour after the work order
        /// was opened when it is the first) and waits for its technician.
        /// </summary>
        private void OnAdd(object sender, EventArgs e)
        {
            TimeSpan offset = TimeSpan.FromHours(1);
            foreach (EscalationItem existing in _items)
            {
                if (existing.Offset + TimeSpan.FromHours(1) > offset)
                {
                    offset = existing.Offset + TimeSpan.FromHours(1);
                }
            }

            var item = new EscalationItem(this, null) { Offset = offset };
            _items.Add(item);
            IsDirty = true;
            RefreshList(item);
            technicianComboBox.Focus();
        }

        private void OnRemove(object sender, EventArgs e)
        {
            EscalationItem item = SelectedEscalation;
            if (item == null)
            {
                return;
            }

            int index = escalationsListBox.SelectedIndex;
            _items.Remove(item);
            IsDirty = true;

            // The escalation that moved into the removed one's place is selected next.
            EscalationItem next = null;
            if (escalationsListBox.Items.Count > 1)
            {
                int nextIndex = index < escalationsListBox.Items.Count - 1 ? index + 1 : index - 1;
                next = (EscalationItem)escalationsListBox.Items[nextIndex];
            }
            RefreshList(next);
        }

        private void OnAccept(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void OnHelp(object sender, EventArgs e)
        {
            Help();
        }

        /// <summary>
        /// The working copy of one escalation: the policy's escalation it came from (null for a
        /// new one), its time after the work order was opened and its technician.
        /// </summary>
        private sealed class EscalationItem
        {
            private readonly LifecyclePolicyEscalationsDialog _dialog;

            public EscalationItem(LifecyclePolicyEscalationsDialog dialog, WorkOrderLifecycleEscalation original)
            {
                _dialog = dialog;
                Original = original;
                if (original != null)
                {
                    Offset = original.Offset;
                    TechnicianId = original.TechnicianId;
                }
            }

            public WorkOrderLifecycleEscalation Original { get; set; }

            public TimeSpan Offset { get; set; }

            public int? TechnicianId { get; set; }

            public override string ToString()
            {
                return _dialog.FormatEscalation(this);
            }
        }
    }
}
