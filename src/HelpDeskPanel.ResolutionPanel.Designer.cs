using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class ResolutionPanel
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
            this.components = new System.ComponentModel.Container();
            this.makeSolutionItem = new BrariVanToolStripMenuItem();
            this._billingInformationBrariVanGroupBox = new BrariVanGroupBox();
            this.billingInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._hoursBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.lineItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._chargeBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._locationLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this._departmentLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this._departmentNumberLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this._altEmailAddressBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.requestorContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.notesControl1 = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.NotesControl();
            this.resolutionActions = new BrariVanContextMenuStrip(this.components);
            this.workOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.maintableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).SuspendLayout();
            this.billingInfoTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requestorContactBindingSource)).BeginInit();
            ((System.Windows.Forms.Control)(this.resolutionActions)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderBindingSource)).BeginInit();
            this.maintableLayoutPanel.SuspendLayout();
            ((System.Windows.Forms.Control)(this)).SuspendLayout();
            // 
            // makeSolutionItem
            // 
            ((System.Windows.Forms.ToolStripItem)(this.makeSolutionItem)).Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.newsolution_16_16x16;
            ((System.Windows.Forms.ToolStripItem)(this.makeSolutionItem)).Name = "makeSolutionItem";
            ((System.Windows.Forms.ToolStripItem)(this.makeSolutionItem)).Size = new System.Drawing.Size(145, 22);
            ((System.Windows.Forms.ToolStripItem)(this.makeSolutionItem)).Text = "Make Solution";
            ((System.Windows.Forms.ToolStripItem)(this.makeSolutionItem)).ToolTipText = "Make Solution";
            ((System.Windows.Forms.ToolStripItem)(this.makeSolutionItem)).Click += new System.EventHandler(this.makeSolution_Click);
            // 
            // _billingInformationBrariVanGroupBox
            // 
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).AutoSize = true;
            ((System.Windows.Forms.GroupBox)(this._billingInformationBrariVanGroupBox)).AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).Controls.Add(this.billingInfoTableLayoutPanel);
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).Name = "_billingInformationBrariVanGroupBox";
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).Size = new System.Drawing.Size(495, 160);
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).TabIndex = 3;
            this._billingInformationBrariVanGroupBox.TabStop = false;
            this._billingInformationBrariVanGroupBox.Text = "Billing Information";
            // 
            // billingInfoTableLayoutPanel
            // 
            this.billingInfoTableLayoutPanel.AutoSize = true;
            this.billingInfoTableLayoutPanel.ColumnCount = 4;
            this.billingInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.billingInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.billingInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.billingInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.billingInfoTableLayoutPanel.Controls.Add(this._altEmailAddressBrariVanLabeledTextBox, 0, 2);
            this.billingInfoTableLayoutPanel.Controls.Add(this._hoursBrariVanLabeledTextBox, 0, 0);
            this.billingInfoTableLayoutPanel.Controls.Add(this._chargeBrariVanLabeledTextBox, 1, 0);
            this.billingInfoTableLayoutPanel.Controls.Add(this._locationLookUpEdit, 2, 0);
            this.billingInfoTableLayoutPanel.Controls.Add(this._departmentLookUpEdit, 0, 1);
            this.billingInfoTableLayoutPanel.Controls.Add(this._departmentNumberLookUpEdit, 2, 1);
            this.billingInfoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billingInfoTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.billingInfoTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.billingInfoTableLayoutPanel.Name = "billingInfoTableLayoutPanel";
            this.billingInfoTableLayoutPanel.RowCount = 3;
            this.billingInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.billingInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.billingInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.billingInfoTableLayoutPanel.Size = new System.Drawing.Size(480, 127);
            this.billingInfoTableLayoutPanel.TabIndex = 0;
            // 
            // _hoursBrariVanLabeledTextBox
            // 
            ((System.Windows.Forms.ContainerControl)(this._hoursBrariVanLabeledTextBox)).AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            ((BrariVanLabeledControl)(this._hoursBrariVanLabeledTextBox)).Caption = "Hours:";
            ((BrariVanLabeledControl)(this._hoursBrariVanLabeledTextBox)).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lineItemBindingSource, "Hours", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "0.############"));
            this._hoursBrariVanLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ((BrariVanLabeledControl)(this._hoursBrariVanLabeledTextBox)).ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            ((BrariVanLabeledControl)(this._hoursBrariVanLabeledTextBox)).FormKey = null;
            ((BrariVanLabeledControl)(this._hoursBrariVanLabeledTextBox)).HasPaddingForErrorIcon = true;
            this._hoursBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 0);
            this._hoursBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            ((System.Windows.Forms.Control)(this._hoursBrariVanLabeledTextBox)).Name = "_hoursBrariVanLabeledTextBox";
            ((System.Windows.Forms.Control)(this._hoursBrariVanLabeledTextBox)).Size = new System.Drawing.Size(118, 36);
            ((System.Windows.Forms.Control)(this._hoursBrariVanLabeledTextBox)).TabIndex = 0;
            // 
            // lineItemBindingSource
            // 
            this.lineItemBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.WorkOrderLineItem);
            // 
            // _chargeBrariVanLabeledTextBox
            // 
            ((System.Windows.Forms.ContainerControl)(this._chargeBrariVanLabeledTextBox)).AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            ((BrariVanLabeledControl)(this._chargeBrariVanLabeledTextBox)).Caption = "Charge:";
            ((BrariVanLabeledControl)(this._chargeBrariVanLabeledTextBox)).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lineItemBindingSource, "Charge", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "C2"));
            this._chargeBrariVanLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ((BrariVanLabeledControl)(this._chargeBrariVanLabeledTextBox)).ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            ((BrariVanLabeledControl)(this._chargeBrariVanLabeledTextBox)).FormKey = null;
            ((BrariVanLabeledControl)(this._chargeBrariVanLabeledTextBox)).HasPaddingForErrorIcon = true;
            this._chargeBrariVanLabeledTextBox.Location = new System.Drawing.Point(128, 0);
            this._chargeBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(8, 0, 2, 0);
            ((System.Windows.Forms.Control)(this._chargeBrariVanLabeledTextBox)).Name = "_chargeBrariVanLabeledTextBox";
            ((System.Windows.Forms.Control)(this._chargeBrariVanLabeledTextBox)).Size = new System.Drawing.Size(110, 36);
            ((System.Windows.Forms.Control)(this._chargeBrariVanLabeledTextBox)).TabIndex = 1;
            // 
            // _locationLookUpEdit
            // 
            ((System.Windows.Forms.ContainerControl)(this._locationLookUpEdit)).AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            ((BrariVanLabeledControl)(this._locationLookUpEdit)).Caption = "Location:";
            this.billingInfoTableLayoutPanel.SetColumnSpan(this._locationLookUpEdit, 2);
            ((BrariVanLabeledControl)(this._locationLookUpEdit)).DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.lineItemBindingSource, "Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._locationLookUpEdit.DataSource = null;
            this._locationLookUpEdit.DisplayMember = "Name";
            this._locationLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            ((BrariVanLabeledControl)(this._locationLookUpEdit)).ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            ((BrariVanLabeledControl)(this._locationLookUpEdit)).FormKey = null;
            ((BrariVanLabeledControl)(this._locationLookUpEdit)).HasPaddingForErrorIcon = true;
            this._locationLookUpEdit.Location = new System.Drawing.Point(248, 0);
            this._locationLookUpEdit.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            ((System.Windows.Forms.Control)(this._locationLookUpEdit)).MaximumSize = new System.Drawing.Size(1000, 35);
            ((System.Windows.Forms.Control)(this._locationLookUpEdit)).MinimumSize = new System.Drawing.Size(35, 35);
            ((System.Windows.Forms.Control)(this._locationLookUpEdit)).Name = "locationLookUpEdit";
            ((System.Windows.Forms.Control)(this._locationLookUpEdit)).Size = new System.Drawing.Size(232, 35);
            ((System.Windows.Forms.Control)(this._locationLookUpEdit)).TabIndex = 2;
            this._locationLookUpEdit.ValueMember = "Name";
            // 
            // _departmentLookUpEdit
            // 
            ((System.Windows.Forms.ContainerControl)(this._departmentLookUpEdit)).AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            ((BrariVanLabeledControl)(this._departmentLookUpEdit)).Caption = "Department:";
            this.billingInfoTableLayoutPanel.SetColumnSpan(this._departmentLookUpEdit, 2);
            ((BrariVanLabeledControl)(this._departmentLookUpEdit)).DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.lineItemBindingSource, "Department", true));
            this._departmentLookUpEdit.DataSource = null;
            this._departmentLookUpEdit.DisplayMember = "Name";
            this._departmentLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            ((BrariVanLabeledControl)(this._departmentLookUpEdit)).ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            ((BrariVanLabeledControl)(this._departmentLookUpEdit)).FormKey = null;
            ((BrariVanLabeledControl)(this._departmentLookUpEdit)).HasPaddingForErrorIcon = true;
            this._departmentLookUpEdit.Location = new System.Drawing.Point(0, 46);
            this._departmentLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
            ((System.Windows.Forms.Control)(this._departmentLookUpEdit)).MaximumSize = new System.Drawing.Size(1000, 35);
            ((System.Windows.Forms.Control)(this._departmentLookUpEdit)).MinimumSize = new System.Drawing.Size(35, 35);
            ((System.Windows.Forms.Control)(this._departmentLookUpEdit)).Name = "departmentLookUpEdit";
            ((System.Windows.Forms.Control)(this._departmentLookUpEdit)).Size = new System.Drawing.Size(238, 35);
            ((System.Windows.Forms.Control)(this._departmentLookUpEdit)).TabIndex = 3;
            this._departmentLookUpEdit.ValueMember = "Name";
            // 
            // _departmentNumberLookUpEdit
            // 
            ((BrariVanLabeledControl)(this._departmentNumberLookUpEdit)).Caption = "Department Number:";
            this.billingInfoTableLayoutPanel.SetColumnSpan(this._departmentNumberLookUpEdit, 2);
            ((BrariVanLabeledControl)(this._departmentNumberLookUpEdit)).DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.lineItemBindingSource, "DepartmentNumber", true));
            this._departmentNumberLookUpEdit.DataSource = null;
            this._departmentNumberLookUpEdit.DisplayMember = "Number";
            this._departmentNumberLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            ((BrariVanLabeledControl)(this._departmentNumberLookUpEdit)).ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            ((BrariVanLabeledControl)(this._departmentNumberLookUpEdit)).FormKey = null;
            ((BrariVanLabeledControl)(this._departmentNumberLookUpEdit)).HasPaddingForErrorIcon = true;
            this._departmentNumberLookUpEdit.Location = new System.Drawing.Point(248, 46);
            this._departmentNumberLookUpEdit.Margin = new System.Windows.Forms.Padding(8, 10, 0, 0);
            ((System.Windows.Forms.Control)(this._departmentNumberLookUpEdit)).MaximumSize = new System.Drawing.Size(1000, 35);
            ((System.Windows.Forms.Control)(this._departmentNumberLookUpEdit)).MinimumSize = new System.Drawing.Size(35, 35);
            ((System.Windows.Forms.Control)(this._departmentNumberLookUpEdit)).Name = "departmentNumberLookUpEdit";
            ((System.Windows.Forms.Control)(this._departmentNumberLookUpEdit)).Size = new System.Drawing.Size(232, 35);
            ((System.Windows.Forms.Control)(this._departmentNumberLookUpEdit)).TabIndex = 4;
            this._departmentNumberLookUpEdit.ValueMember = "Number";
            // 
            // _altEmailAddressBrariVanLabeledTextBox
            // 
            ((System.Windows.Forms.ContainerControl)(this._altEmailAddressBrariVanLabeledTextBox)).AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            ((BrariVanLabeledControl)(this._altEmailAddressBrariVanLabeledTextBox)).Caption = "Alt. E-mail Address:";
            this.billingInfoTableLayoutPanel.SetColumnSpan(this._altEmailAddressBrariVanLabeledTextBox, 2);
            ((BrariVanLabeledControl)(this._altEmailAddressBrariVanLabeledTextBox)).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestorContactBindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._altEmailAddressBrariVanLabeledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ((BrariVanLabeledControl)(this._altEmailAddressBrariVanLabeledTextBox)).ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            ((BrariVanLabeledControl)(this._altEmailAddressBrariVanLabeledTextBox)).FormKey = null;
            ((BrariVanLabeledControl)(this._altEmailAddressBrariVanLabeledTextBox)).HasPaddingForErrorIcon = true;
            this._altEmailAddressBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 91);
            this._altEmailAddressBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
            ((System.Windows.Forms.Control)(this._altEmailAddressBrariVanLabeledTextBox)).Name = "_altEmailAddressBrariVanLabeledTextBox";
            ((System.Windows.Forms.Control)(this._altEmailAddressBrariVanLabeledTextBox)).Size = new System.Drawing.Size(238, 36);
            ((System.Windows.Forms.Control)(this._altEmailAddressBrariVanLabeledTextBox)).TabIndex = 5;
            // 
            // requestorContactBindingSource
            // 
            this.requestorContactBindingSource.DataSource = typeof(BrariVan.Core.BOM.EmailContact);
            // 
            // notesControl1
            // 
            this.notesControl1.ActionMode = BrariVan.Application.Framework.WinForms.ActionDisplayMode.ButtonsWithDropDown;
            this.notesControl1.Actions = this.resolutionActions;
            ((System.Windows.Forms.ContainerControl)(this.notesControl1)).AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            ((System.Windows.Forms.Control)(this.notesControl1)).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)(this.notesControl1)).BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.notesControl1.DefaultAction = null;
            this.notesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.notesControl1)).Location = new System.Drawing.Point(0, 175);
            this.notesControl1.Margin = new System.Windows.Forms.Padding(0, 15, 5, 0);
            // 
            // noteEditGroupBox
            // 
            BrariVan.Application.Framework.WinForms.MetadataLeaf noteEditGroupBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "noteEditGroupBox", Id = -1 };
            // 
            // newNotePanel
            // 
            BrariVan.Application.Framework.WinForms.MetadataContainer newNotePanelMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer { ComponentName = "newNotePanel" };
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "noteMemo", Id = 1226 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "privateNoteCheckBox", Id = 1272 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "addButton", Id = 1273 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "insertSolutionButton", Id = 1972 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "insertKnowledgeBaseButton", Id = 4651 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "resolutionActivityCodeLookUpEdit", Id = 1224 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "typeLookUpEdit", Id = 1269 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "activityCodeLookUpEdit", Id = 1270 });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "textBox", Id = -1, ThisComponent = null });
            newNotePanelMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "textBox", Id = -1, ThisComponent = null });
            // 
            // notesListControl
            // 
            BrariVan.Application.Framework.WinForms.MetadataContainer notesListControlMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer { ComponentName = "notesListControl" };
            notesListControlMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "arrangeByButton", Id = -1 });
            notesListControlMetadata.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "sortOrderButton", Id = -1 });
            // 
            // collapsableHeader
            // 
            BrariVan.Application.Framework.WinForms.MetadataLeaf collapsableHeaderMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "collapsableHeader", Id = 1223 };
            this.notesControl1.MetadataIds.Add(noteEditGroupBoxMetadata);
            this.notesControl1.MetadataIds.Add(newNotePanelMetadata);
            this.notesControl1.MetadataIds.Add(notesListControlMetadata);
            this.notesControl1.MetadataIds.Add(collapsableHeaderMetadata);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new System.Drawing.Size(495, 410);
            this.notesControl1.SortedBy = null;
            this.notesControl1.TabIndex = 4;
            this.notesControl1.UseDefaultActions = true;
            this.notesControl1.ConsolidateMetadataIds();
            // 
            // resolutionActions
            // 
            ((System.Windows.Forms.ToolStrip)(this.resolutionActions)).Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeSolutionItem});
            // 
            // MetadataLinkableContainer
            // 
            this.resolutionActions.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer { ComponentName = null, Id = -1, ThisComponent = this.makeSolutionItem});
            ((System.Windows.Forms.Control)(this.resolutionActions)).Name = "resolutionActions";
            ((System.Windows.Forms.Control)(this.resolutionActions)).Size = new System.Drawing.Size(146, 26);
            // 
            // workOrderBindingSource
            // 
            this.workOrderBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.WorkOrder);
            // 
            // maintableLayoutPanel
            // 
            this.maintableLayoutPanel.AutoSize = true;
            this.maintableLayoutPanel.ColumnCount = 1;
            this.maintableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.maintableLayoutPanel.Controls.Add(this._billingInformationBrariVanGroupBox, 0, 0);
            this.maintableLayoutPanel.Controls.Add(this.notesControl1, 0, 1);
            this.maintableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.maintableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.maintableLayoutPanel.MinimumSize = new System.Drawing.Size(0, 375);
            this.maintableLayoutPanel.Name = "maintableLayoutPanel";
            this.maintableLayoutPanel.RowCount = 2;
            this.maintableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.maintableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.maintableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.maintableLayoutPanel.Size = new System.Drawing.Size(500, 585);
            this.maintableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ResolutionPanel
            // 
            ((System.Windows.Forms.Control)(this)).Controls.Add(this.maintableLayoutPanel);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 375);
            ((System.Windows.Forms.Control)(this)).Margin = new System.Windows.Forms.Padding(0);
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "_billingInformationBrariVanGroupBox", Id = 1217, ThisComponent = _billingInformationBrariVanGroupBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledTextBox", Id = -1453340232, ThisComponent = _altEmailAddressBrariVanLabeledTextBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledTextBox", Id = 1218, ThisComponent = _hoursBrariVanLabeledTextBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledTextBox", Id = 1219, ThisComponent = _chargeBrariVanLabeledTextBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledLookUpEdit", Id = 1220, ThisComponent = _locationLookUpEdit });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledLookUpEdit", Id = 1221, ThisComponent = _departmentLookUpEdit });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledLookUpEdit", Id = 1222, ThisComponent = _departmentNumberLookUpEdit });
            BrariVan.Application.Framework.WinForms.MetadataContainer notesControlMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer { ComponentName = "NotesControl" };
            notesControlMetadata.MetadataIds.Add(noteEditGroupBoxMetadata);
            notesControlMetadata.MetadataIds.Add(newNotePanelMetadata);
            notesControlMetadata.MetadataIds.Add(notesListControlMetadata);
            notesControlMetadata.MetadataIds.Add(collapsableHeaderMetadata);
            notesControlMetadata.ThisComponent = this.notesControl1;
            this.MetadataIds.Add(notesControlMetadata);
            this.Name = "ResolutionPanel";
            this.Size = new System.Drawing.Size(500, 585);
            this.ConsolidateMetadataIds();
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this._billingInformationBrariVanGroupBox)).PerformLayout();
            this.billingInfoTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requestorContactBindingSource)).EndInit();
            ((System.Configuration.IPersistComponentSettings)(this.notesControl1)).LoadComponentSettings();
            ((System.Windows.Forms.Control)(this.resolutionActions)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workOrderBindingSource)).EndInit();
            this.maintableLayoutPanel.ResumeLayout(false);
            this.maintableLayoutPanel.PerformLayout();
            ((System.Windows.Forms.Control)(this)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this)).PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel maintableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanToolStripMenuItem makeSolutionItem;
        private BrariVanGroupBox _billingInformationBrariVanGroupBox;
        private System.Windows.Forms.TableLayoutPanel billingInfoTableLayoutPanel;
        private BrariVanLabeledTextBox _hoursBrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _chargeBrariVanLabeledTextBox;
        private System.Windows.Forms.BindingSource workOrderBindingSource;
        private System.Windows.Forms.BindingSource lineItemBindingSource;
        private BrariVanContextMenuStrip resolutionActions;
        private BrariVanLabeledLookUpEdit _locationLookUpEdit;
        private BrariVanLabeledLookUpEdit _departmentLookUpEdit;
        private BrariVanLabeledLookUpEdit _departmentNumberLookUpEdit;
        private BrariVanLabeledTextBox _altEmailAddressBrariVanLabeledTextBox;
        private NotesControl notesControl1;
        private System.Windows.Forms.BindingSource requestorContactBindingSource;

    }
}
