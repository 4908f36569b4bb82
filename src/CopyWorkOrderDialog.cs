/*
 * A dialog that asks how many copies of one work order to make and whether to include its
 * assignments and attachments. The constructor stores the work order id and builds the controls.
 * PostBindFormToData then wires the Enter and Escape buttons, limits the copy count, and shows the
 * assignments box only when that work order has assignments. IsFormValid copies the control values
 * into the public properties, and it does so only when base validation passes. A caller reads
 * NumberOfCopies, CopyAssignments and CopyAttachments after the dialog has closed.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Core.DataAccess;
	using BrariVan.Framework.ErrorHandling;

	public class CopyWorkOrderDialog : BrariVanDialog
    {
        private const int DefaultNumberOfCopies = 1;
        private const int WorkOrderCopyRangeMinDefault = 1;
        private const int WorkOrderCopyRangeMaxDefault = 10;
        /// <summary>
        /// These fields change only through their setters or through IsFormValid, so until
        /// validation succeeds they keep their defaults of 0 and false.
        /// </summary>
        private int _numberOfCopies;
        private bool _copyAssignments;
        private bool _copyAttachments;
        /// <summary>
        /// The id is read only to count assignments when the form is bound; no other member of this
        /// class uses it.
        /// </summary>
        private int _workOrderId;
        private System.ComponentModel.IContainer components;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar copyWorkOrderButtonBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox includeInCopyGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox includeAttachmentsCheckBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox includeAssignmentsCheckBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown numberOfcopiesUpDown;

        protected override ErrorCode CloseErrorCode
        {
            get
            {
                return HelpDeskModuleErrorCode.CloseCopyWorkOrder;
            }
        }

        private int WorkOrderId
        {
            get
            {
                return _workOrderId;
            }
            set
            {
                _workOrderId = value;
            }
        }

        public int NumberOfCopies
        {
            get
            {
                return _numberOfCopies;
            }
            set
            {
                _numberOfCopies = value;
            }
        }

        public bool CopyAssignments
        {
            get
            {
                return _copyAssignments;
            }
            set
            {
                _copyAssignments = value;
            }
        }

        public bool CopyAttachments
        {
            get
            {
                return _copyAttachments;
            }
            set
            {
                _copyAttachments = value;
            }
        }

        /// <summary>
        /// The id is stored before InitializeComponent runs, so it is set by the time binding
        /// queries assignments. The session passed in goes only to the base class.
        /// </summary>
        public CopyWorkOrderDialog(int workOrderId, DBSession dbSession)
            : base(null, dbSession)
        {
            WorkOrderId = workOrderId;
            InitializeComponent();

            HelpContextId = HelpContextIDs.CopyWorkOrderDialog;
        }

        /// <summary>
        /// The Accept and Cancel buttons come from the button bar, which InitializeComponent
        /// creates, so this must run after the controls exist.
        /// </summary>
        protected override void PostBindFormToData()
        {
            AcceptButton = copyWorkOrderButtonBar.AcceptButton;
            CancelButton = copyWorkOrderButtonBar.CancelButton;
            SetUpNumberOfCopiesUpDown();
            EnableDisableIncludeAssignmentsCheckbox();
        }

        /// <summary>
        /// Replaces the designer's range with 1 to 10. A DefaultValue of "3" gives 3 copies, while
        /// "abc" or null fails TryParse and gives 1.
        /// </summary>
        private void SetUpNumberOfCopiesUpDown()
        {
            numberOfcopiesUpDown.Minimum = DefaultNumberOfCopies;
            numberOfcopiesUpDown.Maximum = WorkOrderCopyRangeMaxDefault;

            int defaultValue;
            if (Int32.TryParse(numberOfcopiesUpDown.DefaultValue, out defaultValue))
            {
                numberOfcopiesUpDown.Value = defaultValue;
            }
            else
            {
                numberOfcopiesUpDown.Value = DefaultNumberOfCopies;
            }
        }

        /// <summary>
        /// The box is hidden first, so a count of zero or less leaves it hidden, and so does an
        /// exception from the lookup. The lookup opens and disposes its own session instead of
        /// using the one passed to the constructor.
        /// </summary>
        private void EnableDisableIncludeAssignmentsCheckbox()
        {
            includeAssignmentsCheckBox.Visible = false;
            int assignmentsCount;

            using (DBSession dbSession = DBSession.Connect())
            {
                assignmentsCount = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentsCount(dbSession, WorkOrderId);
            }

            if (assignmentsCount > 0)
            {
                includeAssignmentsCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// A hidden assignments box is still read here, so it supplies whatever Checked state it
        /// holds.
        /// </summary>
        protected override bool IsFormValid()
        {
            if (base.IsFormValid())
            {
                CopyAssignments = includeAssignmentsCheckBox.Checked;
                CopyAttachments = includeAttachmentsCheckBox.Checked;
                NumberOfCopies = (int)numberOfcopiesUpDown.Value;
                return true;
            }

            return false;
        }

        private void copyWorkOrderButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            //Save and close the form when Accept Button is Clicked
            SaveAndClose();
        }

        private void copyWorkOrderButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            //Close the form when Cancel Button is Clicked
            CancelAndClose();
        }

        private void copyWorkOrderButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            // components owns designer-created components such as tableLayoutOrganizer1, so
            // disposing it releases them with the form.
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
	        this.components = new System.ComponentModel.Container();
	        MetadataLeaf MetadataId1 = new MetadataLeaf();
	        MetadataLeaf MetadataId2 = new MetadataLeaf();
	        MetadataLeaf MetadataId3 = new MetadataLeaf();
	        MetadataLeaf MetadataId4 = new MetadataLeaf();
	        MetadataLeaf MetadataId5 = new MetadataLeaf();
	        MetadataLeaf MetadataId6 = new MetadataLeaf();
	        MetadataLeaf MetadataId7 = new MetadataLeaf();
	        MetadataLeaf MetadataId8 = new MetadataLeaf();
	        MetadataContainer DialogButtonBar_Metadata = new MetadataContainer();
	        this.includeInCopyGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
	        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
	        this.includeAssignmentsCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
	        this.includeAttachmentsCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
	        this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
	        this.numberOfcopiesUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
	        this.copyWorkOrderButtonBar = new DialogButtonBar();
	        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
	        this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
	        this.includeInCopyGroupBox.SuspendLayout();
	        this.flowLayoutPanel1.SuspendLayout();
	        this.tableLayoutPanel.SuspendLayout();
	        this.SuspendLayout();
	        //
	        //includeInCopyGroupBox
	        //
	        this.includeInCopyGroupBox.AutoSize = true;
	        this.includeInCopyGroupBox.Controls.Add(this.flowLayoutPanel1);
	        this.includeInCopyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.includeInCopyGroupBox.Location = new System.Drawing.Point(0, 97);
	        this.includeInCopyGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 5, 0);
	        this.includeInCopyGroupBox.Name = "includeInCopyGroupBox";
	        this.includeInCopyGroupBox.Padding = new System.Windows.Forms.Padding(10);
	        this.includeInCopyGroupBox.Size = new System.Drawing.Size(337, 71);
	        this.includeInCopyGroupBox.TabIndex = 2;
	        this.includeInCopyGroupBox.TabStop = false;
	        this.includeInCopyGroupBox.Text = "Include in Copy";
	        //
	        //flowLayoutPanel1
	        //
	        this.flowLayoutPanel1.AutoSize = true;
	        this.flowLayoutPanel1.Controls.Add(this.includeAssignmentsCheckBox);
	        this.flowLayoutPanel1.Controls.Add(this.includeAttachmentsCheckBox);
	        this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 23);
	        this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
	        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
	        this.flowLayoutPanel1.Size = new System.Drawing.Size(317, 38);
	        this.flowLayoutPanel1.TabIndex = 0;
	        //
	        //includeAssignmentsCheckBox
	        //
	        this.includeAssignmentsCheckBox.AutoSize = true;
	        this.flowLayoutPanel1.SetFlowBreak(this.includeAssignmentsCheckBox, true);
	        this.includeAssignmentsCheckBox.Location = new System.Drawing.Point(0, 0);
	        this.includeAssignmentsCheckBox.Margin = new System.Windows.Forms.Padding(0);
	        this.includeAssignmentsCheckBox.Name = "includeAssignmentsCheckBox";
	        this.includeAssignmentsCheckBox.Size = new System.Drawing.Size(123, 17);
	        this.includeAssignmentsCheckBox.TabIndex = 0;
	        this.includeAssignmentsCheckBox.Text = "Include Assignments";
	        this.includeAssignmentsCheckBox.UseVisualStyleBackColor = true;
	        //
	        //includeAttachmentsCheckBox
	        //
	        this.includeAttachmentsCheckBox.AutoSize = true;
	        this.includeAttachmentsCheckBox.Location = new System.Drawing.Point(0, 21);
	        this.includeAttachmentsCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
	        this.includeAttachmentsCheckBox.Name = "includeAttachmentsCheckBox";
	        this.includeAttachmentsCheckBox.Size = new System.Drawing.Size(123, 17);
	        this.includeAttachmentsCheckBox.TabIndex = 1;
	        this.includeAttachmentsCheckBox.Text = "Include Attachments";
	        this.includeAttachmentsCheckBox.UseVisualStyleBackColor = true;
	        //
	        //descriptionLabel
	        //
	        this.descriptionLabel.AutoSize = true;
	        this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.descriptionLabel.IsRequired = false;
	        this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
	        this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
	        this.descriptionLabel.Name = "descriptionLabel";
	        this.descriptionLabel.Size = new System.Drawing.Size(337, 47);
	        this.descriptionLabel.TabIndex = 0;
	        this.descriptionLabel.Text = "Specify the number of copies to be created and what will be included.";
	        //
	        //numberOfcopiesUpDown
	        //
	        this.numberOfcopiesUpDown.Caption = "Number of Copies:";
	        this.numberOfcopiesUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
	        this.numberOfcopiesUpDown.FormKey = null;
	        this.numberOfcopiesUpDown.HasPaddingForErrorIcon = true;
	        this.numberOfcopiesUpDown.Increment = new decimal(new int[] {
	                1,
	                0,
	                0,
	                0});
	        this.numberOfcopiesUpDown.Location = new System.Drawing.Point(0, 47);
	        this.numberOfcopiesUpDown.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
	        this.numberOfcopiesUpDown.Maximum = new decimal(new int[] {
	                1410065408,
	                2,
	                0,
	                0});
	        this.numberOfcopiesUpDown.Minimum = new decimal(new int[] {
	                1,
	                0,
	                0,
	                0});
	        this.numberOfcopiesUpDown.MinimumSize = new System.Drawing.Size(0, 35);
	        this.numberOfcopiesUpDown.Name = "numberOfcopiesUpDown";
	        this.numberOfcopiesUpDown.Size = new System.Drawing.Size(181, 35);
	        this.numberOfcopiesUpDown.TabIndex = 1;
	        this.numberOfcopiesUpDown.Text = "1";
	        this.numberOfcopiesUpDown.Value = new decimal(new int[] {
	                1,
	                0,
	                0,
	                0});
	        //
	        //copyWorkOrderButtonBar
	        //
	        this.copyWorkOrderButtonBar.AutoSize = true;
	        this.copyWorkOrderButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
	        this.copyWorkOrderButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
	        this.copyWorkOrderButtonBar.CausesValidation = false;
	        this.copyWorkOrderButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
	        this.copyWorkOrderButtonBar.FormDefaultButtons = true;
	        this.copyWorkOrderButtonBar.Location = new System.Drawing.Point(10, 178);
	        this.copyWorkOrderButtonBar.Margin = new System.Windows.Forms.Padding(0);
	        MetadataId1.ComponentName = "helpButton";
	        MetadataId1.Id = 1213;
	        MetadataId2.ComponentName = "cancelButton";
	        MetadataId2.Id = 1215;
	        MetadataId3.ComponentName = "acceptButton";
	        MetadataId3.Id = 1214;
	        this.copyWorkOrderButtonBar.MetadataIds.Add(MetadataId1);
	        this.copyWorkOrderButtonBar.MetadataIds.Add(MetadataId2);
	        this.copyWorkOrderButtonBar.MetadataIds.Add(MetadataId3);
	        this.copyWorkOrderButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
	        this.copyWorkOrderButtonBar.Name = "copyWorkOrderButtonBar";
	        this.copyWorkOrderButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
	        this.copyWorkOrderButtonBar.Size = new System.Drawing.Size(342, 44);
	        this.copyWorkOrderButtonBar.TabIndex = 1;
	        this.copyWorkOrderButtonBar.CancelButtonClick += new System.EventHandler(this.copyWorkOrderButtonBar_CancelButtonClick);
	        this.copyWorkOrderButtonBar.AcceptButtonClick += new System.EventHandler(this.copyWorkOrderButtonBar_AcceptButtonClick);
	        this.copyWorkOrderButtonBar.HelpButtonClick += new System.EventHandler(this.copyWorkOrderButtonBar_HelpButtonClick);
	        this.copyWorkOrderButtonBar.ConsolidateMetadataIds();
	        //
	        //tableLayoutPanel
	        //
	        this.tableLayoutPanel.ColumnCount = 1;
	        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
	        this.tableLayoutPanel.Controls.Add(this.includeInCopyGroupBox, 0, 2);
	        this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
	        this.tableLayoutPanel.Controls.Add(this.numberOfcopiesUpDown, 0, 1);
	        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
	        this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
	        this.tableLayoutPanel.Name = "tableLayoutPanel";
	        this.tableLayoutPanel.RowCount = 3;
	        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
	        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
	        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
	        this.tableLayoutPanel.Size = new System.Drawing.Size(342, 168);
	        this.tableLayoutPanel.TabIndex = 0;
	        //
	        //tableLayoutOrganizer1
	        //
	        this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
	        //
	        //CopyWorkOrderDialog
	        //
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.ClientSize = new System.Drawing.Size(357, 232);
	        this.Controls.Add(this.tableLayoutPanel);
	        this.Controls.Add(this.copyWorkOrderButtonBar);
	        this.FormMetadataId = 1207;
	        this.MaximumSize = new System.Drawing.Size(365, 300);
	        MetadataId4.ComponentName = "includeInCopyGroupBox";
	        MetadataId4.Id = 1210;
	        MetadataId4.ThisComponent = this.includeInCopyGroupBox;
	        MetadataId5.ComponentName = "includeAssignmentsCheckBox";
	        MetadataId5.Id = 1211;
	        MetadataId5.ThisComponent = this.includeAssignmentsCheckBox;
	        MetadataId6.ComponentName = "includeAttachmentsCheckBox";
	        MetadataId6.Id = 1212;
	        MetadataId6.ThisComponent = this.includeAttachmentsCheckBox;
	        MetadataId7.ComponentName = "descriptionLabel";
	        MetadataId7.Id = 1208;
	        MetadataId7.ThisComponent = this.descriptionLabel;
	        MetadataId8.ComponentName = "BrariVanLabeledNumericUpDown";
	        MetadataId8.Id = 1209;
	        MetadataId8.ThisComponent = this.numberOfcopiesUpDown;
	        DialogButtonBar_Metadata.ComponentName = "DialogButtonBar";
	        DialogButtonBar_Metadata.MetadataIds.Add(MetadataId1);
	        DialogButtonBar_Metadata.MetadataIds.Add(MetadataId2);
	        DialogButtonBar_Metadata.MetadataIds.Add(MetadataId3);
	        DialogButtonBar_Metadata.ThisComponent = this.copyWorkOrderButtonBar;
	        this.MetadataIds.Add(MetadataId4);
	        this.MetadataIds.Add(MetadataId5);
	        this.MetadataIds.Add(MetadataId6);
	        this.MetadataIds.Add(MetadataId7);
	        this.MetadataIds.Add(MetadataId8);
	        this.MetadataIds.Add(DialogButtonBar_Metadata);
	        this.MinimumSize = new System.Drawing.Size(365, 255);
	        this.Name = "CopyWorkOrderDialog";
	        this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
	        this.Text = "CopyWorkOrderDialog";
	        this.includeInCopyGroupBox.ResumeLayout(false);
	        this.includeInCopyGroupBox.PerformLayout();
	        this.flowLayoutPanel1.ResumeLayout(false);
	        this.flowLayoutPanel1.PerformLayout();
	        this.tableLayoutPanel.ResumeLayout(false);
	        this.tableLayoutPanel.PerformLayout();
	        this.ResumeLayout(false);
	        this.PerformLayout();
        }
    }
}
