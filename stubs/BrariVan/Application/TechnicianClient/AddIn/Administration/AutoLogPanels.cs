// Stand-in for the Administration add-in's audit trail panels
// (BrariVan.Application.TechnicianClient.AddIn.Administration): the console panel of a module's audit trail,
// which opens the history of one record in a detail viewer. The audit trail is a licensed item.
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A window that shows the history of one record.
    /// </summary>
    public class AutoLogDetailViewerDialog : BrariVanDialog
    {
        public AutoLogDetailViewerDialog(string description, int entityId)
        {
            EntityId = entityId;
            Text = description;
            Size = new Size(640, 480);
        }

        public int EntityId { get; private set; }

        /// <summary>
        /// Shows the panel that displays the record's history.
        /// </summary>
        public void SetContent(Control content)
        {
            Controls.Clear();
            if (content != null)
            {
                content.Dock = DockStyle.Fill;
                Controls.Add(content);
            }
        }
    }

    /// <summary>
    /// The console panel of a module's audit trail: the id of a record opens its history. Without the audit
    /// trail licence the panel only says that the item is not licensed.
    /// </summary>
    public abstract class AutoLogAdminConsolePanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        protected bool _isAuditTrailLicensed;

        private readonly Label _descriptionLabel = new Label();
        private readonly NumericUpDown _entityIdBox = new NumericUpDown();
        private readonly Button _viewButton = new Button();

        protected AutoLogAdminConsolePanel()
        {
            _descriptionLabel.Dock = DockStyle.Top;
            _descriptionLabel.Height = 48;
            _entityIdBox.Maximum = int.MaxValue;
            _entityIdBox.Minimum = 1;
            _entityIdBox.Name = "entityIdBox";
            _viewButton.Text = "View";
            _viewButton.Name = "viewButton";
            _viewButton.Click += (sender, e) => ShowDetailViewer((int)_entityIdBox.Value);
            var row = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            row.Controls.Add(_entityIdBox);
            row.Controls.Add(_viewButton);
            Controls.Add(row);
            Controls.Add(_descriptionLabel);
        }

        protected abstract int PanelTitleMetadataId { get; }

        protected abstract int PanelDescriptionMetadataId { get; }

        protected abstract int PanelHelpContextId { get; }

        /// <summary>
        /// The view the audit trail is read from.
        /// </summary>
        protected abstract string TableName { get; }

        protected abstract int DetailViewerDescriptionMetadataId { get; }

        /// <summary>
        /// Creates the panel that shows the history of one record in the viewer.
        /// </summary>
        protected abstract BrariVanPanel CreateAutoLogPanel(AutoLogDetailViewerDialog autologDetailViewer, int entityId);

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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var localizer = AdministrationAddIn.Instance.Localizer;
            _descriptionLabel.Text = localizer.GetLabelLocalized(PanelTitleMetadataId) + Environment.NewLine
                + (_isAuditTrailLicensed ? localizer.GetLabelLocalized(PanelDescriptionMetadataId) : "The audit trail is not licensed.");
            _entityIdBox.Enabled = _isAuditTrailLicensed;
            _viewButton.Enabled = _isAuditTrailLicensed;
        }

        /// <summary>
        /// Opens the history of the record with the given id.
        /// </summary>
        protected void ShowDetailViewer(int entityId)
        {
            if (!_isAuditTrailLicensed)
            {
                return;
            }
            using (var viewer = new AutoLogDetailViewerDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DetailViewerDescriptionMetadataId), entityId))
            {
                viewer.SetContent(CreateAutoLogPanel(viewer, entityId));
                viewer.ShowDialog(FindForm());
            }
        }
    }
}
