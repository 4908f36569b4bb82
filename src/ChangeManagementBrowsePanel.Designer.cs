namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System.Configuration;
    using BrariVan.Application.Framework.WinForms;

    partial class ChangeManagementBrowsePanel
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            ViewDefinition viewDefinition1 = new ViewDefinition();
            FieldObject fieldObject1 = new FieldObject();
            FieldObject fieldObject2 = new FieldObject();
            FieldObject fieldObject3 = new FieldObject();
            FieldObject fieldObject4 = new FieldObject();
            ViewDefinition viewDefinition2 = new ViewDefinition();
            FieldObject fieldObject5 = new FieldObject();
            FieldObject fieldObject6 = new FieldObject();
            FieldObject fieldObject7 = new FieldObject();
            FieldObject fieldObject8 = new FieldObject();
            ViewDefinition viewDefinition3 = new ViewDefinition();
            FieldObject fieldObject9 = new FieldObject();
            FieldObject fieldObject10 = new FieldObject();
            FieldObject fieldObject11 = new FieldObject();
            FieldObject fieldObject12 = new FieldObject();
            MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer5 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer6 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer7 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer8 = new MetadataLinkableContainer();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            this.newRFCToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.openToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.openRelatedWorkOrderToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printReportToolStripMenuItem = new BrariVanToolStripMenuItem();
            this._rfcGrid = new BrariVanGrid();
            this.rfcGridContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            this.rfcGridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // newRFCToolStripMenuItem
            // 
            this.newRFCToolStripMenuItem.Enabled = false;
            this.newRFCToolStripMenuItem.Image = Properties.Resources.NewRFC16x16Image;
            this.newRFCToolStripMenuItem.Name = "newRFCToolStripMenuItem";
            this.newRFCToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.newRFCToolStripMenuItem.Text = "New Request for Change";
            this.newRFCToolStripMenuItem.Click += new System.EventHandler(this.newRFCToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Enabled = false;
            this.openToolStripMenuItem.Image = Properties.Resources.Open_16x16;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.rfcGrid_DoubleClick);
            // 
            // openRelatedWorkOrderToolStripMenuItem
            // 
            this.openRelatedWorkOrderToolStripMenuItem.Enabled = false;
            this.openRelatedWorkOrderToolStripMenuItem.Image = Properties.Resources.GoToWorkOrder;
            this.openRelatedWorkOrderToolStripMenuItem.Name = "openRelatedWorkOrderToolStripMenuItem";
            this.openRelatedWorkOrderToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.openRelatedWorkOrderToolStripMenuItem.Text = "Open Related WorkOrder";
            this.openRelatedWorkOrderToolStripMenuItem.Click += new System.EventHandler(this.openRelatedWorkOrderToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Image = Properties.Resources.Printer;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printReportToolStripMenuItem
            // 
            this.printReportToolStripMenuItem.Enabled = false;
            this.printReportToolStripMenuItem.Image = Properties.Resources.printerreport_16;
            this.printReportToolStripMenuItem.Name = "printReportToolStripMenuItem";
            this.printReportToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.printReportToolStripMenuItem.Text = "Print Report...";
            this.printReportToolStripMenuItem.Click += new System.EventHandler(this.printReportToolStripMenuItem_Click);
            // 
            // _rfcGrid
            // 
            this._rfcGrid.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._rfcGrid.ContextMenuStrip = this.rfcGridContextMenuStrip;
            this._rfcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rfcGrid.Location = new System.Drawing.Point(0, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this._rfcGrid.MetadataIds.Add(metadataContainer1);
            this._rfcGrid.MultiSelect = false;
            this._rfcGrid.Name = "_rfcGrid";
            this._rfcGrid.PreviewPaneLocation = PreviewLocation.Bottom;
            this._rfcGrid.Renderer.Source = null;
            this._rfcGrid.SaveSettings = true;
            this._rfcGrid.ShowIndicator = false;
            this._rfcGrid.ShowStatus = true;
            this._rfcGrid.Size = new System.Drawing.Size(900, 700);
            this._rfcGrid.TabIndex = 0;
            fieldObject1.FieldName = "PermitModify";
            fieldObject2.FieldName = "PermitDelete";
            fieldObject3.FieldName = "ChangeRequestStatusId";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HiddenFields.Add(fieldObject3);
            fieldObject4.FieldName = "ChangeRequestId";
            fieldObject4.IsPrimaryKey = true;
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vCHANGE_REQUEST";
            fieldObject5.FieldName = "PermitModify";
            fieldObject6.FieldName = "PermitDelete";
            fieldObject7.FieldName = "ChangeRequestStatusId";
            viewDefinition2.HiddenFields.Add(fieldObject5);
            viewDefinition2.HiddenFields.Add(fieldObject6);
            viewDefinition2.HiddenFields.Add(fieldObject7);
            fieldObject8.FieldName = "ChangeRequestId";
            fieldObject8.IsPrimaryKey = true;
            viewDefinition2.KeyFields.Add(fieldObject8);
            viewDefinition2.MaxRows = 5000;
            viewDefinition2.TableName = "z$vCHANGE_REQUEST$Open";
            fieldObject9.FieldName = "PermitModify";
            fieldObject10.FieldName = "PermitDelete";
            fieldObject11.FieldName = "ChangeRequestStatusId";
            viewDefinition3.HiddenFields.Add(fieldObject9);
            viewDefinition3.HiddenFields.Add(fieldObject10);
            viewDefinition3.HiddenFields.Add(fieldObject11);
            fieldObject12.FieldName = "ChangeRequestId";
            fieldObject12.IsPrimaryKey = true;
            viewDefinition3.KeyFields.Add(fieldObject12);
            viewDefinition3.MaxRows = 5000;
            viewDefinition3.TableName = "z$vCHANGE_REQUEST$NeedInfo";
            this._rfcGrid.ViewDefinitions.Add(viewDefinition1);
            this._rfcGrid.ViewDefinitions.Add(viewDefinition2);
            this._rfcGrid.ViewDefinitions.Add(viewDefinition3);
            this._rfcGrid.ViewKey = "ChangeManagementBrowse.RFCGrid";
            this._rfcGrid.DoubleClick += new System.EventHandler(this.rfcGrid_DoubleClick);
            this._rfcGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rfcGrid_KeyDown);
            this._rfcGrid.SelectedRowChanged += new System.EventHandler<RowChangedEventArgs>(this.OnSelectedRowChanged);
            this._rfcGrid.ConsolidateMetadataIds();
            // 
            // rfcGridContextMenuStrip
            // 
            this.rfcGridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newRFCToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openRelatedWorkOrderToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printReportToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.newRFCToolStripMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.openToolStripMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.openRelatedWorkOrderToolStripMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.printToolStripMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = -1;
            metadataLinkableContainer6.ThisComponent = this.printReportToolStripMenuItem;
            metadataLinkableContainer7.ComponentName = null;
            metadataLinkableContainer7.Id = -1;
            metadataLinkableContainer7.ThisComponent = null;
            metadataLinkableContainer8.ComponentName = null;
            metadataLinkableContainer8.Id = -1;
            metadataLinkableContainer8.ThisComponent = null;
            this.rfcGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.rfcGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.rfcGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.rfcGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
            this.rfcGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
            this.rfcGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer7);
            this.rfcGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer8);
            this.rfcGridContextMenuStrip.Name = "rfcGridContextMenuStrip";
            this.rfcGridContextMenuStrip.Size = new System.Drawing.Size(199, 136);
            // 
            // ChangeManagementBrowsePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._rfcGrid);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this._rfcGrid;
            this.MetadataIds.Add(metadataContainer2);
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "ChangeManagementBrowsePanel";
            this.Size = new System.Drawing.Size(900, 700);
            this.ConsolidateMetadataIds();
            ((IPersistComponentSettings)this._rfcGrid).LoadComponentSettings();
            this.rfcGridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVanGrid _rfcGrid;
        private BrariVanContextMenuStrip rfcGridContextMenuStrip;
        private BrariVanToolStripMenuItem openRelatedWorkOrderToolStripMenuItem;
        private BrariVanToolStripMenuItem printToolStripMenuItem;
        private BrariVanToolStripMenuItem newRFCToolStripMenuItem;
        private BrariVanToolStripMenuItem printReportToolStripMenuItem;
        private BrariVanToolStripMenuItem openToolStripMenuItem;
    }
}
