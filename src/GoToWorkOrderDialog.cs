/*
 * Collects a work order ID from the user in a fixed-size dialog that holds a description label, a
 * labeled text box and a button bar with Help, Cancel and Accept. The constructor builds the
 * controls and then keeps the Accept button enabled only while the text box holds text, rechecking
 * on every text change. Pressing Accept closes the dialog with OK only when IsFormValid passes.
 * The caller then reads WorkOrderId, which parses the entered text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// GoToWorkOrderDialog for the HelpDesk module.
    /// </summary>
    public class GoToWorkOrderDialog : BrariVanDialog
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GoToWorkOrderDialog class.
        /// </summary>
        public GoToWorkOrderDialog()
        {
            InitializeComponent();

            // Sets the starting enabled state from the current text before the change handler
            // below is attached.
            EnableControls();
            // Hooks the inner TextBox rather than the labeled wrapper, so every edit, including
            // clearing the box, re-runs EnableControls.
            this.workOrderIdTextBox.TextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the work order ID
        /// </summary>
        public int WorkOrderId
        {
            get
            {
                // Parses on every read, so text such as "12a" throws FormatException and a number
                // above int.MaxValue throws OverflowException; callers must be ready for both.
                return System.Convert.ToInt32(workOrderIdTextBox.Text);
            }
            set
            {
                // Replacing the text raises TextChanged, which updates the Accept button; for
                // example, 42 is stored as "42".
                this.workOrderIdTextBox.Text = value.ToString();
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Gets executed when the user has modified the text in the
        /// workOrderIdTextBox.
        /// </summary>
        /// <param name="sender">This is the TextBox.</param>
        /// <param name="e">The event arguments.</param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Occurs when the Accept button is clicked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // The result is set in both branches, and that value decides whether the dialog closes
            // even though the button bar's AcceptResult is OK.
            if (IsFormValid())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // DialogResult.None keeps a modal form open so the user can correct the entry.
                DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// Gets executed when the user clicks the Help button.
        /// </summary>
        /// <param name="sender">This is the DialogButtonBar.</param>
        /// <param name="e">The event arguments.</param>
        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            // Shows help through the base dialog, which has HelpContextId set in
            // InitializeComponent.
            this.Help();
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Enables the Accept button only when a work order ID has been entered.
        /// </summary>
        private void EnableControls()
        {
            // Only emptiness is checked, so whitespace or letters still enable Accept.
            this.dialogButtonBar.AcceptButton.Enabled = !string.IsNullOrEmpty(this.workOrderIdTextBox.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Guards against a null components field, which InitializeComponent never assigns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafHelpButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafCancelButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafAcceptButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafLblDescription = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafTxtWorkOrderId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataDialogButtonBar = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.workOrderIdTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.SuspendLayout();
            //
            // workOrderIdTextBox
            //
            this.workOrderIdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.workOrderIdTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.workOrderIdTextBox.Caption = "Work Order ID:";
            this.workOrderIdTextBox.CausesDirty = false;
            this.workOrderIdTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.workOrderIdTextBox.FormKey = null;
            this.workOrderIdTextBox.HasPaddingForErrorIcon = true;
            this.workOrderIdTextBox.Location = new System.Drawing.Point(10, 58);
            this.workOrderIdTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.workOrderIdTextBox.Name = "workOrderIdTextBox";
            this.workOrderIdTextBox.Size = new System.Drawing.Size(300, 35);
            this.workOrderIdTextBox.TabIndex = 0;
            //
            // dialogButtonBar.
            //
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 113);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeafHelpButton.ComponentName = "helpButton";
            metadataLeafHelpButton.Id = 6355;
            metadataLeafCancelButton.ComponentName = "cancelButton";
            metadataLeafCancelButton.Id = 6356;
            metadataLeafAcceptButton.ComponentName = "acceptButton";
            metadataLeafAcceptButton.Id = 6357;
            this.dialogButtonBar.MetadataIds.Add(metadataLeafHelpButton);
            this.dialogButtonBar.MetadataIds.Add(metadataLeafCancelButton);
            this.dialogButtonBar.MetadataIds.Add(metadataLeafAcceptButton);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.TabIndex = 2;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            //
            // descriptionLabel
            //
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(10, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(300, 42);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = "Enter the work order number you are searching for.";
            //
            // GoToWorkOrderDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = true;
            this.ClientSize = new System.Drawing.Size(320, 146);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.workOrderIdTextBox);
            this.Controls.Add(this.dialogButtonBar);
            this.EnableMetadataPanel = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 6354;
            this.HelpContextId = 2015;
            metadataLeafLblDescription.ComponentName = "descriptionLabel";
            metadataLeafLblDescription.Id = 6353;
            metadataLeafLblDescription.ThisComponent = this.descriptionLabel;
            metadataLeafTxtWorkOrderId.ComponentName = "BrariVanLabeledTextBox";
            metadataLeafTxtWorkOrderId.Id = 6364;
            metadataLeafTxtWorkOrderId.ThisComponent = this.workOrderIdTextBox;
            metadataDialogButtonBar.ComponentName = "DialogButtonBar";
            metadataDialogButtonBar.MetadataIds.Add(metadataLeafHelpButton);
            metadataDialogButtonBar.MetadataIds.Add(metadataLeafCancelButton);
            metadataDialogButtonBar.MetadataIds.Add(metadataLeafAcceptButton);
            metadataDialogButtonBar.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(metadataLeafLblDescription);
            this.MetadataIds.Add(metadataLeafTxtWorkOrderId);
            this.MetadataIds.Add(metadataDialogButtonBar);
            this.Name = "GoToWorkOrderDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Go To Work Order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion

        #region Member Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Text feeds both WorkOrderId and the enabled state of the Accept button.
        /// </summary>
        private BrariVanLabeledTextBox workOrderIdTextBox;
        private DialogButtonBar dialogButtonBar;
        private BrariVanLabel descriptionLabel;

        #endregion
    }
}
