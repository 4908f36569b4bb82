namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class UserPicker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.userSearchLookUpEdit = new BrariVan.Application.TechnicianClient.AddIn.Administration.UserSearchGridLookUpEdit();
            this.userListBox = new BrariVan.Application.Framework.WinForms.BrariVanListBox();
            this.addReviewerButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.deleteButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.moveDownButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.moveUpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.SuspendLayout();
            // 
            // userSearchLookUpEdit
            // 
            this.userSearchLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userSearchLookUpEdit.ButtonAccessibleDefaultActionDescription = null;
            this.userSearchLookUpEdit.ButtonAccessibleDescription = null;
            this.userSearchLookUpEdit.ButtonAccessibleName = null;
            this.userSearchLookUpEdit.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.userSearchLookUpEdit.Caption = "Users:";
            this.userSearchLookUpEdit.DisplayMember = "FullName";
            this.userSearchLookUpEdit.EntitySearchItem = null;
            this.userSearchLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userSearchLookUpEdit.FormKey = null;
            this.userSearchLookUpEdit.HasPaddingForErrorIcon = true;
            this.userSearchLookUpEdit.IsAddOnTheFlyButtonEnabled = true;
            this.userSearchLookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.userSearchLookUpEdit.Margin = new System.Windows.Forms.Padding(0);
            this.userSearchLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userSearchLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
            this.userSearchLookUpEdit.Name = "userSearchLookUpEdit";
            this.userSearchLookUpEdit.SearchAttributes = null;
            this.userSearchLookUpEdit.Size = new System.Drawing.Size(224, 35);
            this.userSearchLookUpEdit.TabIndex = 1;
            this.userSearchLookUpEdit.ValueMember = "UserID";
            // 
            // userListBox
            // 
            this.userListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userListBox.DisplayMember = "FullName";
            this.userListBox.FormattingEnabled = true;
            this.userListBox.IntegralHeight = false;
            this.userListBox.Location = new System.Drawing.Point(0, 68);
            this.userListBox.Margin = new System.Windows.Forms.Padding(0);
            this.userListBox.Name = "userListBox";
            this.userListBox.Size = new System.Drawing.Size(198, 99);
            this.userListBox.TabIndex = 3;
            this.userListBox.ValueMember = "FullName";
            // 
            // addReviewerButton
            // 
            this.addReviewerButton.AutoSize = true;
            this.addReviewerButton.Enabled = false;
            this.addReviewerButton.Location = new System.Drawing.Point(0, 40);
            this.addReviewerButton.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.addReviewerButton.Name = "addReviewerButton";
            this.addReviewerButton.Size = new System.Drawing.Size(94, 23);
            this.addReviewerButton.TabIndex = 2;
            this.addReviewerButton.Text = "Add Reviewer";
            this.addReviewerButton.UseVisualStyleBackColor = true;
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.delete;
            this.deleteButton.Location = new System.Drawing.Point(200, 144);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(23, 23);
            this.deleteButton.TabIndex = 6;
            this.deleteButton.UseVisualStyleBackColor = true;
            // 
            // moveDownButton
            // 
            this.moveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.moveDownButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Navigation_Arrow_Down;
            this.moveDownButton.Location = new System.Drawing.Point(200, 92);
            this.moveDownButton.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(23, 23);
            this.moveDownButton.TabIndex = 5;
            this.moveDownButton.UseVisualStyleBackColor = true;
            // 
            // moveUpButton
            // 
            this.moveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.moveUpButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Navigation_Arrow_Up;
            this.moveUpButton.Location = new System.Drawing.Point(200, 68);
            this.moveUpButton.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(23, 23);
            this.moveUpButton.TabIndex = 4;
            this.moveUpButton.UseVisualStyleBackColor = true;
            // 
            // UserPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.userSearchLookUpEdit);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.moveDownButton);
            this.Controls.Add(this.moveUpButton);
            this.Controls.Add(this.userListBox);
            this.Controls.Add(this.addReviewerButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "EntitySearchLookUpEdit";
            metadataLeaf1.Id = 5890;
            metadataLeaf1.ThisComponent = this.userSearchLookUpEdit;
            metadataLeaf2.ComponentName = "deleteButton";
            metadataLeaf2.Id = 5895;
            metadataLeaf2.ThisComponent = this.deleteButton;
            metadataLeaf3.ComponentName = "moveDownButton";
            metadataLeaf3.Id = 5894;
            metadataLeaf3.ThisComponent = this.moveDownButton;
            metadataLeaf4.ComponentName = "moveUpButton";
            metadataLeaf4.Id = 5893;
            metadataLeaf4.ThisComponent = this.moveUpButton;
            metadataLeaf5.ComponentName = "userListBox";
            metadataLeaf5.Id = 5892;
            metadataLeaf5.ThisComponent = this.userListBox;
            metadataLeaf6.ComponentName = "addReviewerButton";
            metadataLeaf6.Id = 5891;
            metadataLeaf6.ThisComponent = this.addReviewerButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MinimumSize = new System.Drawing.Size(162, 139);
            this.Name = "UserPicker";
            this.Size = new System.Drawing.Size(224, 167);
            this.ConsolidateMetadataIds();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Administration.UserSearchGridLookUpEdit userSearchLookUpEdit;
        private Framework.WinForms.BrariVanButton addReviewerButton;
        private Framework.WinForms.BrariVanListBox userListBox;
        private Framework.WinForms.BrariVanButton deleteButton;
        private Framework.WinForms.BrariVanButton moveDownButton;
        private Framework.WinForms.BrariVanButton moveUpButton;
    }
}
