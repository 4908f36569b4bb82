/*
 * Edits one Priority in a dialog. The constructor casts the passed object to a Priority and makes
 * the form read-only unless the user is an administrator or the change type is
 * CreateExistingObject. BindFormToData points the binding source at that priority so the
 * description box writes back into Name, and PostBindFormToData then registers the uniqueness
 * check on that box. The Accept, Cancel and Help buttons call SaveAndClose, CancelAndClose and
 * Help. Persist saves the priority through the administration service in the dialog's DBSession,
 * and NotifyEditableObjectChanged raises PriorityChanged for listeners.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public partial class PriorityDialog : BrariVanDialog
	{
		/// <summary>
		/// Message id handed to the validator manager with the duplicate-description check.
		/// </summary>
		private static readonly int PriorityDescNotUniqueErrorMessageId = 2821;

		private Priority _priority;
		private EditableObjectChangeType _editableObjectChangeType;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.BindingSource priorityBindingSource;
		private BrariVanLabeledTextBox descriptionTextBox;
		private BrariVanLabel descriptionLabel;
		private TableLayoutOrganizer priorityTableLayoutOrganizer;
		private DialogButtonBar dialogButtonBar1;

		public PriorityDialog ( System.ComponentModel.IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType ) : base(editableObject, editableObjectChangeType)
		{
			// An object that is not a Priority makes this cast throw, so the dialog accepts only
			// priorities.
			_priority = ( Priority )editableObject;
			_editableObjectChangeType = editableObjectChangeType;
			InitializeComponent();
			// For example, a non-administrator opening with CreateExistingObject still gets an
			// editable form, while any other change type leaves it read-only.
			bool enableUserInterface = ( ( Security.IsAdministrator() ) || ( editableObjectChangeType == EditableObjectChangeType.CreateExistingObject ) );
			ReadOnly = ( !enableUserInterface );
		}

        protected override ErrorCode SaveErrorCode
        {
            get { return HelpDeskModuleErrorCode.SavePriority; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return HelpDeskModuleErrorCode.ClosePriority; }
        }

        protected override void BindFormToData()
        {
			base.BindFormToData();
            // Replaces the design-time type source with the live object, so the Name binding reads
            // and writes this priority.
            priorityBindingSource.DataSource = _priority;
        }

        protected override void PostBindFormToData()
        {
			base.PostBindFormToData();
            // Registered after the base binding step. When the text matches another priority, the
            // handler sets DuplicateError.
            ValidatorManager.RegisterCustomValidator(this, descriptionTextBox, PriorityDescNotUniqueErrorMessageId, new CustomValidator.ValidatingEventHandler(descriptionValidator_Validating));
        }

        /// <summary>
        /// The description is the priority's name and must be unique: the check fails when another
        /// stored priority already has it (trimmed, in any case). An empty description passes here
        /// and is left to the required check.
        /// </summary>
        private void descriptionValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            string description = descriptionTextBox.Text.Trim();
            if (description.Length == 0)
            {
                return;
            }

            foreach (PriorityInfo priorityInfo in AdministrationAddIn.Instance.DataCache.PriorityInfos)
            {
                // The priority being edited is stored under its own id, so it never counts as
                // its own duplicate.
                if (priorityInfo.Id != _priority.Id &&
                    string.Equals(priorityInfo.Name == null ? null : priorityInfo.Name.Trim(), description, StringComparison.OrdinalIgnoreCase))
                {
                    e.ValidationStatus = ControlValidationStatus.DuplicateError;
                    return;
                }
            }
        }

        private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar1_CancelButtonClick( object sender, EventArgs e )
        {
			CancelAndClose();
        }

        private void dialogButtonBar1_HelpButtonClick( object sender, EventArgs e )
        {
			Help();
        }

        public override void Persist()
        {
			base.Persist();
			// Runs base.Persist first, then stores the priority in the same DBSession.
			AdministrationAddIn.Instance.AdministrationModule.Service.PersistPriority(DBSession, _priority);
        }

		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
		{
			 base.NotifyEditableObjectChanged( editableObjectChangeType );
			 PriorityChangeEventArgs e = new PriorityChangeEventArgs(_priority, editableObjectChangeType);
			 // Listeners receive both the priority and the change type.
			 AdministrationAddIn.Instance.AdministrationModule.Events.PriorityChanged(this, e);
		}

        #region "Windows Form Designer generated code "
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The description box binds Text to Name with OnValidation updates, so the priority
		/// changes only when the box validates.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf AddressBrariVanLabeledTextBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionBrariVanLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.descriptionTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.priorityBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.priorityTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.priorityBindingSource)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Caption = "Description:";
			this.descriptionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.priorityBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.descriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.descriptionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.descriptionTextBox.FormKey = null;
			this.descriptionTextBox.HasPaddingForErrorIcon = true;
			this.descriptionTextBox.Location = new System.Drawing.Point(0, 61);
			this.descriptionTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Size = new System.Drawing.Size(330, 35);
			this.descriptionTextBox.TabIndex = 1;
			// 
			// priorityBindingSource
			// 
			this.priorityBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Priority);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
			this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(325, 13);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "Type in the name of the Work Order Priority in the field below.";
			// 
			// dialogButtonBar1
			// 
			this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar1.AutoSize = true;
			this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar1.FormDefaultButtons = true;
			this.dialogButtonBar1.Location = new System.Drawing.Point(9, 103);
			this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadataLeaf.ComponentName = "helpButton";
			helpButtonMetadataLeaf.Id = 1051;
			cancelButtonMetadataLeaf.ComponentName = "cancelButton";
			cancelButtonMetadataLeaf.Id = 1053;
			acceptButtonMetadataLeaf.ComponentName = "acceptButton";
			acceptButtonMetadataLeaf.Id = 1052;
			this.dialogButtonBar1.MetadataIds.Add(helpButtonMetadataLeaf);
			this.dialogButtonBar1.MetadataIds.Add(cancelButtonMetadataLeaf);
			this.dialogButtonBar1.MetadataIds.Add(acceptButtonMetadataLeaf);
			this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar1.Name = "dialogButtonBar1";
			this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar1.Size = new System.Drawing.Size(330, 43);
			this.dialogButtonBar1.TabIndex = 3;
			this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.dialogButtonBar1_CancelButtonClick);
			this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar1_AcceptButtonClick);
			this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
			this.dialogButtonBar1.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.descriptionTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 7);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(330, 96);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// priorityTableLayoutOrganizer
			// 
			this.priorityTableLayoutOrganizer.IsSettingTabIndexes = true;
			// 
			// PriorityDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(342, 153);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.FormMetadataId = 1041;
			this.HelpContextId = 1065;
			AddressBrariVanLabeledTextBoxMetadataLeaf.ComponentName = "BrariVanLabeledTextBox";
			AddressBrariVanLabeledTextBoxMetadataLeaf.Id = 1042;
			AddressBrariVanLabeledTextBoxMetadataLeaf.ThisComponent = this.descriptionTextBox;
			descriptionBrariVanLabelMetadataLeaf.ComponentName = "descriptionLabel";
			descriptionBrariVanLabelMetadataLeaf.Id = 2091;
			descriptionBrariVanLabelMetadataLeaf.ThisComponent = this.descriptionLabel;
			dialogButtonBarMetadataContainer.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadataContainer.MetadataIds.Add(helpButtonMetadataLeaf);
			dialogButtonBarMetadataContainer.MetadataIds.Add(cancelButtonMetadataLeaf);
			dialogButtonBarMetadataContainer.MetadataIds.Add(acceptButtonMetadataLeaf);
			dialogButtonBarMetadataContainer.ThisComponent = this.dialogButtonBar1;
			this.MetadataIds.Add(AddressBrariVanLabeledTextBoxMetadataLeaf);
			this.MetadataIds.Add(descriptionBrariVanLabelMetadataLeaf);
			this.MetadataIds.Add(dialogButtonBarMetadataContainer);
			this.Name = "PriorityDialog";
			this.Padding = new System.Windows.Forms.Padding(9, 7, 3, 7);
			this.Text = "Work Order Priority";
			((System.ComponentModel.ISupportInitialize)(this.priorityBindingSource)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
