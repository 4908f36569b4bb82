/*
 * Shows the help desk body rules in a memo, one per line, and writes edits back to the
 * configuration. PreBindPanelToData fetches the configuration, and BindPanelToData turns its
 * stored "index=rule" entries into memo lines. PostBindPanelToData hooks TextChanged only after
 * that, so loading the text does not mark the panel dirty. Save rebuilds the entries from the
 * memo, puts "Active=1" first and saves them. It then stops the mail monitor and waits for it
 * behind a wait cursor. Restore Defaults fills the memo with the default rules.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using System.Text;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class RulesBodyConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanel;  
		private BrariVanButton _rulesBodyRestoreDefaultsBrariVanButton;
		private BrariVanMemo _rulesBodyBrariVanMemo;

		private const string _activeKey = "Active";
		private const string _activeValue = "1";
		/// <summary>
		/// Positions in a split entry: index 0 holds the key or number, index 1 holds the rule
		/// text.
		/// </summary>
		private const int _activeCheck = 0;
		private const int _rulesValue = 1;
		private RulesForBodyConfiguration _rulesBodyConfiguration;
			

		public RulesBodyConfigurationPanel()
		{
			InitializeComponent();
			this.Name = "RulesBodyConfigurationPanel";
		}

		protected override void PreBindPanelToData()
		{
			_rulesBodyConfiguration = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.RulesBodyConfiguration;
		}

		protected override void BindPanelToData()
		{
			StringCollection rulesBodyList = _rulesBodyConfiguration.BodyRules;
			StringBuilder strRules = new StringBuilder();

			// With no stored list, the memo keeps its current text.
			if (rulesBodyList != null)
			{
				foreach (string rulesEntry in rulesBodyList)
				{
					string[] stringArray = rulesEntry.Split(new char[] { '=' }, 2);

					// Skips the "Active" marker and any entry without an '='; only the first '='
					// separates the index from the rule text, so the text may itself hold '='.
					if ((stringArray.Length == 2) && (stringArray[_activeCheck] != _activeKey.ToString()))
					{
						strRules.Append(stringArray[_rulesValue]);
						strRules.Append(Environment.NewLine);
					}
				}
				_rulesBodyBrariVanMemo.Text = strRules.ToString();
			}
		}

		protected override void PostBindPanelToData()
		{
			_rulesBodyBrariVanMemo.TextChanged += new EventHandler(RulesBodyBrariVanMemo_TextChanged);
		}

		private void RulesBodyBrariVanMemo_TextChanged(object sender, EventArgs e)
		{
			DoPanelChanged(ConfigurationPanelChangeType.IsDirty);
		}

		public void Save()
		{
			if (IsDirty == true)
			{
				int count = 0;

				// Empty pieces are kept, so count still advances over blank lines.
				string[] rules = _rulesBodyBrariVanMemo.Text.Split(new string[] { Environment.NewLine.ToString() }, StringSplitOptions.None);

				StringCollection threadNumberMatches = new StringCollection();

				foreach (string rule in rules)
				{
					if (rule != "")
					{
						// Example on Windows: the memo text "a\r\n\r\nb\r\n" splits to a, empty,
						// b, empty and yields "0=a" and "2=b". Blank pieces are dropped but still
						// use up an index.
						threadNumberMatches.Add(count + "=" + rule);
					}

					count++;
				}

				// Inserted at position 0 after the loop so the marker comes first. BindPanelToData
				// skips it when reading back.
				threadNumberMatches.Insert(0, _activeKey + "=" + _activeValue);

				_rulesBodyConfiguration.BodyRules = threadNumberMatches;
				_rulesBodyConfiguration.SaveChanges();

				using (new WaitCursor())
				{
					HelpDeskAddIn.Instance.HelpDeskModule.Service.StopAndWaitForMailMonitorToCompleteIfRunning();
				}

				DoPanelChanged(ConfigurationPanelChangeType.Saved);
			}
		}

		public void Cancel()
		{
			// nothing to do just don't save
		}

		private void RulesBodyRestoreDefaultsBrariVanButton_Click(object sender, EventArgs e)
		{
			// The memo's TextChanged handler also reports the change when the new text differs.
			DoPanelChanged(ConfigurationPanelChangeType.IsDirty);

			StringBuilder defaultBodyRules = new StringBuilder();

			foreach (string rule in _rulesBodyConfiguration.RulesForBodyDefaultValues)
			{
				defaultBodyRules.Append(rule);
				defaultBodyRules.Append(Environment.NewLine);
			}
			// Defaults go in as plain lines without "index=" prefixes, the same shape
			// BindPanelToData produces. Save adds the indexes.
			_rulesBodyBrariVanMemo.Text = defaultBodyRules.ToString();
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			BrariVan.Application.Framework.WinForms.MetadataLeaf _rulesBodyRestoreDefaultsMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf _rulesBodyTextMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();

			this._rulesBodyRestoreDefaultsBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this._rulesBodyBrariVanMemo = new BrariVan.Application.Framework.WinForms.BrariVanMemo();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _rulesBodyRestoreDefaultsBrariVanButton
			// 
			this._rulesBodyRestoreDefaultsBrariVanButton.Anchor = System.Windows.Forms.AnchorStyles.Top |
																 System.Windows.Forms.AnchorStyles.Right;
			this._rulesBodyRestoreDefaultsBrariVanButton.AutoSize = true;
			this._rulesBodyRestoreDefaultsBrariVanButton.Location = new System.Drawing.Point(149, 0);
			this._rulesBodyRestoreDefaultsBrariVanButton.Margin = new System.Windows.Forms.Padding(0);
			this._rulesBodyRestoreDefaultsBrariVanButton.Name = "_rulesBodyRestoreDefaultsBrariVanButton";
			this._rulesBodyRestoreDefaultsBrariVanButton.Size = new System.Drawing.Size(104, 23);
			this._rulesBodyRestoreDefaultsBrariVanButton.TabIndex = 3;
			this._rulesBodyRestoreDefaultsBrariVanButton.Text = "Restore Defaults";
			this._rulesBodyRestoreDefaultsBrariVanButton.UseVisualStyleBackColor = true;
			this._rulesBodyRestoreDefaultsBrariVanButton.Click += new System.EventHandler(this.RulesBodyRestoreDefaultsBrariVanButton_Click);
			// 
			// _rulesBodyBrariVanMemo
			// 
			this._rulesBodyBrariVanMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this._rulesBodyBrariVanMemo.Location = new System.Drawing.Point(0, 25);
			this._rulesBodyBrariVanMemo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this._rulesBodyBrariVanMemo.Multiline = true;
			this._rulesBodyBrariVanMemo.Name = "_rulesBodyBrariVanMemo";
			this._rulesBodyBrariVanMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._rulesBodyBrariVanMemo.Size = new System.Drawing.Size(253, 134);
			this._rulesBodyBrariVanMemo.TabIndex = 4;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this._rulesBodyRestoreDefaultsBrariVanButton, 0, 0);
			this.tableLayoutPanel.Controls.Add(this._rulesBodyBrariVanMemo, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(253, 159);
			this.tableLayoutPanel.TabIndex = 2;
			// 
			// RulesBodyConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			_rulesBodyRestoreDefaultsMetadataLeaf.ComponentName = "_rulesBodyRestoreDefaultsBrariVanButton";
			_rulesBodyRestoreDefaultsMetadataLeaf.Id = 1475;
			_rulesBodyRestoreDefaultsMetadataLeaf.ThisComponent = this._rulesBodyRestoreDefaultsBrariVanButton;
			_rulesBodyTextMetadataLeaf.ComponentName = "_rulesBodyBrariVanMemo";
			_rulesBodyTextMetadataLeaf.Id = 1476;
			_rulesBodyTextMetadataLeaf.ThisComponent = this._rulesBodyBrariVanMemo;
			this.MetadataIds.Add(_rulesBodyRestoreDefaultsMetadataLeaf);
			this.MetadataIds.Add(_rulesBodyTextMetadataLeaf);
			this.Name = "RulesBodyConfigurationPanel";
			this.Size = new System.Drawing.Size(253, 159);
			this.ConsolidateMetadataIds();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region IConfigurationPanel Members

		string IConfigurationPanel.Name
		{
			get { return Name; }
		}
		#endregion
	}
}
