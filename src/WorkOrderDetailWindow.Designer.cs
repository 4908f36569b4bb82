namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	partial class WorkOrderDetailWindow {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer7 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer8 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer9 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer10 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer11 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.emailTechnicianMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.smsTechnicianMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.selectTemplateMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.saveNewIncidentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.saveNewAssignmentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.saveOpenIncidentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.saveOpenAssignmentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.workOrderDetailWindowStatusLabel = new BrariVan.Application.Framework.WinForms.BrariVanToolStripStatusLabel();
			this.fileMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.newMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.newIncidentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.saveMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.saveAndCloseMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.copyMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.deleteMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.printMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.closeMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.viewMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.tabsMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolbarsMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.actionsMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.emailRequestorMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.notifyTechnicianMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.notifyTechnicianContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.addAssignmentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.addAttachmentMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.takeControlMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.templateToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.templateContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
			this.templateMenuToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tabConfigMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.tabLayoutMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.searchMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.closeReOpenToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.helpMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.brariVanHelpMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
			this.workOrderDetailWindowStatusStrip = new BrariVan.Application.Framework.WinForms.BrariVanStatusStrip();
			this.workOrderHeaderPanel = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.WorkOrderHeaderPanel();
			this.workOrderDetailMainMenu = new BrariVan.Application.Framework.WinForms.BrariVanMenuStrip();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.tabControlPair = new BrariVan.Application.Framework.WinForms.BrariVanTabControlPair();
			this.tabsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.notifyTechnicianContextMenuStrip.SuspendLayout();
			this.templateContextMenuStrip.SuspendLayout();
			this.tabLayoutMenuStrip.SuspendLayout();
			this.workOrderDetailWindowStatusStrip.SuspendLayout();
			this.workOrderDetailMainMenu.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// emailTechnicianMenuItem
			// 
			this.emailTechnicianMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Email;
			this.emailTechnicianMenuItem.Name = "emailTechnicianMenuItem";
			this.emailTechnicianMenuItem.Size = new System.Drawing.Size(176, 22);
			this.emailTechnicianMenuItem.Text = "E-Mail";
			this.emailTechnicianMenuItem.Click += new System.EventHandler(this.OnNotifyTechnician);
			// 
			// smsTechnicianMenuItem
			// 
			this.smsTechnicianMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.PDA_1;
			this.smsTechnicianMenuItem.Name = "smsTechnicianMenuItem";
			this.smsTechnicianMenuItem.Size = new System.Drawing.Size(176, 22);
			this.smsTechnicianMenuItem.Text = "Text Message (SMS)";
			this.smsTechnicianMenuItem.Click += new System.EventHandler(this.OnSmsTechnician);
			// 
			// selectTemplateMenuItem
			// 
			this.selectTemplateMenuItem.Name = "selectTemplateMenuItem";
			this.selectTemplateMenuItem.Size = new System.Drawing.Size(163, 22);
			this.selectTemplateMenuItem.Text = "Select Template...";
			this.selectTemplateMenuItem.Click += new System.EventHandler(this.OnSelectTemplate);
			// 
			// saveNewIncidentMenuItem
			// 
			this.saveNewIncidentMenuItem.Name = "saveNewIncidentMenuItem";
			this.saveNewIncidentMenuItem.Size = new System.Drawing.Size(188, 22);
			this.saveNewIncidentMenuItem.Text = "Save New Incident";
			this.saveNewIncidentMenuItem.Click += new System.EventHandler(this.OnSaveNewIncident);
			// 
			// saveNewAssignmentMenuItem
			// 
			this.saveNewAssignmentMenuItem.Name = "saveNewAssignmentMenuItem";
			this.saveNewAssignmentMenuItem.Size = new System.Drawing.Size(188, 22);
			this.saveNewAssignmentMenuItem.Text = "Save New Assignment";
			this.saveNewAssignmentMenuItem.Click += new System.EventHandler(this.OnSaveNewAssignment);
			// 
			// saveOpenIncidentMenuItem
			// 
			this.saveOpenIncidentMenuItem.Name = "saveOpenIncidentMenuItem";
			this.saveOpenIncidentMenuItem.Size = new System.Drawing.Size(188, 22);
			this.saveOpenIncidentMenuItem.Text = "Save Open Incident";
			this.saveOpenIncidentMenuItem.Click += new System.EventHandler(this.OnSaveOpenIncident);
			// 
			// saveOpenAssignmentMenuItem
			// 
			this.saveOpenAssignmentMenuItem.Name = "saveOpenAssignmentMenuItem";
			this.saveOpenAssignmentMenuItem.Size = new System.Drawing.Size(188, 22);
			this.saveOpenAssignmentMenuItem.Text = "Save Open Assignment";
			this.saveOpenAssignmentMenuItem.Click += new System.EventHandler(this.OnSaveOpenAssignment);
			// 
			// workOrderDetailWindowStatusLabel
			// 
			this.workOrderDetailWindowStatusLabel.Name = "workOrderDetailWindowStatusLabel";
			this.workOrderDetailWindowStatusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.toolStripSeparator1,
            this.saveMenuItem,
            this.saveAndCloseMenuItem,
            this.toolStripSeparator2,
            this.copyMenuItem,
            this.deleteMenuItem,
            this.toolStripSeparator3,
            this.printMenuItem,
            this.toolStripSeparator4,
            this.closeMenuItem});
			this.fileMenuItem.Name = "fileMenuItem";
			this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileMenuItem.Text = "File";
			// 
			// newMenuItem
			// 
			this.newMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newIncidentMenuItem});
			this.newMenuItem.Name = "newMenuItem";
			this.newMenuItem.Size = new System.Drawing.Size(214, 22);
			this.newMenuItem.Text = "New";
			// 
			// newIncidentMenuItem
			// 
			this.newIncidentMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.NewIncident;
			this.newIncidentMenuItem.Name = "newIncidentMenuItem";
			this.newIncidentMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newIncidentMenuItem.Size = new System.Drawing.Size(151, 22);
			this.newIncidentMenuItem.Text = "Incident";
			this.newIncidentMenuItem.Click += new System.EventHandler(this.newIncidentMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Save_16x16;
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveMenuItem.Size = new System.Drawing.Size(214, 22);
			this.saveMenuItem.Text = "Save";
			this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
			// 
			// saveAndCloseMenuItem
			// 
			this.saveAndCloseMenuItem.Name = "saveAndCloseMenuItem";
			this.saveAndCloseMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S)));
			this.saveAndCloseMenuItem.Size = new System.Drawing.Size(214, 22);
			this.saveAndCloseMenuItem.Text = "Save and Close";
			this.saveAndCloseMenuItem.Click += new System.EventHandler(this.saveAndCloseMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
			// 
			// copyMenuItem
			// 
			this.copyMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.workorder_copy;
			this.copyMenuItem.Name = "copyMenuItem";
			this.copyMenuItem.Size = new System.Drawing.Size(214, 22);
			this.copyMenuItem.Text = "Copy";
			this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.delete;
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.deleteMenuItem.Size = new System.Drawing.Size(214, 22);
			this.deleteMenuItem.Text = "Delete";
			this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(211, 6);
			// 
			// printMenuItem
			// 
			this.printMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Printer;
			this.printMenuItem.Name = "printMenuItem";
			this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.printMenuItem.Size = new System.Drawing.Size(214, 22);
			this.printMenuItem.Text = "Print";
			this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(211, 6);
			// 
			// closeMenuItem
			// 
			this.closeMenuItem.Name = "closeMenuItem";
			this.closeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.closeMenuItem.Size = new System.Drawing.Size(214, 22);
			this.closeMenuItem.Text = "Close";
			this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
			// 
			// viewMenuItem
			// 
			this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabsMenuItem,
            this.toolbarsMenuItem});
			this.viewMenuItem.Name = "viewMenuItem";
			this.viewMenuItem.Size = new System.Drawing.Size(42, 20);
			this.viewMenuItem.Text = "View";
			// 
			// tabsMenuItem
			// 
			this.tabsMenuItem.DropDown = this.tabsContextMenuStrip;
			this.tabsMenuItem.Name = "tabsMenuItem";
			this.tabsMenuItem.Size = new System.Drawing.Size(118, 22);
			this.tabsMenuItem.Text = "Tabs";
			// 
			// toolbarsMenuItem
			// 
			this.toolbarsMenuItem.Name = "toolbarsMenuItem";
			this.toolbarsMenuItem.Size = new System.Drawing.Size(118, 22);
			this.toolbarsMenuItem.Text = "Toolbars";
			// 
			// actionsMenuItem
			// 
			this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailRequestorMenuItem,
            this.notifyTechnicianMenuItem,
            this.toolStripSeparator5,
            this.addAssignmentMenuItem,
            this.addAttachmentMenuItem,
            this.takeControlMenuItem,
            this.toolStripSeparator6,
            this.templateToolStripMenuItem,
            this.tabConfigMenuItem,
            this.toolStripSeparator7,
            this.searchMenuItem,
            this.toolStripSeparator8,
            this.closeReOpenToolStripMenuItem});
			this.actionsMenuItem.Name = "actionsMenuItem";
			this.actionsMenuItem.Size = new System.Drawing.Size(54, 20);
			this.actionsMenuItem.Text = "Actions";
			// 
			// emailRequestorMenuItem
			// 
			this.emailRequestorMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.emailuser_16x16;
			this.emailRequestorMenuItem.Name = "emailRequestorMenuItem";
			this.emailRequestorMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.M)));
			this.emailRequestorMenuItem.Size = new System.Drawing.Size(221, 22);
			this.emailRequestorMenuItem.Text = "E-mail Requestor";
			this.emailRequestorMenuItem.Click += new System.EventHandler(this.OnEmailRequestor);
			// 
			// notifyTechnicianMenuItem
			// 
			this.notifyTechnicianMenuItem.DropDown = this.notifyTechnicianContextMenuStrip;
			this.notifyTechnicianMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.emailtechnician_16_16x16;
			this.notifyTechnicianMenuItem.Name = "notifyTechnicianMenuItem";
			this.notifyTechnicianMenuItem.Size = new System.Drawing.Size(221, 22);
			this.notifyTechnicianMenuItem.Text = "Notify Technician";
			// 
			// notifyTechnicianContextMenuStrip
			// 
			this.notifyTechnicianContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailTechnicianMenuItem,
            this.smsTechnicianMenuItem});
			metadataLinkableContainer1.ComponentName = null;
			metadataLinkableContainer1.Id = 6709;
			metadataLinkableContainer1.ThisComponent = this.emailTechnicianMenuItem;
			metadataLinkableContainer2.ComponentName = null;
			metadataLinkableContainer2.Id = 6710;
			metadataLinkableContainer2.ThisComponent = this.smsTechnicianMenuItem;
			this.notifyTechnicianContextMenuStrip.MetadataIds.Add(metadataLinkableContainer1);
			this.notifyTechnicianContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
			this.notifyTechnicianContextMenuStrip.Name = "notifyTechnicianContextMenuStrip";
			this.notifyTechnicianContextMenuStrip.OwnerItem = this.notifyTechnicianMenuItem;
			this.notifyTechnicianContextMenuStrip.Size = new System.Drawing.Size(177, 48);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(218, 6);
			// 
			// addAssignmentMenuItem
			// 
			this.addAssignmentMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.AddAssignment;
			this.addAssignmentMenuItem.Name = "addAssignmentMenuItem";
			this.addAssignmentMenuItem.Size = new System.Drawing.Size(221, 22);
			this.addAssignmentMenuItem.Text = "Add Assignment";
			this.addAssignmentMenuItem.Click += new System.EventHandler(this.addAssignmentMenuItem_Click);
			// 
			// addAttachmentMenuItem
			// 
			this.addAttachmentMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.AddAttachment16;
			this.addAttachmentMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.addAttachmentMenuItem.Name = "addAttachmentMenuItem";
			this.addAttachmentMenuItem.Size = new System.Drawing.Size(221, 22);
			this.addAttachmentMenuItem.Text = "Add Attachment";
			this.addAttachmentMenuItem.Click += new System.EventHandler(this.addAttachmentMenuItem_Click);
			// 
			// takeControlMenuItem
			// 
			this.takeControlMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.TakeControl;
			this.takeControlMenuItem.Name = "takeControlMenuItem";
			this.takeControlMenuItem.Size = new System.Drawing.Size(221, 22);
			this.takeControlMenuItem.Text = "Take Control";
			this.takeControlMenuItem.Click += new System.EventHandler(this.takeControlMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(218, 6);
			// 
			// templateToolStripMenuItem
			// 
			this.templateToolStripMenuItem.DropDown = this.templateContextMenuStrip;
			this.templateToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.template_16_16x16;
			this.templateToolStripMenuItem.Name = "templateToolStripMenuItem";
			this.templateToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.templateToolStripMenuItem.Text = "Template";
			// 
			// templateContextMenuStrip
			// 
			this.templateContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectTemplateMenuItem,
            this.templateMenuToolStripSeparator});
			metadataLinkableContainer3.ComponentName = null;
			metadataLinkableContainer3.Id = -1;
			metadataLinkableContainer3.ThisComponent = this.selectTemplateMenuItem;
			this.templateContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
			this.templateContextMenuStrip.Name = "templateContextMenuStrip";
			this.templateContextMenuStrip.OwnerItem = this.templateToolStripMenuItem;
			this.templateContextMenuStrip.Size = new System.Drawing.Size(164, 32);
			// 
			// templateMenuToolStripSeparator
			// 
			this.templateMenuToolStripSeparator.Name = "templateMenuToolStripSeparator";
			this.templateMenuToolStripSeparator.Size = new System.Drawing.Size(160, 6);
			this.templateMenuToolStripSeparator.Visible = false;
			// 
			// tabConfigMenuItem
			// 
			this.tabConfigMenuItem.DropDown = this.tabLayoutMenuStrip;
			this.tabConfigMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.windowlayout_16_16x16;
			this.tabConfigMenuItem.Name = "tabConfigMenuItem";
			this.tabConfigMenuItem.Size = new System.Drawing.Size(221, 22);
			this.tabConfigMenuItem.Text = "Tab Layout";
			// 
			// tabLayoutMenuStrip
			// 
			this.tabLayoutMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveNewIncidentMenuItem,
            this.saveNewAssignmentMenuItem,
            this.saveOpenIncidentMenuItem,
            this.saveOpenAssignmentMenuItem});
			metadataLinkableContainer4.ComponentName = null;
			metadataLinkableContainer4.Id = -1;
			metadataLinkableContainer4.ThisComponent = this.saveNewIncidentMenuItem;
			metadataLinkableContainer5.ComponentName = null;
			metadataLinkableContainer5.Id = -1;
			metadataLinkableContainer5.ThisComponent = this.saveNewAssignmentMenuItem;
			metadataLinkableContainer6.ComponentName = null;
			metadataLinkableContainer6.Id = -1;
			metadataLinkableContainer6.ThisComponent = this.saveOpenIncidentMenuItem;
			metadataLinkableContainer7.ComponentName = null;
			metadataLinkableContainer7.Id = -1;
			metadataLinkableContainer7.ThisComponent = this.saveOpenAssignmentMenuItem;
			this.tabLayoutMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
			this.tabLayoutMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
			this.tabLayoutMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
			this.tabLayoutMenuStrip.MetadataIds.Add(metadataLinkableContainer7);
			this.tabLayoutMenuStrip.Name = "tabLayoutMenuStrip";
			this.tabLayoutMenuStrip.OwnerItem = this.tabConfigMenuItem;
			this.tabLayoutMenuStrip.Size = new System.Drawing.Size(189, 92);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(218, 6);
			// 
			// searchMenuItem
			// 
			this.searchMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Search;
			this.searchMenuItem.Name = "searchMenuItem";
			this.searchMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.searchMenuItem.Size = new System.Drawing.Size(221, 22);
			this.searchMenuItem.Text = "Search...";
			this.searchMenuItem.Click += new System.EventHandler(this.searchMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(218, 6);
			// 
			// closeReOpenToolStripMenuItem
			// 
			this.closeReOpenToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Lock;
			this.closeReOpenToolStripMenuItem.Name = "closeReOpenToolStripMenuItem";
			this.closeReOpenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.C)));
			this.closeReOpenToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.closeReOpenToolStripMenuItem.Text = "Close";
			this.closeReOpenToolStripMenuItem.Click += new System.EventHandler(this.OnCloseOrReopen);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brariVanHelpMenuItem,
            this.toolStripSeparator9,
            this.aboutMenuItem});
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Size = new System.Drawing.Size(41, 20);
			this.helpMenuItem.Text = "Help";
			// 
			// brariVanHelpMenuItem
			// 
			this.brariVanHelpMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Help;
			this.brariVanHelpMenuItem.Name = "brariVanHelpMenuItem";
			this.brariVanHelpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.brariVanHelpMenuItem.Size = new System.Drawing.Size(201, 22);
			this.brariVanHelpMenuItem.Text = "DORVIMEX BrariVan! Help";
			this.brariVanHelpMenuItem.Click += new System.EventHandler(this.brariVanHelpMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(198, 6);
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.BrariVan_16x16;
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Size = new System.Drawing.Size(201, 22);
			this.aboutMenuItem.Text = "About DORVIMEX BrariVan!";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// workOrderDetailWindowStatusStrip
			// 
			this.workOrderDetailWindowStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workOrderDetailWindowStatusLabel});
			this.workOrderDetailWindowStatusStrip.Location = new System.Drawing.Point(0, 675);
			metadataLeaf1.ComponentName = null;
			metadataLeaf1.Id = -1;
			metadataLeaf1.ThisComponent = this.workOrderDetailWindowStatusLabel;
			this.workOrderDetailWindowStatusStrip.MetadataIds.Add(metadataLeaf1);
			this.workOrderDetailWindowStatusStrip.Name = "workOrderDetailWindowStatusStrip";
			this.workOrderDetailWindowStatusStrip.Size = new System.Drawing.Size(921, 22);
			this.workOrderDetailWindowStatusStrip.TabIndex = 6;
			this.workOrderDetailWindowStatusStrip.Text = "brariVanStatusStrip1";
			// 
			// workOrderHeaderPanel
			// 
			this.workOrderHeaderPanel.AutoSize = true;
			this.workOrderHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.workOrderHeaderPanel.Location = new System.Drawing.Point(0, 0);
			metadataLeaf2.ComponentName = "assetSearchControl";
			metadataLeaf2.Id = 1202;
			metadataLeaf3.ComponentName = "summaryTextBox";
			metadataLeaf3.Id = 1204;
			metadataLeaf4.ComponentName = "callbackNumberComboBox";
			metadataLeaf4.Id = 1201;
			metadataLeaf5.ComponentName = "idTextBox";
			metadataLeaf5.Id = 1203;
			metadataLeaf6.ComponentName = "templateNameTextBox";
			metadataLeaf6.Id = 1970;
			metadataLeaf7.ComponentName = "requestorSearchControl";
			metadataLeaf7.Id = 1200;
			metadataLeaf8.ComponentName = "priorityLookUpEdit";
			metadataLeaf8.Id = 1205;
			metadataLeaf9.ComponentName = "statusLookUpEdit";
			metadataLeaf9.Id = 1206;
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf2);
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf3);
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf4);
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf5);
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf6);
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf7);
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf8);
			this.workOrderHeaderPanel.MetadataIds.Add(metadataLeaf9);
			this.workOrderHeaderPanel.Name = "workOrderHeaderPanel";
			this.workOrderHeaderPanel.Padding = new System.Windows.Forms.Padding(3);
			this.workOrderHeaderPanel.Size = new System.Drawing.Size(921, 124);
			this.workOrderHeaderPanel.TabIndex = 0;
			this.workOrderHeaderPanel.ConsolidateMetadataIds();
			// 
			// workOrderDetailMainMenu
			// 
			this.workOrderDetailMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.actionsMenuItem,
            this.helpMenuItem});
			this.workOrderDetailMainMenu.Location = new System.Drawing.Point(0, 0);
			metadataLinkableContainer8.ComponentName = null;
			metadataLinkableContainer8.Id = -1;
			metadataLinkableContainer8.ThisComponent = this.fileMenuItem;
			metadataLinkableContainer9.ComponentName = null;
			metadataLinkableContainer9.Id = -1;
			metadataLinkableContainer9.ThisComponent = this.viewMenuItem;
			metadataLinkableContainer10.ComponentName = null;
			metadataLinkableContainer10.Id = -1;
			metadataLinkableContainer10.ThisComponent = this.actionsMenuItem;
			metadataLinkableContainer11.ComponentName = null;
			metadataLinkableContainer11.Id = -1;
			metadataLinkableContainer11.ThisComponent = this.helpMenuItem;
			this.workOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer8);
			this.workOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer9);
			this.workOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer10);
			this.workOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer11);
			this.workOrderDetailMainMenu.Name = "workOrderDetailMainMenu";
			this.workOrderDetailMainMenu.Size = new System.Drawing.Size(921, 24);
			this.workOrderDetailMainMenu.TabIndex = 1;
			this.workOrderDetailMainMenu.Text = "brariVanMenuStrip1";
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.AutoScroll = true;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControlPair);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.workOrderDetailWindowStatusStrip);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.workOrderHeaderPanel);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(921, 697);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size(921, 722);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// tabControlPair
			// 
			this.tabControlPair.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPair.Location = new System.Drawing.Point(0, 124);
			this.tabControlPair.MainControlWidthPercentage = 50;
			this.tabControlPair.Margin = new System.Windows.Forms.Padding(0);
			this.tabControlPair.Name = "tabControlPair";
			this.tabControlPair.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
			this.tabControlPair.Size = new System.Drawing.Size(921, 551);
			this.tabControlPair.TabIndex = 1;
			this.tabControlPair.UserSettingsKey = "";
			// 
			// tabsContextMenuStrip
			// 
			this.tabsContextMenuStrip.Name = "tabsContextMenuStrip";
			this.tabsContextMenuStrip.Size = new System.Drawing.Size(153, 26);
			// 
			// WorkOrderDetailWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.ClientSize = new System.Drawing.Size(921, 746);
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.workOrderDetailMainMenu);
			this.MainMenuStrip = this.workOrderDetailMainMenu;
			metadataContainer1.ComponentName = "workOrderDetailWindowStatusStrip";
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.ThisComponent = this.workOrderDetailWindowStatusStrip;
			metadataContainer2.ComponentName = "WorkOrderHeaderPanel";
			metadataContainer2.MetadataIds.Add(metadataLeaf2);
			metadataContainer2.MetadataIds.Add(metadataLeaf3);
			metadataContainer2.MetadataIds.Add(metadataLeaf4);
			metadataContainer2.MetadataIds.Add(metadataLeaf5);
			metadataContainer2.MetadataIds.Add(metadataLeaf6);
			metadataContainer2.MetadataIds.Add(metadataLeaf7);
			metadataContainer2.MetadataIds.Add(metadataLeaf8);
			metadataContainer2.MetadataIds.Add(metadataLeaf9);
			metadataContainer2.ThisComponent = this.workOrderHeaderPanel;
			metadataContainer3.ComponentName = "workOrderDetailMainMenu";
			metadataContainer3.MetadataIds.Add(metadataLinkableContainer8);
			metadataContainer3.MetadataIds.Add(metadataLinkableContainer9);
			metadataContainer3.MetadataIds.Add(metadataLinkableContainer10);
			metadataContainer3.MetadataIds.Add(metadataLinkableContainer11);
			metadataContainer3.ThisComponent = this.workOrderDetailMainMenu;
			this.MetadataIds.Add(metadataContainer1);
			this.MetadataIds.Add(metadataContainer2);
			this.MetadataIds.Add(metadataContainer3);
			this.MinimumSize = new System.Drawing.Size(600, 450);
			this.Name = "WorkOrderDetailWindow";
			this.Text = "WorkOrderDetailWindow";
			this.WindowCaption = "WorkOrderDetailWindow";
			this.notifyTechnicianContextMenuStrip.ResumeLayout(false);
			this.templateContextMenuStrip.ResumeLayout(false);
			this.tabLayoutMenuStrip.ResumeLayout(false);
			this.workOrderDetailWindowStatusStrip.ResumeLayout(false);
			this.workOrderDetailWindowStatusStrip.PerformLayout();
			this.workOrderDetailMainMenu.ResumeLayout(false);
			this.workOrderDetailMainMenu.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private BrariVan.Application.Framework.WinForms.BrariVanMenuStrip workOrderDetailMainMenu;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem fileMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem newMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem newIncidentMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveAndCloseMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem printMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem closeMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem viewMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem toolbarsMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem actionsMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem emailRequestorMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem searchMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem helpMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem brariVanHelpMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem aboutMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem notifyTechnicianMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem templateToolStripMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem tabConfigMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		internal BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip templateContextMenuStrip;
		internal BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem selectTemplateMenuItem;
		private System.Windows.Forms.ToolStripSeparator templateMenuToolStripSeparator;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private WorkOrderHeaderPanel workOrderHeaderPanel;
		private BrariVan.Application.Framework.WinForms.BrariVanStatusStrip workOrderDetailWindowStatusStrip;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripStatusLabel workOrderDetailWindowStatusLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanTabControlPair tabControlPair;
		internal BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip tabLayoutMenuStrip;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveNewIncidentMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveNewAssignmentMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveOpenIncidentMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveOpenAssignmentMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem tabsMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem copyMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem addAssignmentMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem addAttachmentMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem takeControlMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem closeReOpenToolStripMenuItem;
		internal BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip notifyTechnicianContextMenuStrip;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem emailTechnicianMenuItem;
		private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem smsTechnicianMenuItem;
		private System.Windows.Forms.ContextMenuStrip tabsContextMenuStrip;
	}
}
