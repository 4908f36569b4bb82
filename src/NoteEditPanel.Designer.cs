using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class NoteEditPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.noteMemo = new BrariVanLabeledAytMemo();
            this.workOrderNoteProxyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.privateNoteCheckBox = new BrariVanCheckBox();
            this.addButton = new BrariVanButton();
            this.insertSolutionButton = new BrariVanButton();
            this.insertKnowledgeBaseButton = new BrariVanButton();
            this.resolutionActivityCodeLookUpEdit = new BrariVanLabeledLookUpEdit();
            this.typeLookUpEdit = new BrariVanLabeledLookUpEdit();
            this.activityCodeLookUpEdit = new BrariVanLabeledLookUpEdit();
            this.noteEditLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.workOrderNoteProxyBindingSource)).BeginInit();
            this.noteEditLayoutPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // noteMemo
            // 
            this.noteMemo.AutoScroll = true;
            this.noteMemo.Caption = "Note:";
            this.noteMemo.CausesDirty = false;
            this.noteEditLayoutPanel.SetColumnSpan(this.noteMemo, 2);
            this.noteMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderNoteProxyBindingSource, "Text", true));
            this.noteMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.noteMemo.FormKey = null;
            this.noteMemo.HasPaddingForErrorIcon = true;
            this.noteMemo.Location = new System.Drawing.Point(0, 80);
            this.noteMemo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.noteMemo.Name = "noteMemo";
            this.noteMemo.Size = new System.Drawing.Size(325, 153);
            this.noteMemo.TabIndex = 3;
            // 
            // workOrderNoteProxyBindingSource
            // 
            this.workOrderNoteProxyBindingSource.DataSource = typeof(WorkOrderNoteProxy);
            // 
            // privateNoteCheckBox
            // 
            this.privateNoteCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.privateNoteCheckBox.AutoSize = true;
            this.privateNoteCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.workOrderNoteProxyBindingSource, "IsPrivate", true));
            this.privateNoteCheckBox.Location = new System.Drawing.Point(0, 243);
            this.privateNoteCheckBox.Margin = new System.Windows.Forms.Padding(0, 5, 15, 0);
            this.privateNoteCheckBox.Name = "privateNoteCheckBox";
            this.privateNoteCheckBox.Size = new System.Drawing.Size(147, 17);
            this.privateNoteCheckBox.TabIndex = 4;
            this.privateNoteCheckBox.Text = "Private";
            this.privateNoteCheckBox.UseVisualStyleBackColor = true;
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.AutoSize = true;
            this.addButton.Location = new System.Drawing.Point(230, 243);
            this.addButton.Margin = new System.Windows.Forms.Padding(15, 5, 20, 0);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 5;
            this.addButton.Text = "Add Note";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // insertSolutionButton
            // 
            this.insertSolutionButton.BackgroundImage = Properties.Resources.InsertSolution_16x16;
            this.insertSolutionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.insertSolutionButton.Location = new System.Drawing.Point(30, 0);
            this.insertSolutionButton.Margin = new System.Windows.Forms.Padding(0);
            this.insertSolutionButton.Name = "insertSolutionButton";
            this.insertSolutionButton.Size = new System.Drawing.Size(24, 24);
            this.insertSolutionButton.TabIndex = 1;
            this.insertSolutionButton.UseVisualStyleBackColor = true;
            this.insertSolutionButton.TextChanged += new System.EventHandler(this.noTextButton_TextChanged);
            this.insertSolutionButton.Click += new System.EventHandler(this.insertSolutionButton_Click);
            // 
            // insertKnowledgeBaseButton
            // 
            this.insertKnowledgeBaseButton.BackgroundImage = Properties.Resources.InsertNewKnowledgeBaseArticle;
            this.insertKnowledgeBaseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.insertKnowledgeBaseButton.FlatAppearance.BorderSize = 0;
            this.insertKnowledgeBaseButton.Location = new System.Drawing.Point(3, 0);
            this.insertKnowledgeBaseButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.insertKnowledgeBaseButton.Name = "insertKnowledgeBaseButton";
            this.insertKnowledgeBaseButton.Size = new System.Drawing.Size(24, 24);
            this.insertKnowledgeBaseButton.TabIndex = 0;
            this.insertKnowledgeBaseButton.UseVisualStyleBackColor = true;
            this.insertKnowledgeBaseButton.TextChanged += new System.EventHandler(this.noTextButton_TextChanged);
            this.insertKnowledgeBaseButton.Click += new System.EventHandler(this.insertKnowledgeBaseButton_Click);
            // 
            // resolutionActivityCodeLookUpEdit
            // 
            this.resolutionActivityCodeLookUpEdit.Caption = "Activity Code:";
            this.resolutionActivityCodeLookUpEdit.CausesDirty = false;
            this.resolutionActivityCodeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderNoteProxyBindingSource, "Category", true));
            this.resolutionActivityCodeLookUpEdit.DataSource = null;
            this.resolutionActivityCodeLookUpEdit.DisplayMember = ActivityCodeDisplayMemberFieldName;
            this.resolutionActivityCodeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resolutionActivityCodeLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.resolutionActivityCodeLookUpEdit.FormKey = null;
            this.resolutionActivityCodeLookUpEdit.HasPaddingForErrorIcon = true;
            this.resolutionActivityCodeLookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.resolutionActivityCodeLookUpEdit.Margin = new System.Windows.Forms.Padding(0);
            this.resolutionActivityCodeLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
            this.resolutionActivityCodeLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
            this.resolutionActivityCodeLookUpEdit.Name = "resolutionActivityCodeLookUpEdit";
            this.resolutionActivityCodeLookUpEdit.Size = new System.Drawing.Size(162, 35);
            this.resolutionActivityCodeLookUpEdit.TabIndex = 0;
            this.resolutionActivityCodeLookUpEdit.ValueMember = "Id";
            this.resolutionActivityCodeLookUpEdit.EditValueChanged += new System.EventHandler(this.activityCodeLookUpEdit_EditValueChanged);
            // 
            // typeLookUpEdit
            // 
            this.typeLookUpEdit.Caption = "Type:";
            this.typeLookUpEdit.CausesDirty = false;
            this.typeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderNoteProxyBindingSource, "WorkOrderNoteTypeLocalized", true));
            this.typeLookUpEdit.DataSource = null;
            this.typeLookUpEdit.DisplayMember = "Caption";
            this.typeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.typeLookUpEdit.FormKey = null;
            this.typeLookUpEdit.HasPaddingForErrorIcon = true;
            this.typeLookUpEdit.Location = new System.Drawing.Point(0, 35);
            this.typeLookUpEdit.Margin = new System.Windows.Forms.Padding(0);
            this.typeLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
            this.typeLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
            this.typeLookUpEdit.Name = "typeLookUpEdit";
            this.typeLookUpEdit.Size = new System.Drawing.Size(162, 35);
            this.typeLookUpEdit.TabIndex = 1;
            this.typeLookUpEdit.ValueMember = "Caption";
            this.typeLookUpEdit.EditValueChanged += new System.EventHandler(this.OnNoteTypeChanged);
            // 
            // activityCodeLookUpEdit
            // 
            this.activityCodeLookUpEdit.Caption = "Activity Code:";
            this.activityCodeLookUpEdit.CausesDirty = false;
            this.activityCodeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderNoteProxyBindingSource, "Category", true));
            this.activityCodeLookUpEdit.DataSource = null;
            this.activityCodeLookUpEdit.DisplayMember = ActivityCodeDisplayMemberFieldName;
            this.activityCodeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityCodeLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.activityCodeLookUpEdit.FormKey = null;
            this.activityCodeLookUpEdit.HasPaddingForErrorIcon = true;
            this.activityCodeLookUpEdit.Location = new System.Drawing.Point(172, 35);
            this.activityCodeLookUpEdit.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.activityCodeLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
            this.activityCodeLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
            this.activityCodeLookUpEdit.Name = "activityCodeLookUpEdit";
            this.activityCodeLookUpEdit.Size = new System.Drawing.Size(153, 35);
            this.activityCodeLookUpEdit.TabIndex = 2;
            this.activityCodeLookUpEdit.ValueMember = "Id";
            this.activityCodeLookUpEdit.EditValueChanged += new System.EventHandler(this.activityCodeLookUpEdit_EditValueChanged);
            // 
            // noteEditLayoutPanel
            // 
            this.noteEditLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.noteEditLayoutPanel.ColumnCount = 2;
            this.noteEditLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.noteEditLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.noteEditLayoutPanel.Controls.Add(this.noteMemo, 0, 2);
            this.noteEditLayoutPanel.Controls.Add(this.privateNoteCheckBox, 0, 3);
            this.noteEditLayoutPanel.Controls.Add(this.addButton, 1, 3);
            this.noteEditLayoutPanel.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.noteEditLayoutPanel.Controls.Add(this.resolutionActivityCodeLookUpEdit, 0, 0);
            this.noteEditLayoutPanel.Controls.Add(this.typeLookUpEdit, 0, 1);
            this.noteEditLayoutPanel.Controls.Add(this.activityCodeLookUpEdit, 1, 1);
            this.noteEditLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteEditLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.noteEditLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.noteEditLayoutPanel.Name = "noteEditLayoutPanel";
            this.noteEditLayoutPanel.RowCount = 4;
            this.noteEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.noteEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.noteEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.noteEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.noteEditLayoutPanel.Size = new System.Drawing.Size(325, 266);
            this.noteEditLayoutPanel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.insertSolutionButton);
            this.flowLayoutPanel1.Controls.Add(this.insertKnowledgeBaseButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(251, 11);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(54, 24);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // NoteEditPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.noteEditLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "BrariVanLabeledAytMemo";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.noteMemo;
            metadataLeaf2.ComponentName = "privateNoteCheckBox";
            metadataLeaf2.Id = -1;
            metadataLeaf2.ThisComponent = this.privateNoteCheckBox;
            metadataLeaf3.ComponentName = "addButton";
            metadataLeaf3.Id = -1;
            metadataLeaf3.ThisComponent = this.addButton;
            metadataLeaf4.ComponentName = "insertSolutionButton";
            metadataLeaf4.Id = -1;
            metadataLeaf4.ThisComponent = this.insertSolutionButton;
            metadataLeaf5.ComponentName = "insertKnowledgeBaseButton";
            metadataLeaf5.Id = -1;
            metadataLeaf5.ThisComponent = this.insertKnowledgeBaseButton;
            metadataLeaf6.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf6.Id = -1;
            metadataLeaf6.ThisComponent = this.resolutionActivityCodeLookUpEdit;
            metadataLeaf7.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf7.Id = -1;
            metadataLeaf7.ThisComponent = this.typeLookUpEdit;
            metadataLeaf8.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf8.Id = -1;
            metadataLeaf8.ThisComponent = this.activityCodeLookUpEdit;
            metadataLeaf9.ComponentName = "textBox";
            metadataLeaf9.Id = -1;
            metadataLeaf9.ThisComponent = null;
            metadataLeaf10.ComponentName = "textBox";
            metadataLeaf10.Id = -1;
            metadataLeaf10.ThisComponent = null;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.Name = "NoteEditPanel";
            this.Size = new System.Drawing.Size(325, 266);
            this.Load += new System.EventHandler(this.NoteEditPanel_Load);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderNoteProxyBindingSource)).EndInit();
            this.noteEditLayoutPanel.ResumeLayout(false);
            this.noteEditLayoutPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel noteEditLayoutPanel;
        private BrariVanLabeledAytMemo noteMemo;
        private BrariVanCheckBox privateNoteCheckBox;
        private BrariVanButton addButton;
        private System.Windows.Forms.BindingSource workOrderNoteProxyBindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVanButton insertKnowledgeBaseButton;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanButton insertSolutionButton;
        private BrariVanLabeledLookUpEdit resolutionActivityCodeLookUpEdit;
        private BrariVanLabeledLookUpEdit typeLookUpEdit;
        private BrariVanLabeledLookUpEdit activityCodeLookUpEdit;
    }
}
