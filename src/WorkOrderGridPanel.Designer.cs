namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class WorkOrderGridPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer5 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition4 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject76 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject77 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject78 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject79 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject80 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject81 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject82 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject83 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject84 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject85 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject86 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject87 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject88 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject89 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject90 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject91 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject92 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject93 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject94 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer7 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer8 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer6 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.openToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.copyToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.deleteToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.emailRequestorToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.emailTechnicianToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.grid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.gridContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.gridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Open_16x16;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Visible = false;
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.workorder_copy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Visible = false;
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Visible = false;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // emailRequestorToolStripMenuItem
            // 
            this.emailRequestorToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.emailuser_16x16;
            this.emailRequestorToolStripMenuItem.Name = "emailRequestorToolStripMenuItem";
            this.emailRequestorToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.emailRequestorToolStripMenuItem.Text = "E-mail Requestor";
            this.emailRequestorToolStripMenuItem.Visible = false;
            this.emailRequestorToolStripMenuItem.Click += new System.EventHandler(this.emailRequestorToolStripMenuItem_Click);
            // 
            // emailTechnicianToolStripMenuItem
            // 
            this.emailTechnicianToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.emailtechnician_16_16x16;
            this.emailTechnicianToolStripMenuItem.Name = "emailTechnicianToolStripMenuItem";
            this.emailTechnicianToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.emailTechnicianToolStripMenuItem.Text = "E-mail Technician";
            this.emailTechnicianToolStripMenuItem.Visible = false;
            this.emailTechnicianToolStripMenuItem.Click += new System.EventHandler(this.emailTechnicianToolStripMenuItem_Click);            
            // 
            // grid
            // 
            this.grid.AllowAutoRefresh = true;
            this.grid.AllowViewManagement = false;
            this.grid.ContextMenuStrip = this.gridContextMenuStrip;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.InitialPreviewLocation = BrariVan.Application.Framework.WinForms.PreviewLocation.Hidden;
            this.grid.Location = new System.Drawing.Point(0, 0);
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataContainer5.ComponentName = "internalMenuStrip";
            metadataContainer5.MetadataIds.Add(metadataLinkableContainer3);
            this.grid.MetadataIds.Add(metadataContainer5);
            this.grid.Name = "grid";
            this.grid.PreviewDelay = 250;
            this.grid.Renderer.Source = null;
            this.grid.SaveSettings = true;
            this.grid.ShowAutoFilterRow = false;
            this.grid.ShowIndicator = false;
            this.grid.ShowStatus = true;
            this.grid.Size = new System.Drawing.Size(433, 474);
            this.grid.StoreFilter = false;
            this.grid.TabIndex = 7;
            viewDefinition4.Filter = "1=2";
            fieldObject76.FieldName = "PermitModify";
            fieldObject77.FieldName = "PermitDelete";
            fieldObject78.FieldName = "PolicyComponentId";
            fieldObject79.FieldName = "WorkOrderTypeId";
            fieldObject80.FieldName = "WorkOrderStatusId";
            fieldObject81.FieldName = "STATUS";
            fieldObject82.FieldName = "USERID";
            fieldObject83.FieldName = "AssetTypeId";
            fieldObject84.FieldName = "WorkOrderSystemStatusId";
            fieldObject85.FieldName = "REQUEST";
            fieldObject86.FieldName = "GUIDO";
            fieldObject87.FieldName = "WORKSTAT_NAME";
            fieldObject88.FieldName = "PolicyPendingDueAlarmDate";
            viewDefinition4.HiddenFields.Add(fieldObject76);
            viewDefinition4.HiddenFields.Add(fieldObject77);
            viewDefinition4.HiddenFields.Add(fieldObject78);
            viewDefinition4.HiddenFields.Add(fieldObject79);
            viewDefinition4.HiddenFields.Add(fieldObject80);
            viewDefinition4.HiddenFields.Add(fieldObject81);
            viewDefinition4.HiddenFields.Add(fieldObject82);
            viewDefinition4.HiddenFields.Add(fieldObject83);
            viewDefinition4.HiddenFields.Add(fieldObject84);
            viewDefinition4.HiddenFields.Add(fieldObject85);
            viewDefinition4.HiddenFields.Add(fieldObject86);
            viewDefinition4.HiddenFields.Add(fieldObject87);
            viewDefinition4.HiddenFields.Add(fieldObject88);
            viewDefinition4.HideKeyFields = false;
            fieldObject89.FieldName = "WOID";
            fieldObject89.IsPrimaryKey = true;
            viewDefinition4.KeyFields.Add(fieldObject89);
            fieldObject90.FieldName = "PermitDelete";
            viewDefinition4.KeyFields.Add(fieldObject90);
            fieldObject91.FieldName = "PermitModify";
            viewDefinition4.KeyFields.Add(fieldObject91);
            fieldObject92.FieldName = "WO_NUM";
            viewDefinition4.KeyFields.Add(fieldObject92);
            fieldObject93.FieldName = "WorkOrderTypeId";
            viewDefinition4.KeyFields.Add(fieldObject93);
            fieldObject94.FieldName = "WorkOrderSystemStatusId";
            viewDefinition4.KeyFields.Add(fieldObject94);
            viewDefinition4.MaxRows = 500;
            viewDefinition4.MetaDataKey = "z$vTASKS_BROWSE";
            viewDefinition4.TableName = "z$vTASKS_BROWSE";
            this.grid.ViewDefinitions.Add(viewDefinition4);
            this.grid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grid_SelectionChanged);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            this.grid.Previewing += new System.EventHandler<BrariVan.Application.Framework.WinForms.PreviewEventArgs>(this.grid_Previewing);
            this.grid.DataRefreshed += new System.EventHandler(this.grid_DataRefreshed);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            this.grid.ConsolidateMetadataIds();
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.emailRequestorToolStripMenuItem,
            this.emailTechnicianToolStripMenuItem});
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.openToolStripMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.copyToolStripMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = -1;
            metadataLinkableContainer6.ThisComponent = this.deleteToolStripMenuItem;
            metadataLinkableContainer7.ComponentName = null;
            metadataLinkableContainer7.Id = -1;
            metadataLinkableContainer7.ThisComponent = this.emailRequestorToolStripMenuItem;
            metadataLinkableContainer8.ComponentName = null;
            metadataLinkableContainer8.Id = -1;
            metadataLinkableContainer8.ThisComponent = this.emailTechnicianToolStripMenuItem;
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer7);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer8);
            this.gridContextMenuStrip.Name = "gridContextMenuStrip";
            this.gridContextMenuStrip.Size = new System.Drawing.Size(162, 136);
            // 
            // WorkOrderGridPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "WorkOrderGridPanel";
            this.Size = new System.Drawing.Size(433, 474);
            metadataContainer6.ComponentName = "BrariVanGrid";
            metadataContainer6.MetadataIds.Add(metadataContainer5);
            metadataContainer6.ThisComponent = this.grid;
            this.MetadataIds.Add(metadataContainer6);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.grid)).LoadComponentSettings();
            this.gridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip gridContextMenuStrip;
        private Framework.WinForms.BrariVanToolStripMenuItem openToolStripMenuItem;
        private Framework.WinForms.BrariVanToolStripMenuItem deleteToolStripMenuItem;
        private Framework.WinForms.BrariVanToolStripMenuItem copyToolStripMenuItem;
        private Framework.WinForms.BrariVanGrid grid;
        private Framework.WinForms.BrariVanToolStripMenuItem emailRequestorToolStripMenuItem;
        private Framework.WinForms.BrariVanToolStripMenuItem emailTechnicianToolStripMenuItem;

    }
}
