namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class LifecyclePolicyEscalationsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.configureEscalationsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dueDateAlarmLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.expectedCompletionAlarmLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.escalationsListBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledListBox();
            this.editorTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.daysNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.hoursNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.minutesNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.technicianComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.removeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.editorTableLayoutPanel.SuspendLayout();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // configureEscalationsLabel
            // 
            this.configureEscalationsLabel.AutoSize = true;
            this.configureEscalationsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configureEscalationsLabel.IsRequired = false;
            this.configureEscalationsLabel.Location = new System.Drawing.Point(3, 0);
            this.configureEscalationsLabel.Name = "configureEscalationsLabel";
            this.configureEscalationsLabel.Size = new System.Drawing.Size(486, 26);
            this.configureEscalationsLabel.TabIndex = 0;
            this.configureEscalationsLabel.Text = "An escalation hands a Work Order that is still open to another technician once the" +
                " set time has passed since the Work Order was opened. The policy\'s alarms are shown for reference.";
            // 
            // dueDateAlarmLabel
            // 
            this.dueDateAlarmLabel.AutoSize = true;
            this.dueDateAlarmLabel.IsRequired = false;
            this.dueDateAlarmLabel.Location = new System.Drawing.Point(3, 36);
            this.dueDateAlarmLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.dueDateAlarmLabel.Name = "dueDateAlarmLabel";
            this.dueDateAlarmLabel.Size = new System.Drawing.Size(0, 13);
            this.dueDateAlarmLabel.TabIndex = 1;
            // 
            // expectedCompletionAlarmLabel
            // 
            this.expectedCompletionAlarmLabel.AutoSize = true;
            this.expectedCompletionAlarmLabel.IsRequired = false;
            this.expectedCompletionAlarmLabel.Location = new System.Drawing.Point(3, 52);
            this.expectedCompletionAlarmLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.expectedCompletionAlarmLabel.Name = "expectedCompletionAlarmLabel";
            this.expectedCompletionAlarmLabel.Size = new System.Drawing.Size(0, 13);
            this.expectedCompletionAlarmLabel.TabIndex = 2;
            // 
            // escalationsListBox
            // 
            this.escalationsListBox.Caption = "Escalations:";
            this.escalationsListBox.CausesDirty = false;
            this.escalationsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escalationsListBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.escalationsListBox.FormKey = null;
            this.escalationsListBox.HasPaddingForErrorIcon = true;
            this.escalationsListBox.Location = new System.Drawing.Point(0, 85);
            this.escalationsListBox.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.escalationsListBox.Name = "escalationsListBox";
            this.escalationsListBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.escalationsListBox.Size = new System.Drawing.Size(492, 200);
            this.escalationsListBox.TabIndex = 3;
            this.escalationsListBox.ValueChanged += new System.EventHandler(this.OnSelectedEscalationChanged);
            // 
            // editorTableLayoutPanel
            // 
            this.editorTableLayoutPanel.AutoSize = true;
            this.editorTableLayoutPanel.ColumnCount = 4;
            this.editorTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.editorTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.editorTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.editorTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editorTableLayoutPanel.Controls.Add(this.daysNumericUpDown, 0, 0);
            this.editorTableLayoutPanel.Controls.Add(this.hoursNumericUpDown, 1, 0);
            this.editorTableLayoutPanel.Controls.Add(this.minutesNumericUpDown, 2, 0);
            this.editorTableLayoutPanel.Controls.Add(this.technicianComboBox, 3, 0);
            this.editorTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorTableLayoutPanel.Location = new System.Drawing.Point(0, 295);
            this.editorTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.editorTableLayoutPanel.Name = "editorTableLayoutPanel";
            this.editorTableLayoutPanel.RowCount = 1;
            this.editorTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editorTableLayoutPanel.Size = new System.Drawing.Size(492, 35);
            this.editorTableLayoutPanel.TabIndex = 4;
            // 
            // daysNumericUpDown
            // 
            this.daysNumericUpDown.Caption = "Days:";
            this.daysNumericUpDown.CausesDirty = false;
            this.daysNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daysNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.daysNumericUpDown.FormKey = null;
            this.daysNumericUpDown.HasPaddingForErrorIcon = false;
            this.daysNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this.daysNumericUpDown.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.daysNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.daysNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.daysNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.daysNumericUpDown.Name = "daysNumericUpDown";
            this.daysNumericUpDown.Size = new System.Drawing.Size(75, 35);
            this.daysNumericUpDown.TabIndex = 0;
            this.daysNumericUpDown.ValueChanged += new System.EventHandler(this.OnOffsetChanged);
            // 
            // hoursNumericUpDown
            // 
            this.hoursNumericUpDown.Caption = "Hours:";
            this.hoursNumericUpDown.CausesDirty = false;
            this.hoursNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hoursNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.hoursNumericUpDown.FormKey = null;
            this.hoursNumericUpDown.HasPaddingForErrorIcon = false;
            this.hoursNumericUpDown.Location = new System.Drawing.Point(80, 0);
            this.hoursNumericUpDown.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.hoursNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hoursNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hoursNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.hoursNumericUpDown.Name = "hoursNumericUpDown";
            this.hoursNumericUpDown.Size = new System.Drawing.Size(75, 35);
            this.hoursNumericUpDown.TabIndex = 1;
            this.hoursNumericUpDown.ValueChanged += new System.EventHandler(this.OnOffsetChanged);
            // 
            // minutesNumericUpDown
            // 
            this.minutesNumericUpDown.Caption = "Minutes:";
            this.minutesNumericUpDown.CausesDirty = false;
            this.minutesNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minutesNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.minutesNumericUpDown.FormKey = null;
            this.minutesNumericUpDown.HasPaddingForErrorIcon = false;
            this.minutesNumericUpDown.Location = new System.Drawing.Point(160, 0);
            this.minutesNumericUpDown.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.minutesNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minutesNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.minutesNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.minutesNumericUpDown.Name = "minutesNumericUpDown";
            this.minutesNumericUpDown.Size = new System.Drawing.Size(75, 35);
            this.minutesNumericUpDown.TabIndex = 2;
            this.minutesNumericUpDown.ValueChanged += new System.EventHandler(this.OnOffsetChanged);
            // 
            // technicianComboBox
            // 
            this.technicianComboBox.Caption = "Escalate To Technician:";
            this.technicianComboBox.CausesDirty = false;
            this.technicianComboBox.DataSource = null;
            this.technicianComboBox.DisplayMember = "Name";
            this.technicianComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.technicianComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.technicianComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.technicianComboBox.FormKey = null;
            this.technicianComboBox.HasPaddingForErrorIcon = true;
            this.technicianComboBox.Location = new System.Drawing.Point(240, 0);
            this.technicianComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.technicianComboBox.Name = "technicianComboBox";
            this.technicianComboBox.Size = new System.Drawing.Size(252, 35);
            this.technicianComboBox.TabIndex = 3;
            this.technicianComboBox.ValueMember = "Id";
            this.technicianComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTechnicianChanged);
            // 
            // buttonsFlowLayoutPanel
            // 
            this.buttonsFlowLayoutPanel.AutoSize = true;
            this.buttonsFlowLayoutPanel.Controls.Add(this.addButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this.removeButton);
            this.buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 340);
            this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(492, 29);
            this.buttonsFlowLayoutPanel.TabIndex = 5;
            // 
            // addButton
            // 
            this.addButton.AutoSize = true;
            this.addButton.Location = new System.Drawing.Point(0, 3);
            this.addButton.Margin = new System.Windows.Forms.Padding(0, 3, 5, 3);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.OnAdd);
            // 
            // removeButton
            // 
            this.removeButton.AutoSize = true;
            this.removeButton.Location = new System.Drawing.Point(80, 3);
            this.removeButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.OnRemove);
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 447);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            // The OK, Cancel and Help labels are those of the notifications dialog of the same
            // policy window.
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 6000;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 5998;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 5999;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(10, 20, 10, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(492, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.OnCancel);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.OnAccept);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.OnHelp);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.configureEscalationsLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dueDateAlarmLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.expectedCompletionAlarmLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.escalationsListBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.editorTableLayoutPanel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonsFlowLayoutPanel, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(492, 437);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // LifecyclePolicyEscalationsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(metadataContainer1);
            this.MinimumSize = new System.Drawing.Size(520, 450);
            this.Name = "LifecyclePolicyEscalationsDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Configure Escalations";
            this.editorTableLayoutPanel.ResumeLayout(false);
            this.editorTableLayoutPanel.PerformLayout();
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.buttonsFlowLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel configureEscalationsLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel dueDateAlarmLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel expectedCompletionAlarmLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledListBox escalationsListBox;
        private System.Windows.Forms.TableLayoutPanel editorTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown daysNumericUpDown;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown hoursNumericUpDown;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown minutesNumericUpDown;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox technicianComboBox;
        private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton addButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton removeButton;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
    }
}
