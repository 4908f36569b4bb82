// Stand-in for the Administration add-in's system log viewer
// (BrariVan.Application.TechnicianClient.AddIn.Administration): the system log entries of one context, read
// from the store, refreshed on a timer and purged on request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemLog;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class SystemLogViewer : BrariVanPanel
    {
        private readonly ListView _systemLogGrid = new ListView();
        private readonly Button _refreshButton = new Button();
        private readonly Button _purgeButton = new Button();
        private readonly Timer _refreshTimer = new Timer();
        private int _gridRefreshIntervalMinutes;

        public SystemLogViewer()
        {
            _systemLogGrid.Name = "systemLogGrid";
            _systemLogGrid.Dock = DockStyle.Fill;
            _systemLogGrid.View = View.Details;
            _systemLogGrid.FullRowSelect = true;
            _systemLogGrid.Columns.Add("Date", 130);
            _systemLogGrid.Columns.Add("Type", 80);
            _systemLogGrid.Columns.Add("Message", 400);
            _refreshButton.Name = "refreshButton";
            _refreshButton.Text = "Refresh";
            _refreshButton.Click += (sender, e) => RefreshGrid();
            _purgeButton.Name = "purgeSystemLogButton";
            _purgeButton.Text = "Purge";
            _purgeButton.Click += (sender, e) => Purge();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(_refreshButton);
            buttons.Controls.Add(_purgeButton);
            Controls.Add(_systemLogGrid);
            Controls.Add(buttons);
            _refreshTimer.Tick += (sender, e) => RefreshGrid();
            PurgeConfirmDialogTextMetadataId = -1;
        }

        /// <summary>
        /// The context whose entries are shown.
        /// </summary>
        public Context SystemLogContext { get; set; }

        /// <summary>
        /// How often the list reads the log again; 0 for never.
        /// </summary>
        public int GridRefreshIntervalMinutes
        {
            get { return _gridRefreshIntervalMinutes; }
            set
            {
                _gridRefreshIntervalMinutes = Math.Max(0, value);
                _refreshTimer.Enabled = false;
                if (_gridRefreshIntervalMinutes > 0)
                {
                    _refreshTimer.Interval = _gridRefreshIntervalMinutes * 60 * 1000;
                    _refreshTimer.Enabled = !DesignMode;
                }
            }
        }

        /// <summary>
        /// The label id of the question asked before purging.
        /// </summary>
        public int PurgeConfirmDialogTextMetadataId { get; set; }

        /// <summary>
        /// Reads the log again.
        /// </summary>
        public void RefreshGrid()
        {
            _systemLogGrid.BeginUpdate();
            _systemLogGrid.Items.Clear();
            foreach (SystemLogEntry entry in ReadEntries())
            {
                _systemLogGrid.Items.Add(new ListViewItem(new[]
                {
                    entry.Date.ToString("g", CultureInfo.CurrentCulture),
                    entry.EventType.ToString(),
                    entry.Message
                }) { Tag = entry });
            }
            _systemLogGrid.EndUpdate();
        }

        private List<SystemLogEntry> ReadEntries()
        {
            return DataStore.Current.All<SystemLogEntry>()
                .Where(entry => entry.Context == SystemLogContext)
                .OrderByDescending(entry => entry.Date)
                .ToList();
        }

        private void Purge()
        {
            string question = PurgeConfirmDialogTextMetadataId >= 0
                ? AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PurgeConfirmDialogTextMetadataId)
                : "Purge the system log?";
            if (TDE.ShowDialog(question, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            foreach (SystemLogEntry entry in ReadEntries())
            {
                DataStore.Current.Delete<SystemLogEntry>(entry.Id);
            }
            RefreshGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
