/*
 * Builds the standard toolbar of a work order detail window and routes its buttons to that window.
 * The constructor first runs InitializeComponent, which creates every item, pairs items with
 * metadata ids and loads saved settings. It then removes the attachment button when Attachments is
 * unlicensed, borrows three drop-down menus from the window and attaches the window's handlers to
 * each Click. ApplyMetadata later gives the two save menu items their ids, once per panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region WorkOrderDetailWindowStandardToolStripPanel Class

    /// <summary>
    /// The standard toolstrip panel for the <see cref="WorkOrderDetailWindow"/>
    /// </summary>
    internal class WorkOrderDetailWindowStandardToolStripPanel : BrariVanToolStripPanel
    {
        #region Instance Data
        /// <summary>
        /// The owning window, which supplies the drop-down menus and every Click handler; a null
        /// window makes the constructor throw at the first menu assignment.
        /// </summary>
        private WorkOrderDetailWindow _detailWindow;
        #endregion

        #region Designer Fields
        private System.ComponentModel.IContainer components = null;
        private BrariVanToolStrip standardToolStrip;
        internal BrariVanToolStripSplitButton saveToolStripSplitButton;
        internal BrariVanToolStripMenuItem saveToolStripMenuItem;
        internal BrariVanToolStripMenuItem saveAndCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        internal BrariVanToolStripButton printToolStripButton;
        internal BrariVanToolStripButton copyToolStripButton;
        internal BrariVanToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        internal BrariVanToolStripButton emailRequestorToolStripButton;
        internal BrariVanToolStripDropDownButton notifyTechnicianToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal BrariVanToolStripButton addAssignmentToolStripButton;
        /// <summary>
        /// The constructor also takes this button off the strip when the Attachments item is
        /// unlicensed.
        /// </summary>
        [LicensableToolbarItem(LicenseItemNameKey.Attachments)]
        internal BrariVanToolStripButton addAttachmentToolStripButton;
        internal BrariVanToolStripButton takeControlToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        internal BrariVanToolStripSplitButton templateToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private BrariVanToolStripDropDownButton tabConfigToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        internal BrariVanToolStripButton closeReopenWorkOrderToolStripItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private BrariVanToolStripButton helpToolStripButton;
        #endregion

        #region Constructors
        public WorkOrderDetailWindowStandardToolStripPanel(WorkOrderDetailWindow detailWindow)
        {
            this._detailWindow = detailWindow;
            // Must come first: the steps below dereference fields that only InitializeComponent
            // creates.
            this.InitializeComponent();

            #region Show/Hide Toolbar Buttons
            // Removing the item from the strip hides it, but the field still refers to the button.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
                this.standardToolStrip.Items.Remove(this.addAttachmentToolStripButton);
            #endregion

            #region Assign Drop Down Menus
            // These menus belong to the detail window, so their items and handlers are shared with
            // it rather than owned here.
            this.notifyTechnicianToolStripButton.DropDown = this._detailWindow.notifyTechnicianContextMenuStrip;
            this.templateToolStripSplitButton.DropDown = this._detailWindow.templateContextMenuStrip;
            // With this default, a click on the template button's face acts as the window's
            // select-template item.
            this.templateToolStripSplitButton.DefaultItem = this._detailWindow.selectTemplateMenuItem;
            this.tabConfigToolStripButton.DropDown = this._detailWindow.tabLayoutMenuStrip;
            #endregion

            #region Assign Event Handlers
            // The split buttons' faces raise their default item's Click, so they need no
            // ButtonClick handler of their own: the Save face saves, or saves and closes once
            // Save and Close is the default item.
            this.saveToolStripMenuItem.Click += new EventHandler(this._detailWindow.OnSave);
            this.saveAndCloseToolStripMenuItem.Click += new EventHandler(this._detailWindow.OnSaveAndClose);
            this.printToolStripButton.Click += new EventHandler(this._detailWindow.OnPrint);
            this.copyToolStripButton.Click += new EventHandler(this._detailWindow.OnCopyWorkOrder);
            this.deleteToolStripButton.Click += new EventHandler(this._detailWindow.OnDelete);
            this.emailRequestorToolStripButton.Click += new EventHandler(this._detailWindow.OnEmailRequestor);
            this.addAssignmentToolStripButton.Click +=new EventHandler(this._detailWindow.OnAddAssignment);
            this.addAttachmentToolStripButton.Click += new EventHandler(this._detailWindow.OnAddAttachment);
            this.takeControlToolStripButton.Click +=new EventHandler(this._detailWindow.OnTakeControl);
            this.closeReopenWorkOrderToolStripItem.Click += new EventHandler(this._detailWindow.OnCloseOrReopen);
            this.helpToolStripButton.Click += new EventHandler(this._detailWindow.OnHelp);
            #endregion
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gives the base panel and its hosts the one strip this panel holds.
        /// </summary>
        public override BrariVanToolStrip ToolStrip
        {
            get { return this.standardToolStrip; }
        }
        #endregion

        /// <summary>
        /// The two save menu items sit in the split button's drop-down and have no metadata leaf of
        /// their own, so they get their ids here from the detail window.
        /// </summary>
        protected override void ApplyMetadata()
        {
            // The flag turns any later call into a no-op.
            if (!this.IsMetadataApplied)
            {
                _detailWindow.ApplyMetadata(this.saveToolStripMenuItem, 549);
                _detailWindow.ApplyMetadata(this.saveAndCloseToolStripMenuItem, 550);
                this.IsMetadataApplied = true;
            }
        }

        #region Component Designer generated code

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
            // Runs whether or not managed resources were disposed above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout, then sets each item's look and adds the items to the strip in display
        /// order. Each item gets a metadata leaf, and each leaf goes into both the strip's list and
        /// a container registered on the panel. The save and close/reopen leaves carry -1, not an
        /// id. Next, the ids are consolidated and saved settings are loaded for the two split
        /// buttons and the strip, all before EndInit and the final layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            MetadataLeaf saveButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf printButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf copyButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf deleteButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf emailRequestorButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf notifyTechnicianButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf addAssignmentButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf addAttachmentButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf takeControlButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf templateButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf tabConfigButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf closeReopenButtonMetadataLeaf = new MetadataLeaf();
            MetadataLeaf helpButtonMetadataLeaf = new MetadataLeaf();
            MetadataContainer standardToolStripMetadataContainer = new MetadataContainer();
            this.saveToolStripSplitButton = new BrariVanToolStripSplitButton();
            this.saveToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.saveAndCloseToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printToolStripButton = new BrariVanToolStripButton();
            this.copyToolStripButton = new BrariVanToolStripButton();
            this.deleteToolStripButton = new BrariVanToolStripButton();
            this.emailRequestorToolStripButton = new BrariVanToolStripButton();
            this.notifyTechnicianToolStripButton = new BrariVanToolStripDropDownButton();
            this.addAssignmentToolStripButton = new BrariVanToolStripButton();
            this.addAttachmentToolStripButton = new BrariVanToolStripButton();
            this.takeControlToolStripButton = new BrariVanToolStripButton();
            this.templateToolStripSplitButton = new BrariVanToolStripSplitButton();
            this.tabConfigToolStripButton = new BrariVanToolStripDropDownButton();
            this.closeReopenWorkOrderToolStripItem = new BrariVanToolStripButton();
            this.helpToolStripButton = new BrariVanToolStripButton();
            this.standardToolStrip = new BrariVanToolStrip();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.standardToolStrip)).BeginInit();
            this.standardToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveToolStripSplitButton
            // 
            this.saveToolStripSplitButton.DefaultItem = this.saveToolStripMenuItem;
            this.saveToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAndCloseToolStripMenuItem});
            this.saveToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripSplitButton.Name = "saveToolStripSplitButton";
            this.saveToolStripSplitButton.SettingsKey = "BrariVanToolStripSplitButtonSettingsSaveAndCloseButton";
            this.saveToolStripSplitButton.Size = new System.Drawing.Size(48, 22);
            this.saveToolStripSplitButton.Text = "Save";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = Properties.Resources.Save_16x16;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // saveAndCloseToolStripMenuItem
            // 
            this.saveAndCloseToolStripMenuItem.Image = Properties.Resources.Save_And_Close;
            this.saveAndCloseToolStripMenuItem.Name = "saveAndCloseToolStripMenuItem";
            this.saveAndCloseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAndCloseToolStripMenuItem.Text = "Save and Close";
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = Properties.Resources.Printer;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Print";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = Properties.Resources.workorder_copy;
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copyToolStripButton.Text = "Copy";
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = Properties.Resources.delete;
            this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deleteToolStripButton.Text = "Delete";
            // 
            // emailRequestorToolStripButton
            // 
            this.emailRequestorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.emailRequestorToolStripButton.Image = Properties.Resources.emailuser_16x16;
            this.emailRequestorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.emailRequestorToolStripButton.Name = "emailRequestorToolStripButton";
            this.emailRequestorToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.emailRequestorToolStripButton.Text = "Email Requestor";
            // 
            // notifyTechnicianToolStripButton
            // 
            this.notifyTechnicianToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.notifyTechnicianToolStripButton.Image = Properties.Resources.emailtechnician_16_16x16;
            this.notifyTechnicianToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.notifyTechnicianToolStripButton.Name = "notifyTechnicianToolStripButton";
            this.notifyTechnicianToolStripButton.Size = new System.Drawing.Size(29, 22);
            this.notifyTechnicianToolStripButton.Text = "Email Technician";
            // 
            // addAssignmentToolStripButton
            // 
            this.addAssignmentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addAssignmentToolStripButton.Image = Properties.Resources.AddAssignment;
            this.addAssignmentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addAssignmentToolStripButton.Name = "addAssignmentToolStripButton";
            this.addAssignmentToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.addAssignmentToolStripButton.Text = "Add Assignment";
            // 
            // addAttachmentToolStripButton
            // 
            this.addAttachmentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addAttachmentToolStripButton.Image = Properties.Resources.AddAttachment16;
            this.addAttachmentToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.addAttachmentToolStripButton.Name = "addAttachmentToolStripButton";
            this.addAttachmentToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.addAttachmentToolStripButton.Text = "Add Attachment";
            // 
            // takeControlToolStripButton
            // 
            this.takeControlToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.takeControlToolStripButton.Image = Properties.Resources.TakeControl;
            this.takeControlToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.takeControlToolStripButton.Name = "takeControlToolStripButton";
            this.takeControlToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.takeControlToolStripButton.Text = "Take Control";
            // 
            // templateToolStripSplitButton
            // 
            this.templateToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.templateToolStripSplitButton.Image = Properties.Resources.template_16_16x16;
            this.templateToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.templateToolStripSplitButton.Name = "templateToolStripSplitButton";
            this.templateToolStripSplitButton.SettingsKey = "WorkOrderDetailWindowStandardToolStripPanel.templateToolStripSplitButton";
            this.templateToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.templateToolStripSplitButton.Text = "Select Template...";
            // 
            // tabConfigToolStripButton
            // 
            this.tabConfigToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tabConfigToolStripButton.Image = Properties.Resources.windowlayout_16_16x16;
            this.tabConfigToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tabConfigToolStripButton.Name = "tabConfigToolStripButton";
            this.tabConfigToolStripButton.Size = new System.Drawing.Size(29, 22);
            this.tabConfigToolStripButton.Text = "Tab Layout";
            // 
            // closeReopenWorkOrderToolStripItem
            // 
            this.closeReopenWorkOrderToolStripItem.Image = Properties.Resources.CloseReopenWorkOrder;
            this.closeReopenWorkOrderToolStripItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeReopenWorkOrderToolStripItem.Name = "closeReopenWorkOrderToolStripItem";
            this.closeReopenWorkOrderToolStripItem.Size = new System.Drawing.Size(111, 22);
            this.closeReopenWorkOrderToolStripItem.Text = "Close Work Order";
            this.closeReopenWorkOrderToolStripItem.Version = 1;
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = Properties.Resources.Help;
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            // 
            // standardToolStrip
            // 
            this.standardToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.standardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripSplitButton,
            this.toolStripSeparator16,
            this.printToolStripButton,
            this.copyToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator9,
            this.emailRequestorToolStripButton,
            this.notifyTechnicianToolStripButton,
            this.toolStripSeparator10,
            this.addAssignmentToolStripButton,
            this.addAttachmentToolStripButton,
            this.takeControlToolStripButton,
            this.toolStripSeparator12,
            this.templateToolStripSplitButton,
            this.toolStripSeparator5,
            this.tabConfigToolStripButton,
            this.toolStripSeparator8,
            this.closeReopenWorkOrderToolStripItem,
            this.toolStripSeparator13,
            this.helpToolStripButton});
            this.standardToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.standardToolStrip.Location = new System.Drawing.Point(0, 0);
            saveButtonMetadataLeaf.ComponentName = null;
            saveButtonMetadataLeaf.Id = -1;
            saveButtonMetadataLeaf.ThisComponent = this.saveToolStripSplitButton;
            printButtonMetadataLeaf.ComponentName = null;
            printButtonMetadataLeaf.Id = 569;
            printButtonMetadataLeaf.ThisComponent = this.printToolStripButton;
            copyButtonMetadataLeaf.ComponentName = null;
            copyButtonMetadataLeaf.Id = 570;
            copyButtonMetadataLeaf.ThisComponent = this.copyToolStripButton;
            deleteButtonMetadataLeaf.ComponentName = null;
            deleteButtonMetadataLeaf.Id = 571;
            deleteButtonMetadataLeaf.ThisComponent = this.deleteToolStripButton;
            emailRequestorButtonMetadataLeaf.ComponentName = null;
            emailRequestorButtonMetadataLeaf.Id = 1891;
            emailRequestorButtonMetadataLeaf.ThisComponent = this.emailRequestorToolStripButton;
            notifyTechnicianButtonMetadataLeaf.ComponentName = null;
            notifyTechnicianButtonMetadataLeaf.Id = 1892;
            notifyTechnicianButtonMetadataLeaf.ThisComponent = this.notifyTechnicianToolStripButton;
            addAssignmentButtonMetadataLeaf.ComponentName = null;
            addAssignmentButtonMetadataLeaf.Id = 4938;
            addAssignmentButtonMetadataLeaf.ThisComponent = this.addAssignmentToolStripButton;
            addAttachmentButtonMetadataLeaf.ComponentName = null;
            addAttachmentButtonMetadataLeaf.Id = 4940;
            addAttachmentButtonMetadataLeaf.ThisComponent = this.addAttachmentToolStripButton;
            takeControlButtonMetadataLeaf.ComponentName = null;
            takeControlButtonMetadataLeaf.Id = 4942;
            takeControlButtonMetadataLeaf.ThisComponent = this.takeControlToolStripButton;
            templateButtonMetadataLeaf.ComponentName = null;
            templateButtonMetadataLeaf.Id = 1900;
            templateButtonMetadataLeaf.ThisComponent = this.templateToolStripSplitButton;
            tabConfigButtonMetadataLeaf.ComponentName = null;
            tabConfigButtonMetadataLeaf.Id = 2083;
            tabConfigButtonMetadataLeaf.ThisComponent = this.tabConfigToolStripButton;
            closeReopenButtonMetadataLeaf.ComponentName = null;
            closeReopenButtonMetadataLeaf.Id = -1;
            closeReopenButtonMetadataLeaf.ThisComponent = this.closeReopenWorkOrderToolStripItem;
            helpButtonMetadataLeaf.ComponentName = null;
            helpButtonMetadataLeaf.Id = 584;
            helpButtonMetadataLeaf.ThisComponent = this.helpToolStripButton;
            this.standardToolStrip.MetadataIds.Add(saveButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(printButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(copyButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(deleteButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(emailRequestorButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(notifyTechnicianButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(addAssignmentButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(addAttachmentButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(takeControlButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(templateButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(tabConfigButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(closeReopenButtonMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(helpButtonMetadataLeaf);
            this.standardToolStrip.Name = "standardToolStrip";
            this.standardToolStrip.SettingsKey = "WorkOrderDetailWindow.toolStripContainer1.standardToolStrip";
            this.standardToolStrip.Size = new System.Drawing.Size(516, 25);
            this.standardToolStrip.TabIndex = 5;
            this.standardToolStrip.ToolStripMetadataId = 535;
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // WorkOrderDetailWindowStandardToolStripPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standardToolStrip);
            standardToolStripMetadataContainer.ComponentName = "standardToolStrip";
            standardToolStripMetadataContainer.MetadataIds.Add(saveButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(printButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(copyButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(deleteButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(emailRequestorButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(notifyTechnicianButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(addAssignmentButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(addAttachmentButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(takeControlButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(templateButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(tabConfigButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(closeReopenButtonMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(helpButtonMetadataLeaf);
            standardToolStripMetadataContainer.ThisComponent = this.standardToolStrip;
            this.MetadataIds.Add(standardToolStripMetadataContainer);
            this.Name = "WorkOrderDetailWindowStandardToolStripPanel";
            this.Size = new System.Drawing.Size(546, 41);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.saveToolStripSplitButton)).LoadComponentSettings();
            ((System.Configuration.IPersistComponentSettings)(this.templateToolStripSplitButton)).LoadComponentSettings();
            ((System.Configuration.IPersistComponentSettings)(this.standardToolStrip)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.standardToolStrip)).EndInit();
            this.standardToolStrip.ResumeLayout(false);
            this.standardToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
    #endregion
}
