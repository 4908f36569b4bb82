namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
   using BrariVan.Application.Framework.WinForms;

   partial class WorkOrderTemplateBaseDataPanel
   {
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
         BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
         BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
         BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
         BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
         BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
         BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
         BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
         BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
         BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
         BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         this.addMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
         this.editMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
         this.deleteMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
         this.baseDataGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
         this.gridPopupMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
         this.deleteButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.editButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         this.gridPopupMenu.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.flowLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // addMenuItem
         // 
         this.addMenuItem.Name = "addMenuItem";
         this.addMenuItem.Size = new System.Drawing.Size(116, 22);
         this.addMenuItem.Text = "Add";
         this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
         // 
         // editMenuItem
         // 
         this.editMenuItem.Name = "editMenuItem";
         this.editMenuItem.Size = new System.Drawing.Size(116, 22);
         this.editMenuItem.Text = "Edit";
         this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
         // 
         // deleteMenuItem
         // 
         this.deleteMenuItem.Name = "deleteMenuItem";
         this.deleteMenuItem.Size = new System.Drawing.Size(116, 22);
         this.deleteMenuItem.Text = "Delete";
         this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
         // 
         // baseDataGrid
         // 
         this.baseDataGrid.AllowPreviewing = false;
         this.baseDataGrid.AllowViewManagement = false;
         this.tableLayoutPanel1.SetColumnSpan(this.baseDataGrid, 2);
         this.baseDataGrid.ContextMenuStrip = this.gridPopupMenu;
         this.baseDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this.baseDataGrid.Location = new System.Drawing.Point(3, 3);
         metadataLinkableContainer1.ComponentName = null;
         metadataLinkableContainer1.Id = -1;
         metadataContainer1.ComponentName = "internalMenuStrip";
         metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
         this.baseDataGrid.MetadataIds.Add(metadataContainer1);
         this.baseDataGrid.MultiSelect = false;
         this.baseDataGrid.Name = "baseDataGrid";
         this.baseDataGrid.Renderer.Source = null;
         this.baseDataGrid.SaveSettings = true;
         this.baseDataGrid.ShowAutoFilterRow = false;
         this.baseDataGrid.ShowGroupPanel = false;
         this.baseDataGrid.ShowIndicator = false;
         this.baseDataGrid.ShowStatus = true;
         this.baseDataGrid.Size = new System.Drawing.Size(669, 460);
         this.baseDataGrid.StoreFilter = false;
         this.baseDataGrid.StoreGrouping = false;
         this.baseDataGrid.StoreSorting = false;
         this.baseDataGrid.TabIndex = 2;
         viewDefinition1.HideKeyFields = false;
         fieldObject1.FieldName = "WOID";
         fieldObject1.IsPrimaryKey = true;
         fieldObject2.FieldName = "WorkOrderTypeId";
         fieldObject3.FieldName = "hasAssignments";
         viewDefinition1.KeyFields.Add(fieldObject1);
         viewDefinition1.KeyFields.Add(fieldObject2);
         viewDefinition1.KeyFields.Add(fieldObject3);
         viewDefinition1.TableName = "vWorkOrderTemplate";
         this.baseDataGrid.ViewDefinitions.Add(viewDefinition1);
         this.baseDataGrid.ViewKey = "WorkOrderTemplatesBaseData";
         this.baseDataGrid.ConsolidateMetadataIds();
         // 
         // gridPopupMenu
         // 
         this.gridPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.editMenuItem,
            this.deleteMenuItem});
         metadataLinkableContainer2.ComponentName = null;
         metadataLinkableContainer2.Id = -1;
         metadataLinkableContainer2.ThisComponent = this.addMenuItem;
         metadataLinkableContainer3.ComponentName = null;
         metadataLinkableContainer3.Id = -1;
         metadataLinkableContainer3.ThisComponent = this.editMenuItem;
         metadataLinkableContainer4.ComponentName = null;
         metadataLinkableContainer4.Id = -1;
         metadataLinkableContainer4.ThisComponent = this.deleteMenuItem;
         this.gridPopupMenu.MetadataIds.Add(metadataLinkableContainer2);
         this.gridPopupMenu.MetadataIds.Add(metadataLinkableContainer3);
         this.gridPopupMenu.MetadataIds.Add(metadataLinkableContainer4);
         this.gridPopupMenu.Name = "gridPopupMenu";
         this.gridPopupMenu.Size = new System.Drawing.Size(117, 70);
         // 
         // deleteButton
         // 
         this.deleteButton.Location = new System.Drawing.Point(178, 10);
         this.deleteButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
         this.deleteButton.Name = "deleteButton";
         this.deleteButton.Size = new System.Drawing.Size(75, 23);
         this.deleteButton.TabIndex = 2;
         this.deleteButton.Text = "Delete";
         this.deleteButton.UseVisualStyleBackColor = true;
         this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
         // 
         // editButton
         // 
         this.editButton.Location = new System.Drawing.Point(93, 10);
         this.editButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
         this.editButton.Name = "editButton";
         this.editButton.Size = new System.Drawing.Size(75, 23);
         this.editButton.TabIndex = 1;
         this.editButton.Text = "Edit";
         this.editButton.UseVisualStyleBackColor = true;
         this.editButton.Click += new System.EventHandler(this.editButton_Click);
         // 
         // addButton
         // 
         this.addButton.Location = new System.Drawing.Point(8, 10);
         this.addButton.Margin = new System.Windows.Forms.Padding(0);
         this.addButton.Name = "addButton";
         this.addButton.Size = new System.Drawing.Size(75, 23);
         this.addButton.TabIndex = 0;
         this.addButton.Text = "Add";
         this.addButton.UseVisualStyleBackColor = true;
         this.addButton.Click += new System.EventHandler(this.addButton_Click);
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 2;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.Controls.Add(this.baseDataGrid, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 2;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.Size = new System.Drawing.Size(675, 500);
         this.tableLayoutPanel1.TabIndex = 1;
         // 
         // flowLayoutPanel1
         // 
         this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.flowLayoutPanel1.Controls.Add(this.deleteButton);
         this.flowLayoutPanel1.Controls.Add(this.editButton);
         this.flowLayoutPanel1.Controls.Add(this.addButton);
         this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
         this.flowLayoutPanel1.Location = new System.Drawing.Point(422, 466);
         this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
         this.flowLayoutPanel1.Size = new System.Drawing.Size(253, 34);
         this.flowLayoutPanel1.TabIndex = 3;
         this.flowLayoutPanel1.WrapContents = false;
         // 
         // WorkOrderTemplateBaseDataPanel
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         metadataContainer2.ComponentName = "BrariVanGrid";
         metadataContainer2.MetadataIds.Add(metadataContainer1);
         metadataContainer2.ThisComponent = this.baseDataGrid;
         metadataLeaf1.ComponentName = "deleteButton";
         metadataLeaf1.Id = 3200;
         metadataLeaf1.ThisComponent = this.deleteButton;
         metadataLeaf2.ComponentName = "editButton";
         metadataLeaf2.Id = 3199;
         metadataLeaf2.ThisComponent = this.editButton;
         metadataLeaf3.ComponentName = "addButton";
         metadataLeaf3.Id = 3198;
         metadataLeaf3.ThisComponent = this.addButton;
         this.MetadataIds.Add(metadataContainer2);
         this.MetadataIds.Add(metadataLeaf1);
         this.MetadataIds.Add(metadataLeaf2);
         this.MetadataIds.Add(metadataLeaf3);
         this.Name = "WorkOrderTemplateBaseDataPanel";
         this.Size = new System.Drawing.Size(675, 500);
         this.ConsolidateMetadataIds();
         this.baseDataGrid.LoadComponentSettings();
         this.gridPopupMenu.ResumeLayout(false);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.flowLayoutPanel1.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion Component Designer generated code

      BrariVanToolStripMenuItem addMenuItem;
      BrariVanToolStripMenuItem editMenuItem;
      BrariVanToolStripMenuItem deleteMenuItem;
      public BrariVanGrid baseDataGrid;
      BrariVanContextMenuStrip gridPopupMenu;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
      BrariVanButton deleteButton;
      BrariVanButton editButton;
      BrariVanButton addButton;
   }
}
