/*
 * A WinForms panel for editing a work order's secondary user-defined fields (Lookup 7 and 8, Date
 * 3 and 4, Text 3 to 6, one number and one integer) plus notification CC and BCC addresses. The
 * constructor takes the work order from the parent editable object. BindPanelToData then fills the
 * lookup lists, binds the work order and points each field's binding source at one user-defined
 * field entry. PostBindPanelToData afterwards attaches lookup commands and replaces the date
 * masks. Number and integer input is converted by Parse handlers, and template mode swaps in
 * different metadata ids for the field controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Home of BrariVan controls for the purpose of editing the additional custom fields panel.
    /// </summary>
    public class AdditionalCustomFieldsPanel : BrariVanPanel
    {
        /// <summary>
        /// Property name used by every text-box binding; BindUdfs also looks bindings up by this
        /// same key to attach the Parse handlers, so renaming it affects both places.
        /// </summary>
        protected const string TextBindingName = "Text";

        /// <summary>
        /// Item lists shown by the two lookup edits; RetrieveUserLookupInfos sets each to either
        /// the cached collection or a clone of it that holds the work order's current value.
        /// </summary>
        private UserLookup7InfoCollection _userLookup7Infos;
        private UserLookup8InfoCollection _userLookup8Infos;

        #region Controls

        /// <summary>
        /// Owns the binding sources and the layout organizer created with it, so they are released
        /// when Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSourceLookup7;
        private System.Windows.Forms.BindingSource bindingSourceLookup8;
        private System.Windows.Forms.BindingSource bindingSourceText3;
        private System.Windows.Forms.BindingSource bindingSourceText4;
        private System.Windows.Forms.BindingSource bindingSourceDate3;
        private System.Windows.Forms.BindingSource bindingSourceDate4;
        private System.Windows.Forms.BindingSource bindingSourceText5;
        private System.Windows.Forms.BindingSource bindingSourceText6;
        private System.Windows.Forms.BindingSource bindingSourceNumber;
        private System.Windows.Forms.BindingSource bindingSourceInteger;
        private System.Windows.Forms.BindingSource workOrderBindingSource;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel rightMarginPanel;
        private BrariVanGroupBox userDefinedFieldsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledDateTimePicker udfDateTimePicker3;
        private BrariVanLabeledDateTimePicker udfDateTimePicker4;
        private BrariVanLabeledTextBox udfTextBox3;
        private BrariVanLabeledTextBox udfTextBox4;
        private BrariVanLabeledTextBox udfTextBox5;
        private BrariVanLabeledTextBox udfTextBox6;
        private BrariVanLabeledTextBox udfNumber;
        private BrariVanLabeledTextBox udfInteger;
        private BrariVanLabeledLookUpEdit userLookUp7;
        private BrariVanLabeledLookUpEdit userLookUp8;
        private System.Windows.Forms.Panel notificationFieldsPanel;
        private BrariVanGroupBox notificationFieldsGroupBox;
        private BrariVanLabeledTextBox bccTextBox;
        private BrariVanLabeledTextBox ccTextBox;
        private System.Windows.Forms.Panel spacerPanel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BrariVan.Application.TechnicianClient.AddIn.HelpDesk.AdditionalCustomFieldsPanel"/> class.
        /// </summary>
        /// <param name="parentBrariVanForm"></param>
        public AdditionalCustomFieldsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();

            // Every binding method reads _workOrder, so it must be set here before any binding
            // happens; a parent object of another type throws InvalidCastException.
            _workOrder = ((WorkOrder)ParentEditableObject);
            // The notification group (CC and BCC) is shown only while ECM is enabled in the help
            // desk configuration.
            notificationFieldsGroupBox.Visible = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.EcmConfiguration.IsEnabled;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrariVan.Application.TechnicianClient.AddIn.HelpDesk.AdditionalCustomFieldsPanel"/> class.
        /// </summary>
        /// <param name="parentBrariVanForm"></param>
        /// <param name="workOrderTemplateMode"></param>
        public AdditionalCustomFieldsPanel(BrariVanForm parentBrariVanForm, bool workOrderTemplateMode)
            : this(parentBrariVanForm)
        {
            // This runs after the chained constructor, so InitializeComponent has already assigned
            // the designer metadata ids that ConfigureTemplateMode then overwrites.
            _workOrderTemplateMode = workOrderTemplateMode;
            if (_workOrderTemplateMode)
                ConfigureTemplateMode();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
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
            MetadataLeaf metadataLeaf11 = new MetadataLeaf();
            MetadataLeaf metadataLeaf12 = new MetadataLeaf();
            MetadataLeaf metadataLeaf13 = new MetadataLeaf();
            MetadataLeaf metadataLeaf14 = new MetadataLeaf();
            this.userDefinedFieldsGroupBox = new BrariVanGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.udfDateTimePicker3 = new BrariVanLabeledDateTimePicker();
            this.bindingSourceDate3 = new BindingSource(this.components);
            this.udfDateTimePicker4 = new BrariVanLabeledDateTimePicker();
            this.bindingSourceDate4 = new BindingSource(this.components);
            this.udfTextBox3 = new BrariVanLabeledTextBox();
            this.bindingSourceText3 = new BindingSource(this.components);
            this.udfTextBox4 = new BrariVanLabeledTextBox();
            this.bindingSourceText4 = new BindingSource(this.components);
            this.udfTextBox5 = new BrariVanLabeledTextBox();
            this.bindingSourceText5 = new BindingSource(this.components);
            this.udfTextBox6 = new BrariVanLabeledTextBox();
            this.bindingSourceText6 = new BindingSource(this.components);
            this.udfNumber = new BrariVanLabeledTextBox();
            this.bindingSourceNumber = new BindingSource(this.components);
            this.udfInteger = new BrariVanLabeledTextBox();
            this.bindingSourceInteger = new BindingSource(this.components);
            this.userLookUp7 = new BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup7 = new BindingSource(this.components);
            this.userLookUp8 = new BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup8 = new BindingSource(this.components);
            this.notificationFieldsGroupBox = new BrariVanGroupBox();
            this.ccTextBox = new BrariVanLabeledTextBox();
            this.workOrderBindingSource = new BindingSource(this.components);
            this.bccTextBox = new BrariVanLabeledTextBox();
            this.spacerPanel = new Panel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.rightMarginPanel = new Panel();
            this.notificationFieldsPanel = new Panel();
            this.userDefinedFieldsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.bindingSourceDate3)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceDate4)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceText3)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceText4)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceText5)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceText6)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceNumber)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceInteger)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceLookup7)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceLookup8)).BeginInit();
            this.notificationFieldsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.workOrderBindingSource)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.rightMarginPanel.SuspendLayout();
            this.notificationFieldsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userDefinedFieldsGroupBox
            // 
            this.userDefinedFieldsGroupBox.AutoSize = true;
            this.userDefinedFieldsGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.userDefinedFieldsGroupBox.Dock = DockStyle.Fill;
            this.userDefinedFieldsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.userDefinedFieldsGroupBox.Margin = new Padding(0);
            this.userDefinedFieldsGroupBox.MaximumSize = new System.Drawing.Size(0, 255);
            this.userDefinedFieldsGroupBox.MinimumSize = new System.Drawing.Size(0, 255);
            this.userDefinedFieldsGroupBox.Name = "userDefinedFieldsGroupBox";
            this.userDefinedFieldsGroupBox.Padding = new Padding(10, 10, 5, 10);
            this.userDefinedFieldsGroupBox.Size = new System.Drawing.Size(513, 255);
            this.userDefinedFieldsGroupBox.TabIndex = 0;
            this.userDefinedFieldsGroupBox.TabStop = false;
            this.userDefinedFieldsGroupBox.Text = "User Defined Fields";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.udfDateTimePicker3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.udfDateTimePicker4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.udfTextBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.udfTextBox4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.udfTextBox5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.udfTextBox6, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.udfNumber, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.udfInteger, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.userLookUp7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.userLookUp8, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(498, 222);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // udfDateTimePicker3
            // 
            this.udfDateTimePicker3.Caption = "Date 3:";
            this.udfDateTimePicker3.DataBindings.Add(new Binding("EditValue", this.bindingSourceDate3, "Value", true));
            this.udfDateTimePicker3.DateTime = new System.DateTime(((long)(0)));
            this.udfDateTimePicker3.DisplayFormatString = "d";
            this.udfDateTimePicker3.Dock = DockStyle.Fill;
            this.udfDateTimePicker3.EditFormatString = "d";
            this.udfDateTimePicker3.EditMask = "d";
            this.udfDateTimePicker3.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfDateTimePicker3.FormKey = null;
            this.udfDateTimePicker3.HasPaddingForErrorIcon = true;
            this.udfDateTimePicker3.Location = new System.Drawing.Point(0, 45);
            this.udfDateTimePicker3.Margin = new Padding(0, 10, 0, 0);
            this.udfDateTimePicker3.Name = "udfDateTimePicker3";
            this.udfDateTimePicker3.Size = new System.Drawing.Size(249, 36);
            this.udfDateTimePicker3.TabIndex = 2;
            this.udfDateTimePicker3.Text = "1/1/0001";
            // 
            // bindingSourceDate3
            // 
            this.bindingSourceDate3.DataSource = typeof(MappedFieldHelper);
            // 
            // udfDateTimePicker4
            // 
            this.udfDateTimePicker4.Caption = "Date 4:";
            this.udfDateTimePicker4.DataBindings.Add(new Binding("EditValue", this.bindingSourceDate4, "Value", true));
            this.udfDateTimePicker4.DateTime = new System.DateTime(((long)(0)));
            this.udfDateTimePicker4.DisplayFormatString = "d";
            this.udfDateTimePicker4.Dock = DockStyle.Fill;
            this.udfDateTimePicker4.EditFormatString = "d";
            this.udfDateTimePicker4.EditMask = "d";
            this.udfDateTimePicker4.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfDateTimePicker4.FormKey = null;
            this.udfDateTimePicker4.HasPaddingForErrorIcon = true;
            this.udfDateTimePicker4.Location = new System.Drawing.Point(259, 45);
            this.udfDateTimePicker4.Margin = new Padding(10, 10, 0, 0);
            this.udfDateTimePicker4.Name = "udfDateTimePicker4";
            this.udfDateTimePicker4.Size = new System.Drawing.Size(239, 36);
            this.udfDateTimePicker4.TabIndex = 3;
            this.udfDateTimePicker4.Text = "1/1/0001";
            // 
            // bindingSourceDate4
            // 
            this.bindingSourceDate4.DataSource = typeof(MappedFieldHelper);
            // 
            // udfTextBox3
            // 
            this.udfTextBox3.Caption = "Text 3:";
            this.udfTextBox3.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.bindingSourceText3, "Value", true, DataSourceUpdateMode.OnValidation, ""));
            this.udfTextBox3.Dock = DockStyle.Fill;
            this.udfTextBox3.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfTextBox3.FormKey = null;
            this.udfTextBox3.HasPaddingForErrorIcon = true;
            this.udfTextBox3.Location = new System.Drawing.Point(0, 91);
            this.udfTextBox3.Margin = new Padding(0, 10, 0, 0);
            this.udfTextBox3.Name = "udfTextBox3";
            this.udfTextBox3.Size = new System.Drawing.Size(249, 35);
            this.udfTextBox3.TabIndex = 4;
            // 
            // bindingSourceText3
            // 
            this.bindingSourceText3.DataSource = typeof(MappedFieldHelper);
            // 
            // udfTextBox4
            // 
            this.udfTextBox4.Caption = "Text 4:";
            this.udfTextBox4.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.bindingSourceText4, "Value", true, DataSourceUpdateMode.OnValidation, ""));
            this.udfTextBox4.Dock = DockStyle.Fill;
            this.udfTextBox4.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfTextBox4.FormKey = null;
            this.udfTextBox4.HasPaddingForErrorIcon = true;
            this.udfTextBox4.Location = new System.Drawing.Point(259, 91);
            this.udfTextBox4.Margin = new Padding(10, 10, 0, 0);
            this.udfTextBox4.Name = "udfTextBox4";
            this.udfTextBox4.Size = new System.Drawing.Size(239, 35);
            this.udfTextBox4.TabIndex = 5;
            // 
            // bindingSourceText4
            // 
            this.bindingSourceText4.DataSource = typeof(MappedFieldHelper);
            // 
            // udfTextBox5
            // 
            this.udfTextBox5.Caption = "Text 5:";
            this.udfTextBox5.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.bindingSourceText5, "Value", true, DataSourceUpdateMode.OnValidation, ""));
            this.udfTextBox5.Dock = DockStyle.Fill;
            this.udfTextBox5.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfTextBox5.FormKey = null;
            this.udfTextBox5.HasPaddingForErrorIcon = true;
            this.udfTextBox5.Location = new System.Drawing.Point(0, 136);
            this.udfTextBox5.Margin = new Padding(0, 10, 0, 0);
            this.udfTextBox5.Name = "udfTextBox5";
            this.udfTextBox5.Size = new System.Drawing.Size(249, 35);
            this.udfTextBox5.TabIndex = 6;
            // 
            // bindingSourceText5
            // 
            this.bindingSourceText5.DataSource = typeof(MappedFieldHelper);
            // 
            // udfTextBox6
            // 
            this.udfTextBox6.Caption = "Text 6:";
            this.udfTextBox6.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.bindingSourceText6, "Value", true, DataSourceUpdateMode.OnValidation, ""));
            this.udfTextBox6.Dock = DockStyle.Fill;
            this.udfTextBox6.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfTextBox6.FormKey = null;
            this.udfTextBox6.HasPaddingForErrorIcon = true;
            this.udfTextBox6.Location = new System.Drawing.Point(259, 136);
            this.udfTextBox6.Margin = new Padding(10, 10, 0, 0);
            this.udfTextBox6.Name = "udfTextBox6";
            this.udfTextBox6.Size = new System.Drawing.Size(239, 35);
            this.udfTextBox6.TabIndex = 7;
            // 
            // bindingSourceText6
            // 
            this.bindingSourceText6.DataSource = typeof(MappedFieldHelper);
            // 
            // udfNumber
            // 
            this.udfNumber.Caption = "Number:";
            this.udfNumber.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.bindingSourceNumber, "Value", true, DataSourceUpdateMode.OnValidation, ""));
            this.udfNumber.Dock = DockStyle.Fill;
            this.udfNumber.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfNumber.FormKey = null;
            this.udfNumber.HasPaddingForErrorIcon = true;
            this.udfNumber.Location = new System.Drawing.Point(0, 181);
            this.udfNumber.Margin = new Padding(0, 10, 0, 0);
            this.udfNumber.MinimumSize = new System.Drawing.Size(0, 35);
            this.udfNumber.Name = "udfNumber";
            this.udfNumber.Size = new System.Drawing.Size(249, 41);
            this.udfNumber.TabIndex = 8;
            // 
            // bindingSourceNumber
            // 
            this.bindingSourceNumber.DataSource = typeof(MappedFieldHelper);
            // 
            // udfInteger
            // 
            this.udfInteger.Caption = "Integer:";
            this.udfInteger.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.bindingSourceInteger, "Value", true, DataSourceUpdateMode.OnValidation, ""));
            this.udfInteger.Dock = DockStyle.Fill;
            this.udfInteger.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.udfInteger.FormKey = null;
            this.udfInteger.HasPaddingForErrorIcon = true;
            this.udfInteger.Location = new System.Drawing.Point(259, 181);
            this.udfInteger.Margin = new Padding(10, 10, 0, 0);
            this.udfInteger.MinimumSize = new System.Drawing.Size(0, 35);
            this.udfInteger.Name = "udfInteger";
            this.udfInteger.Size = new System.Drawing.Size(239, 41);
            this.udfInteger.TabIndex = 9;
            // 
            // bindingSourceInteger
            // 
            this.bindingSourceInteger.DataSource = typeof(MappedFieldHelper);
            // 
            // userLookUp7
            // 
            this.userLookUp7.Caption = "Lookup 7:";
            this.userLookUp7.DataBindings.Add(new Binding("EditValue", this.bindingSourceLookup7, "Value", true));
            this.userLookUp7.DataSource = null;
            this.userLookUp7.DisplayMember = "Value";
            this.userLookUp7.Dock = DockStyle.Fill;
            this.userLookUp7.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.userLookUp7.FormKey = null;
            this.userLookUp7.HasPaddingForErrorIcon = true;
            this.userLookUp7.Location = new System.Drawing.Point(0, 0);
            this.userLookUp7.Margin = new Padding(0);
            this.userLookUp7.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp7.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp7.Name = "userLookUp7";
            this.userLookUp7.Size = new System.Drawing.Size(249, 35);
            this.userLookUp7.TabIndex = 0;
            this.userLookUp7.ValueMember = "Value";
            // 
            // bindingSourceLookup7
            // 
            this.bindingSourceLookup7.DataSource = typeof(MappedFieldHelper);
            // 
            // userLookUp8
            // 
            this.userLookUp8.Caption = "Lookup 8:";
            this.userLookUp8.DataBindings.Add(new Binding("EditValue", this.bindingSourceLookup8, "Value", true));
            this.userLookUp8.DataSource = null;
            this.userLookUp8.DisplayMember = "Value";
            this.userLookUp8.Dock = DockStyle.Fill;
            this.userLookUp8.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.userLookUp8.FormKey = null;
            this.userLookUp8.HasPaddingForErrorIcon = true;
            this.userLookUp8.Location = new System.Drawing.Point(259, 0);
            this.userLookUp8.Margin = new Padding(10, 0, 0, 0);
            this.userLookUp8.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp8.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp8.Name = "userLookUp8";
            this.userLookUp8.Size = new System.Drawing.Size(239, 35);
            this.userLookUp8.TabIndex = 1;
            this.userLookUp8.ValueMember = "Value";
            // 
            // bindingSourceLookup8
            // 
            this.bindingSourceLookup8.DataSource = typeof(MappedFieldHelper);
            // 
            // notificationFieldsGroupBox
            // 
            this.notificationFieldsGroupBox.AutoSize = true;
            this.notificationFieldsGroupBox.Controls.Add(this.bccTextBox);
            this.notificationFieldsGroupBox.Controls.Add(this.spacerPanel);
            this.notificationFieldsGroupBox.Controls.Add(this.ccTextBox);
            this.notificationFieldsGroupBox.Dock = DockStyle.Fill;
            this.notificationFieldsGroupBox.Location = new System.Drawing.Point(0, 5);
            this.notificationFieldsGroupBox.Margin = new Padding(0);
            this.notificationFieldsGroupBox.Name = "notificationFieldsGroupBox";
            this.notificationFieldsGroupBox.Padding = new Padding(10, 10, 5, 10);
            this.notificationFieldsGroupBox.Size = new System.Drawing.Size(513, 118);
            this.notificationFieldsGroupBox.TabIndex = 1;
            this.notificationFieldsGroupBox.TabStop = false;
            this.notificationFieldsGroupBox.Text = "Notification Fields";
            // 
            // ccTextBox
            // 
            this.ccTextBox.Caption = "CC:";
            this.ccTextBox.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.workOrderBindingSource, "NotificationCcAddress", true, DataSourceUpdateMode.OnPropertyChanged, ""));
            this.ccTextBox.Dock = DockStyle.Top;
            this.ccTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.ccTextBox.FormKey = null;
            this.ccTextBox.HasPaddingForErrorIcon = true;
            this.ccTextBox.Location = new System.Drawing.Point(10, 20);
            this.ccTextBox.Margin = new Padding(0);
            this.ccTextBox.Name = "ccTextBox";
            this.ccTextBox.Size = new System.Drawing.Size(498, 35);
            this.ccTextBox.TabIndex = 4;
            // 
            // workOrderBindingSource
            // 
            this.workOrderBindingSource.DataSource = typeof(WorkOrder);
            // 
            // bccTextBox
            // 
            this.bccTextBox.Caption = "BCC:";
            this.bccTextBox.DataBindings.Add(new Binding(AdditionalCustomFieldsPanel.TextBindingName, this.workOrderBindingSource, "NotificationBccAddress", true, DataSourceUpdateMode.OnPropertyChanged, ""));
            this.bccTextBox.Dock = DockStyle.Top;
            this.bccTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.bccTextBox.FormKey = null;
            this.bccTextBox.HasPaddingForErrorIcon = true;
            this.bccTextBox.Location = new System.Drawing.Point(10, 65);
            this.bccTextBox.Margin = new Padding(0, 10, 0, 0);
            this.bccTextBox.Name = "bccTextBox";
            this.bccTextBox.Size = new System.Drawing.Size(498, 49);
            this.bccTextBox.TabIndex = 5;
            // 
            // spacerPanel
            // 
            this.spacerPanel.Dock = DockStyle.Top;
            this.spacerPanel.Location = new System.Drawing.Point(0, 20);
            this.spacerPanel.Name = "spacerPanel";
            this.spacerPanel.Size = new System.Drawing.Size(536, 10);
            this.spacerPanel.TabIndex = 2;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.rightMarginPanel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.notificationFieldsPanel, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(538, 432);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // rightMarginPanel
            // 
            this.rightMarginPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
        | AnchorStyles.Right)));
            this.rightMarginPanel.AutoSize = true;
            this.rightMarginPanel.Controls.Add(this.userDefinedFieldsGroupBox);
            this.rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.rightMarginPanel.Margin = new Padding(0, 0, 20, 0);
            this.rightMarginPanel.Name = "rightMarginPanel";
            this.rightMarginPanel.Padding = new Padding(0, 0, 5, 0);
            this.rightMarginPanel.Size = new System.Drawing.Size(518, 255);
            this.rightMarginPanel.TabIndex = 0;
            // 
            // notificationFieldsPanel
            // 
            this.notificationFieldsPanel.Controls.Add(this.notificationFieldsGroupBox);
            this.notificationFieldsPanel.Dock = DockStyle.Top;
            this.notificationFieldsPanel.Location = new System.Drawing.Point(0, 265);
            this.notificationFieldsPanel.Margin = new Padding(0, 10, 20, 0);
            this.notificationFieldsPanel.Name = "notificationFieldsPanel";
            this.notificationFieldsPanel.Padding = new Padding(0, 5, 5, 0);
            this.notificationFieldsPanel.Size = new System.Drawing.Size(518, 123);
            this.notificationFieldsPanel.TabIndex = 1;
            // 
            // AdditionalCustomFieldsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 255);
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new Padding(0);
            metadataLeaf1.ComponentName = "userDefinedFieldsGroupBox";
            metadataLeaf1.Id = 1315;
            metadataLeaf1.ThisComponent = this.userDefinedFieldsGroupBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf2.Id = 1318;
            metadataLeaf2.ThisComponent = this.udfDateTimePicker3;
            metadataLeaf3.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf3.Id = 1319;
            metadataLeaf3.ThisComponent = this.udfDateTimePicker4;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 1320;
            metadataLeaf4.ThisComponent = this.udfTextBox3;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 1321;
            metadataLeaf5.ThisComponent = this.udfTextBox4;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 1322;
            metadataLeaf6.ThisComponent = this.udfTextBox5;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 1323;
            metadataLeaf7.ThisComponent = this.udfTextBox6;
            metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf8.Id = 1324;
            metadataLeaf8.ThisComponent = this.udfNumber;
            metadataLeaf9.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf9.Id = 1325;
            metadataLeaf9.ThisComponent = this.udfInteger;
            metadataLeaf10.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf10.Id = 1316;
            metadataLeaf10.ThisComponent = this.userLookUp7;
            metadataLeaf11.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf11.Id = 1317;
            metadataLeaf11.ThisComponent = this.userLookUp8;
            metadataLeaf12.ComponentName = "notificationFieldsGroupBox";
            metadataLeaf12.Id = 8594;
            metadataLeaf12.ThisComponent = this.notificationFieldsGroupBox;
            metadataLeaf13.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf13.Id = 8595;
            metadataLeaf13.ThisComponent = this.ccTextBox;
            metadataLeaf14.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf14.Id = 8596;
            metadataLeaf14.ThisComponent = this.bccTextBox;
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
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.Name = "AdditionalCustomFieldsPanel";
            this.Size = new System.Drawing.Size(538, 432);
            this.ConsolidateMetadataIds();
            this.userDefinedFieldsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.bindingSourceDate3)).EndInit();
            ((ISupportInitialize)(this.bindingSourceDate4)).EndInit();
            ((ISupportInitialize)(this.bindingSourceText3)).EndInit();
            ((ISupportInitialize)(this.bindingSourceText4)).EndInit();
            ((ISupportInitialize)(this.bindingSourceText5)).EndInit();
            ((ISupportInitialize)(this.bindingSourceText6)).EndInit();
            ((ISupportInitialize)(this.bindingSourceNumber)).EndInit();
            ((ISupportInitialize)(this.bindingSourceInteger)).EndInit();
            ((ISupportInitialize)(this.bindingSourceLookup7)).EndInit();
            ((ISupportInitialize)(this.bindingSourceLookup8)).EndInit();
            this.notificationFieldsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.workOrderBindingSource)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.rightMarginPanel.ResumeLayout(false);
            this.rightMarginPanel.PerformLayout();
            this.notificationFieldsPanel.ResumeLayout(false);
            this.notificationFieldsPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Binding

        /// <summary>
        /// Lookup lists are assigned before BindUdfs attaches the field values, so each lookup edit
        /// already holds a list containing the current value when its EditValue binding receives
        /// data.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            BindLookupLists();
            BindWorkOrder();
            BindUdfs();
        }

        /// <summary>
        /// Runs after binding and only sets commands and editor masks, none of which feed data into
        /// the bindings.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            SetLookUpAddOnTheFlyProperties();
            SetEditEntityCommands();
            SetDateTimeProperties();
        }

        private void BindLookupLists()
        {
            BindUserLookups();
        }

        private void BindUserLookups()
        {
            RetrieveUserLookupInfos();

            // Parallel arrays: index i pairs a list with a control, so both must keep the same
            // length and order.
            IBindingList[] bindingLists =
            {
                _userLookup7Infos,
                _userLookup8Infos,
            };

            BrariVanLabeledLookUpEdit[] controlsToBind =
            {
                userLookUp7,
                userLookUp8,
            };
            for (int i = 0; i < bindingLists.Length; ++i)
                controlsToBind[i].DataSource = bindingLists[i];
        }

        private void RetrieveUserLookupInfos()
        {
            UserLookup7Info searchUserLookup7 = new UserLookup7Info();
            // Field indexes are zero-based, so index 6 is Lookup 7; a value that is not a string
            // becomes null through the as cast.
            searchUserLookup7.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][6].Value as string;
            _userLookup7Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp7Infos, searchUserLookup7) as UserLookup7InfoCollection;

            UserLookup8Info searchUserLookup8 = new UserLookup8Info();
            searchUserLookup8.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][7].Value as string;
            _userLookup8Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp8Infos, searchUserLookup8) as UserLookup8InfoCollection;
        }


        /// <summary>
        /// When the value is missing from the collection, the collection is cloned before anything
        /// is added to it, then both the value and the collection's null representation are ensured
        /// in the list. Example: a work order holding a value absent from the cache gets a clone
        /// containing that value and the null entry, so the editor can display the current value
        /// and also clear it.
        /// </summary>
        private IBOMCollection EnsureUDFValueIsInList(IBOMCollection coll, object val)
        {
            if (!((IList)coll).Contains(val))
                coll = ((IClonableCollection)coll).Clone(false) as IBOMCollection;

            EnsureValueIsInList((IList)coll, val);
            EnsureValueIsInList((IList)coll, coll.GetNullRepresentation(null));

            return coll;
        }

        private void BindWorkOrder()
        {
            // CC and BCC bind to this source with OnPropertyChanged, so they write back on each
            // change, unlike the field text boxes, which write back on validation.
            this.workOrderBindingSource.DataSource = _workOrder;
        }

        private void BindUdfs()
        {
            UserDefinedFieldsDictionary udFields = _workOrder.UserDefinedFields;
            // Indexes are zero-based: Text[2] feeds Text 3, DateTime[2] feeds Date 3, and the
            // number and integer controls use entry 0 of their types. Each control binds to the
            // entry's Value property.
            this.bindingSourceLookup7.DataSource = udFields[UserDefinedFieldType.Lookup][6];
            this.bindingSourceLookup8.DataSource = udFields[UserDefinedFieldType.Lookup][7];
            this.bindingSourceText3.DataSource = udFields[UserDefinedFieldType.Text][2];
            this.bindingSourceText4.DataSource = udFields[UserDefinedFieldType.Text][3];
            this.bindingSourceText5.DataSource = udFields[UserDefinedFieldType.Text][4];
            this.bindingSourceText6.DataSource = udFields[UserDefinedFieldType.Text][5];
            this.bindingSourceDate3.DataSource = udFields[UserDefinedFieldType.DateTime][2];
            this.bindingSourceDate4.DataSource = udFields[UserDefinedFieldType.DateTime][3];
            this.bindingSourceNumber.DataSource = udFields[UserDefinedFieldType.Double][0];
            this.bindingSourceInteger.DataSource = udFields[UserDefinedFieldType.Integer][0];
            
            // The binding is found by property name and is null when none exists; the Parse
            // handler converts typed text before it is written to the Double field.
            var numberBinding = udfNumber.DataBindings[AdditionalCustomFieldsPanel.TextBindingName];
            if (numberBinding != null)
                numberBinding.Parse += doubleFromStringFieldParse;

            var integerBinding = udfInteger.DataBindings[AdditionalCustomFieldsPanel.TextBindingName];
            if (integerBinding != null)
                integerBinding.Parse += integerFromStringFieldParse;
        }

        private void SetLookUpAddOnTheFlyProperties()
        {
            this.userLookUp7.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUserLookup;
            // Both lookups share one securable operation for adding items on the fly, but each
            // gets its own create command, fetched by key and cast.
            this.userLookUp7.CreateEntityCommand = (CreateEntityCommand) HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewUserLookup7"];

            this.userLookUp8.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUserLookup;
            this.userLookUp8.CreateEntityCommand = (CreateEntityCommand) HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewUserLookup8"];
        }

        private void SetEditEntityCommands()
        {
            userLookUp7.EditEntityCommand = (OpenLookupTableEntityCommand) HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup7"];
            userLookUp8.EditEntityCommand = (OpenLookupTableEntityCommand) HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup8"];
        }

        private void SetDateTimeProperties()
        {
            SetDateTimePickerProperties(udfDateTimePicker3);
            SetDateTimePickerProperties(udfDateTimePicker4);
        }

        private void SetDateTimePickerProperties(BrariVanLabeledDateTimePicker picker)
        {
            // Replaces the designer's "d" masks with the "g" general pattern (short date plus
            // short time); because this runs after binding, these settings are the ones in effect.
            picker.DateEdit.Properties.Mask.EditMask = "g";
            picker.DateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            picker.DateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        #endregion

        #region Parse custom fields

        /// <summary>
        /// Empty text sets the field to null; text that int.TryParse accepts becomes an int; other
        /// text is left as the original string for the binding's default conversion. Example: "42"
        /// gives 42, "" gives null, "4.2" stays "4.2".
        /// </summary>
        private void integerFromStringFieldParse(object sender, ConvertEventArgs e)
        {
            if (e.Value.ToString().Length > 0)
            {
                int convertedValue;
                if (int.TryParse(e.Value.ToString(), out convertedValue))
                {
                    e.Value = convertedValue;
                    return;
                }
            }
            else
                e.Value = null;
        }

        /// <summary>
        /// Same flow as the integer handler, but double.TryParse uses the current culture, so the
        /// accepted decimal separator follows the user's regional settings.
        /// </summary>
        private void doubleFromStringFieldParse(object sender, ConvertEventArgs e)
        {
            if (e.Value.ToString().Length > 0)
            {
                double convertedValue;
                if (double.TryParse(e.Value.ToString(), out convertedValue))
                {
                    e.Value = convertedValue;
                    return;
                }
            }
            else
                e.Value = null;
        }
        #endregion

        #region WorkOrder dependencies

        /// <summary>
        /// Set once in the constructor and read by every binding and lookup method.
        /// </summary>
        private WorkOrder _workOrder;
        /// <summary>
        /// Stays false unless the two-argument constructor receives true.
        /// </summary>
        private bool _workOrderTemplateMode;

        #endregion


        #region Template mode

        private void ConfigureTemplateMode()
        {
            ConfigureTemplateMetadata();
        }

        /// <summary>
        /// The field controls get ids 2015 to 2024 in place of the designer's 1316 to 1325, while
        /// CC and BCC are set to the same ids the designer already gave them.
        /// </summary>
        private void ConfigureTemplateMetadata()
        {
            SetMetadataId(userLookUp7, 2015);
            SetMetadataId(userLookUp8, 2016);
            SetMetadataId(udfDateTimePicker3, 2017);
            SetMetadataId(udfDateTimePicker4, 2018);
            SetMetadataId(udfTextBox3, 2019);
            SetMetadataId(udfTextBox4, 2020);
            SetMetadataId(udfTextBox5, 2021);
            SetMetadataId(udfTextBox6, 2022);
            SetMetadataId(udfNumber, 2023);
            SetMetadataId(udfInteger, 2024);

            SetMetadataId(ccTextBox, 8595);
            SetMetadataId(bccTextBox, 8596);
        }
        #endregion
    }
}
