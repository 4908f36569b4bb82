using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class AttachmentsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 =
                new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 =
                new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 =
                new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.attachmentsControl = new BrariVan.Application.Framework.WinForms.BrariVanAttachmentsControl();
            this.workOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.workOrderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AutoArrange = true;
            this.attachmentsControl.BaseAttachmentType = BaseAttachmentType.WorkOrder;
            this.attachmentsControl.DataBindings.Add(new System.Windows.Forms.Binding("Attachments", this.workOrderBindingSource, "Attachments", true));
            this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentsControl.Location = new System.Drawing.Point(0, 0);
            this.attachmentsControl.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            metadataLeaf1.ComponentName = "insertButton";
            metadataLeaf1.Id = 1414;
            metadataLeaf2.ComponentName = "deleteButton";
            metadataLeaf2.Id = 1415;
            this.attachmentsControl.MetadataIds.Add(metadataLeaf1);
            this.attachmentsControl.MetadataIds.Add(metadataLeaf2);
            this.attachmentsControl.Name = "attachmentsControl";
            this.attachmentsControl.SaveSettings = true;
            this.attachmentsControl.SettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.Size = new System.Drawing.Size(416, 351);
            this.attachmentsControl.TabIndex = 0;
            this.attachmentsControl.TextOnly = true;
            this.attachmentsControl.UserSettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.WrapText = true;
            this.attachmentsControl.ConsolidateMetadataIds();
            // 
            // workOrderBindingSource
            // 
            this.workOrderBindingSource.DataSource = typeof (BrariVan.Core.BOM.HelpDesk.WorkOrder);
            // 
            // AttachmentsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.attachmentsControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer1.ComponentName = "BrariVanAttachmentsControl";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.ThisComponent = this.attachmentsControl;
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "AttachmentsPanel";
            this.Size = new System.Drawing.Size(416, 351);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings) (this.attachmentsControl)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize) (this.workOrderBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private BrariVanAttachmentsControl attachmentsControl;
        private System.Windows.Forms.BindingSource workOrderBindingSource;
    }
}
