/*
 * A WinForms configuration panel that lets the user edit help-desk subject rules as plain text,
 * one rule per line, in a memo. PreBindPanelToData fetches the shared rules configuration object,
 * and BindPanelToData turns its "key=value" strings into memo lines. The TextChanged handler is
 * attached only in PostBindPanelToData, so text set by BindPanelToData before that is not reported
 * as a change. Save turns the memo back into numbered entries headed by an "Active" entry,
 * persists them and waits for the mail monitor to stop. The Restore Defaults button refills the
 * memo from the rules collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class RulesSubjectsConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Private Fields

        /// <summary>
        /// Configuration object that the bind, save and restore code all read and write; it stays
        /// null until PreBindPanelToData runs.
        /// </summary>
        private RulesForSubjectsConfiguration _rulesSubjectsConfiguration;

        /// <summary>
        /// Key of the entry that loading skips and that saving always writes first.
        /// </summary>
        private const string _activeKey = "Active";
        private const int _activeCheck = 0;
        /// <summary>
        /// Value paired with the Active key on save, producing the entry "Active=1".
        /// </summary>
        private const int _rulesValue = 1;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _rulesSubjectsRestoreDefaultBrariVanButton;
        private BrariVan.Application.Framework.WinForms.BrariVanMemo _rulesSubjectsBrariVanMemo;

        #endregion

        #region Constructor

        public RulesSubjectsConfigurationPanel()
        {
            InitializeComponent();
            // Sets the same Name that InitializeComponent assigns; the explicit
            // IConfigurationPanel.Name returns it.
            this.Name = "RulesSubjectsConfigurationPanel";
        }

        #endregion

        #region BrariVanPanel Implementation

        /// <summary>
        /// Any one time setup necessary before data is bound that isn't already set by the database (e.g. Bind<type>DataSource).
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // Later steps depend on this object, so binding must not run before this assignment.
            _rulesSubjectsConfiguration = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.RulesSubjectsConfiguration;
        }

        /// <summary>
        /// Binds panel input to data.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Entries are stored as "key=value", for example "3=foo"; only the value part is shown
            // to the user.
            StringCollection rulesSubjects = _rulesSubjectsConfiguration.SubjectRules;
             
            StringBuilder sb = new StringBuilder();
            
            // When SubjectRules is null the memo keeps whatever text it already had.
            if (rulesSubjects != null)
            {
                bool foundValue;
                string[] tokens;

                foreach (string tmpRulesSubjects in rulesSubjects)
                {
                    foundValue = false;
                    tokens = tmpRulesSubjects.Split(new char[] { '=' }, 2);
                    // Only "key=value" entries are shown. The split stops at the first '=', so a
                    // value that itself contains '=' is kept whole.
                    if (tokens.Length == 2 && tokens[0] != _activeKey.ToString())
                    {
                        // Looks for a known rule whose value equals the stored value; the first
                        // match wins.
                        foreach (RulesForSubjects rulesSubjectsItem in _rulesSubjectsConfiguration.RulesSubjectsCollection)
                        {
                            if (rulesSubjectsItem != null && tokens[1].ToString().Equals(rulesSubjectsItem.RulesSubjectsValue))
                            {
                                // The display name is set to the raw value, so Save can later map
                                // a memo line back to its rule by comparing it with the display
                                // name.
                                rulesSubjectsItem.RulesSubjectsLocalizedDisplayName = rulesSubjectsItem.RulesSubjectsValue;
                                sb.Append(rulesSubjectsItem.RulesSubjectsLocalizedDisplayName);
                                sb.Append(Environment.NewLine);
                                foundValue = true;
                                break;
                            }
                        }

                        // Values with no matching rule are still shown unchanged, so custom rules
                        // survive a load and save.
                        if (!foundValue)
                        {
                            sb.Append(tokens[1]);
                            sb.Append(Environment.NewLine);
                        }
                    }
                }

                // Every rule is followed by a newline, so the text ends with a trailing newline
                // that Save splits into a final empty line.
                _rulesSubjectsBrariVanMemo.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Hooks up change notification for the rules text.
        /// </summary>
        protected override void PostBindPanelToData()
        {            
            _rulesSubjectsBrariVanMemo.TextChanged += new EventHandler(RulesSubjectsPanelChanged);
        }

        /// <summary>
        /// Event handler for when a control's value changes.
        /// </summary>
        /// <param name="sender">The control that changed.</param>
        /// <param name="e">The event arguments.</param>
        void RulesSubjectsPanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.DirtyChange);
        }

        /// <summary>
        /// Saves control values to database.
        /// </summary>
        public void Save()
        {
            // Nothing is written unless the base panel reports unsaved edits.
            if (base.IsDirty)
            {
                int counter = 0;
                string[] arrRulesText = _rulesSubjectsBrariVanMemo.Text.Split(new string[] { Environment.NewLine.ToString() }, StringSplitOptions.None);
                StringCollection rulesItems = new StringCollection();
                bool foundValue;

                foreach (string txtRule in arrRulesText)
                {
                    if (!String.IsNullOrEmpty(txtRule))
                    {
                        foundValue = false;
                        foreach (RulesForSubjects rulesSubjectsItem in _rulesSubjectsConfiguration.RulesSubjectsCollection)
                        {
                            // A line equal to a rule's display name is saved as that rule's value.
                            // Because binding sets the two to the same text, the saved text
                            // matches the line.
                            if (rulesSubjectsItem != null && txtRule.Equals(rulesSubjectsItem.RulesSubjectsLocalizedDisplayName))
                            {
                                rulesItems.Add(counter + "=" + rulesSubjectsItem.RulesSubjectsValue);
                                foundValue = true;
                                break;
                            }
                        }

                        if (!foundValue)
                        {
                            rulesItems.Add(counter + "=" + txtRule);
                        }
                    }
                    
                    ++counter;
                }

                // Inserted after the loop at index 0, so the result is ordered "Active=1", "0=a",
                // "2=b" for the example above.
                rulesItems.Insert(0, _activeKey + "=" + _rulesValue);
                _rulesSubjectsConfiguration.SubjectRules = rulesItems;
                // The new collection is assigned before SaveChanges so that the persisted data
                // includes it.
                _rulesSubjectsConfiguration.SaveChanges();
                using (new WaitCursor())
                {
                    // Blocks, with a wait cursor shown, until any running mail monitor has
                    // stopped.
                    HelpDeskAddIn.Instance.HelpDeskModule.Service.StopAndWaitForMailMonitorToCompleteIfRunning();
                }
                // Reports the commit only after the data has been persisted.
                DoPanelChanged(ConfigurationPanelChangeType.CommitChange);                
            }
        }

        /// <summary>
        /// Discards the changes made.
        /// </summary>
        public void Cancel()
        {
            //does nothing
        }

        /// <summary>
        /// Rebuilds the memo from the full rules collection rather than the stored entries,
        /// dropping any custom lines. It marks the panel dirty, so the defaults take effect only
        /// when Save is called.
        /// </summary>
        private void RulesSubjectsRestoreDefaultBrariVanButton_Click(object sender, System.EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            foreach (RulesForSubjects rulesSubjectsItem in _rulesSubjectsConfiguration.RulesSubjectsCollection)
            {
                if (rulesSubjectsItem != null)
                {
                    rulesSubjectsItem.RulesSubjectsLocalizedDisplayName = rulesSubjectsItem.RulesSubjectsValue;
                    sb.Append(rulesSubjectsItem.RulesSubjectsLocalizedDisplayName);
                    sb.Append(Environment.NewLine);
                }
            }

            _rulesSubjectsBrariVanMemo.Text = sb.ToString();
            DoPanelChanged(ConfigurationPanelChangeType.DirtyChange);
        }

        #endregion    
        
        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, and only if any were
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf105 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf106 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._rulesSubjectsRestoreDefaultBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._rulesSubjectsBrariVanMemo = new BrariVan.Application.Framework.WinForms.BrariVanMemo();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _rulesSubjectsRestoreDefaultBrariVanButton
            // 
            this._rulesSubjectsRestoreDefaultBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._rulesSubjectsRestoreDefaultBrariVanButton.AutoSize = true;
            this._rulesSubjectsRestoreDefaultBrariVanButton.Location = new System.Drawing.Point(133, 0);
            this._rulesSubjectsRestoreDefaultBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._rulesSubjectsRestoreDefaultBrariVanButton.Name = "_rulesSubjectsRestoreDefaultBrariVanButton";
            this._rulesSubjectsRestoreDefaultBrariVanButton.Size = new System.Drawing.Size(104, 23);
            this._rulesSubjectsRestoreDefaultBrariVanButton.TabIndex = 3;
            this._rulesSubjectsRestoreDefaultBrariVanButton.Text = "Restore Defaults";
            this._rulesSubjectsRestoreDefaultBrariVanButton.UseVisualStyleBackColor = true;
            this._rulesSubjectsRestoreDefaultBrariVanButton.Click += new System.EventHandler(this.RulesSubjectsRestoreDefaultBrariVanButton_Click);
            // 
            // _rulesSubjectsBrariVanMemo
            // 
            this._rulesSubjectsBrariVanMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rulesSubjectsBrariVanMemo.Location = new System.Drawing.Point(0, 25);
            this._rulesSubjectsBrariVanMemo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._rulesSubjectsBrariVanMemo.Multiline = true;
            this._rulesSubjectsBrariVanMemo.Name = "_rulesSubjectsBrariVanMemo";
            this._rulesSubjectsBrariVanMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._rulesSubjectsBrariVanMemo.Size = new System.Drawing.Size(237, 142);
            this._rulesSubjectsBrariVanMemo.TabIndex = 4;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this._rulesSubjectsRestoreDefaultBrariVanButton, 0, 0);
            this.tableLayoutPanel.Controls.Add(this._rulesSubjectsBrariVanMemo, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(237, 167);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // RulesSubjectsConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf105.ComponentName = "_rulesSubjectsRestoreDefaultBrariVanButton";
            metadataLeaf105.Id = 1475;
            metadataLeaf105.ThisComponent = this._rulesSubjectsRestoreDefaultBrariVanButton;
            metadataLeaf106.ComponentName = "_rulesSubjectsBrariVanMemo";
            metadataLeaf106.Id = 1476;
            metadataLeaf106.ThisComponent = this._rulesSubjectsBrariVanMemo;
            this.MetadataIds.Add(metadataLeaf105);
            this.MetadataIds.Add(metadataLeaf106);
            this.Name = "RulesSubjectsConfigurationPanel";
            this.Size = new System.Drawing.Size(237, 167);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Explicit interface member that returns the control's Name property.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        #endregion IConfigurationPanel Members
        
    }
}
