namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class EmailRequestSubjectRegularExpressionDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpTextLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf subjectTextBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf dialogTextLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.dialogTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.subjectRegularExpressionTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.emailRequestSubjectRegularExpressionDialogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.helpTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.emailRequestSubjectRegularExpressionDialogBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 160);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadataLeaf.ComponentName = "helpButton";
            helpButtonMetadataLeaf.Id = 6041;
            cancelButtonMetadataLeaf.ComponentName = "cancelButton";
            cancelButtonMetadataLeaf.Id = 6043;
            acceptButtonMetadataLeaf.ComponentName = "acceptButton";
            acceptButtonMetadataLeaf.Id = 6042;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadataLeaf);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(357, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // dialogTextLabel
            // 
            this.dialogTextLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.dialogTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogTextLabel.Location = new System.Drawing.Point(10, 10);
            this.dialogTextLabel.Name = "dialogTextLabel";
            this.dialogTextLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.dialogTextLabel.Size = new System.Drawing.Size(357, 49);
            this.dialogTextLabel.TabIndex = 0;
            this.dialogTextLabel.Text = "The policy can use a regular expression to match on the subject of the e-mail message. For more information about the supported regular expression syntax, click the Help button.";
            // 
            // subjectRegularExpressionTextBox
            // 
            this.subjectRegularExpressionTextBox.Caption = "Subject Regular Expression:";
            this.subjectRegularExpressionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.emailRequestSubjectRegularExpressionDialogBindingSource, "SubjectRegularExpression", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.subjectRegularExpressionTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.subjectRegularExpressionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.subjectRegularExpressionTextBox.FormKey = null;
            this.subjectRegularExpressionTextBox.HasPaddingForErrorIcon = true;
            this.subjectRegularExpressionTextBox.Location = new System.Drawing.Point(10, 59);
            this.subjectRegularExpressionTextBox.Name = "subjectRegularExpressionTextBox";
            this.subjectRegularExpressionTextBox.Size = new System.Drawing.Size(357, 35);
            this.subjectRegularExpressionTextBox.TabIndex = 1;
            // 
            // emailRequestSubjectRegularExpressionDialogBindingSource
            // 
            this.emailRequestSubjectRegularExpressionDialogBindingSource.DataSource = typeof(EmailRequestSubjectRegularExpressionDialog);
            // 
            // helpTextLabel
            // 
            this.helpTextLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpTextLabel.Location = new System.Drawing.Point(10, 94);
            this.helpTextLabel.Margin = new System.Windows.Forms.Padding(20, 10, 15, 0);
            this.helpTextLabel.Name = "helpTextLabel";
            this.helpTextLabel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.helpTextLabel.Size = new System.Drawing.Size(357, 36);
            this.helpTextLabel.TabIndex = 2;
            this.helpTextLabel.Text = "Example: xxxxxxxxxx will match all e-mail subjects beginning with xxxxxxxxxx.";
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // EmailRequestSubjectRegularExpressionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 213);
            this.Controls.Add(this.helpTextLabel);
            this.Controls.Add(this.subjectRegularExpressionTextBox);
            this.Controls.Add(this.dialogTextLabel);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 6037;
            this.HelpContextId = 1100;
            helpTextLabelMetadataLeaf.ComponentName = "helpTextLabel";
            helpTextLabelMetadataLeaf.Id = 6040;
            helpTextLabelMetadataLeaf.ThisComponent = this.helpTextLabel;
            subjectTextBoxMetadataLeaf.ComponentName = "BrariVanLabeledTextBox";
            subjectTextBoxMetadataLeaf.Id = 6039;
            subjectTextBoxMetadataLeaf.ThisComponent = this.subjectRegularExpressionTextBox;
            dialogTextLabelMetadataLeaf.ComponentName = "dialogTextLabel";
            dialogTextLabelMetadataLeaf.Id = 6038;
            dialogTextLabelMetadataLeaf.ThisComponent = this.dialogTextLabel;
            dialogButtonBarMetadataContainer.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadataContainer.MetadataIds.Add(helpButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(cancelButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(acceptButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(helpTextLabelMetadataLeaf);
            this.MetadataIds.Add(subjectTextBoxMetadataLeaf);
            this.MetadataIds.Add(dialogTextLabelMetadataLeaf);
            this.MetadataIds.Add(dialogButtonBarMetadataContainer);
            this.MinimumSize = new System.Drawing.Size(380, 240);
            this.Name = "EmailRequestSubjectRegularExpressionDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "EmailRequestSubjectRegularExpressionDialog";
            ((System.ComponentModel.ISupportInitialize)(this.emailRequestSubjectRegularExpressionDialogBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.BrariVanResizableLabel dialogTextLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox subjectRegularExpressionTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanResizableLabel helpTextLabel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private System.Windows.Forms.BindingSource emailRequestSubjectRegularExpressionDialogBindingSource;
    }
}
