/*
 * Hosts the settings panel for a Lotus email configuration inside a dialog with help, cancel and
 * accept buttons. The constructor stores the configuration, and PreApplyMetadata builds the panel
 * from it to fill the central area. Save runs the base save first and passes control on to the
 * panel only when that succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Business.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using System.Drawing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class EmailMonitorLotusConfigurationDialog : BrariVanDialog
	{
		private const int DialogHelpContextId = 1008;
		
		public EmailMonitorLotusConfigurationDialog(LotusEmailConfiguration lotusEmailConfiguration)
			: base(lotusEmailConfiguration, null)
		{
			this.HelpContextId = DialogHelpContextId;
			_lotusEmailConfiguration = lotusEmailConfiguration;
			InitializeComponent();
		}

		protected override void PreApplyMetadata()
		{
			// The panel is created in this hook rather than in the constructor, so
			// _lotusSettingsPanel stays null until the hook runs, and Save depends on it having
			// been set.
			_lotusSettingsPanel = new EmailMonitorLotusConfigurationPanel(this, _lotusEmailConfiguration);
			configurationPanel.Controls.Add(_lotusSettingsPanel);
			_lotusSettingsPanel.Dock = DockStyle.Fill;
		}

		public override bool Save()
		{
			// Dirty state is read before base.Save, so the choice to save the panel reflects the
			// edits that existed when Save was called. A failed base save returns false without
			// touching the panel.
			bool saveSettings = this.IsDirty;

			bool result = base.Save();
			if (result)
			{
				if (saveSettings)
				{
					result = _lotusSettingsPanel.Save();
				}
			}

			return result;
		}

		/// <summary>
		/// The argument is ignored, and a prompt is wanted exactly when the dialog is dirty.
		/// </summary>
		public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
		{
			return this.IsDirty;
		}
		private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs e)
		{
			this.SaveAndClose();
		}

		private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
		{
			this.CancelAndClose();
		}

		private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
		{
			this.Help();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar1;
		private EmailMonitorLotusConfigurationPanel _lotusSettingsPanel;
		private LotusEmailConfiguration _lotusEmailConfiguration;
		private System.Windows.Forms.Panel configurationPanel;

		private void InitializeComponent()
		{
            MetadataLeaf metadataLeaf = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.configurationPanel = new System.Windows.Forms.Panel();
            base.SuspendLayout();
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(0, 272);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf.ComponentName = "helpButton";
            metadataLeaf.Id = 6806;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 6808;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 6807;
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(10);
            this.dialogButtonBar1.Size = new System.Drawing.Size(372, 44);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.HelpButtonClick += new EventHandler(this.dialogButtonBar1_HelpButtonClick);
            this.dialogButtonBar1.AcceptButtonClick += new EventHandler(this.dialogButtonBar1_AcceptButtonClick);
            this.dialogButtonBar1.CancelButtonClick += new EventHandler(this.dialogButtonBar1_CancelButtonClick);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            this.configurationPanel.AutoScroll = true;
            this.configurationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configurationPanel.Location = new System.Drawing.Point(0, 0);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new System.Drawing.Size(372, 272);
            this.configurationPanel.TabIndex = 2;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(372, 316);
            base.Controls.Add(this.configurationPanel);
            base.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 7418;
            metadataContainer2.ComponentName = "DialogButtonBar";
            metadataContainer2.MetadataIds.Add(metadataLeaf);
            metadataContainer2.MetadataIds.Add(metadataLeaf2);
            metadataContainer2.MetadataIds.Add(metadataLeaf3);
            metadataContainer2.ThisComponent = this.dialogButtonBar1;
            base.MetadataIds.Add(metadataContainer2);
            base.MinimumSize = new System.Drawing.Size(380, 340);
            base.Name = "EmailMonitorLotusConfigurationDialog";
            base.Text = "Lotus Notes";
            base.ResumeLayout(false);
            base.PerformLayout();
		}
	}
}
