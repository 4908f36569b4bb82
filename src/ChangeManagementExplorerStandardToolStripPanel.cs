/*
 * Provides the standard toolbar for the change management explorer: new, open,
 * open-related-work-order, print, print-report and help items. The constructor keeps the explorer,
 * builds the controls and attaches their click handlers, then adds items to the explorer's command
 * observer lists by command key. Clicks call ExplorerCommands under matching keys with a null
 * argument. Dispose reverses both registrations while the explorer reference is still set, and
 * only then clears it.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Inventory;
using BrariVan.Business.ChangeManagement;
using System.Collections.Generic;
using BrariVan.Business.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// The panel holds a reference to one explorer for its whole lifetime; that reference must stay
  /// set until Dispose has unregistered everything.
  /// </summary>
  internal class ChangeManagementExplorerStandardToolStripPanel 
    : BrariVanToolStripPanel
  {
    #region Private Members

    private ChangeManagementExplorer _changeManagementExplorer;
    private System.ComponentModel.IContainer components;
    private BrariVanToolStripSplitButton newToolStripSplitButton;
    private BrariVanToolStripButton openWOToolStripButton;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripSeparator toolStripSeparator2;
    private BrariVanToolStripButton helpToolStripButton;
    private BrariVanToolStrip changeManagementToolStrip;
    private BrariVanToolStripMenuItem newRFCToolStripMenuItem;
    private BrariVanToolStripButton printReportToolStripButton;

    private BrariVanToolStripButton printToolStripButton;

    private BrariVanToolStripButton openRFCToolStripButton;


    #endregion

    #region Construction & Destruction

    internal ChangeManagementExplorerStandardToolStripPanel(ChangeManagementExplorer changeManagementExplorer)
    {
      _changeManagementExplorer = changeManagementExplorer;
      InitializeComponent();
      // The panel must be built first, because this adds the item instances created in
      // InitializeComponent.
      SetUpCommands(true);
      // With true this returns at once, because InitializeComponent already attached the handlers;
      // only the false path does work.
      SetUpEventHandlers(true);
    }

    #endregion

    #region Public Properties

    public override BrariVanToolStrip ToolStrip
    {
      get
      {
        return this.changeManagementToolStrip;
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Add and Remove use the same key and item pairs, so a later call with false undoes a call
    /// with true. The print report and help items are never added to any observer list.
    /// </summary>
    private void SetUpCommands(bool doAdd)
    {
      if( doAdd )
      {
        _changeManagementExplorer.ExplorerCommandObservers["NewRequestForChangeCommand"].Add(this.newToolStripSplitButton);
        _changeManagementExplorer.ExplorerCommandObservers["NewRequestForChangeCommand"].Add(this.newRFCToolStripMenuItem);
        _changeManagementExplorer.ExplorerCommandObservers["OpenRequestForChangeCommand"].Add(this.openRFCToolStripButton);
        _changeManagementExplorer.ExplorerCommandObservers["OpenRelatedWorkOrderCommand"].Add(this.openWOToolStripButton);
        _changeManagementExplorer.ExplorerCommandObservers["PrintRequestForChangeCommand"].Add(this.printToolStripButton);      
      }
      else
      {
        _changeManagementExplorer.ExplorerCommandObservers["NewRequestForChangeCommand"].Remove(this.newToolStripSplitButton);
        _changeManagementExplorer.ExplorerCommandObservers["NewRequestForChangeCommand"].Remove(this.newRFCToolStripMenuItem);
        _changeManagementExplorer.ExplorerCommandObservers["OpenRequestForChangeCommand"].Remove(this.openRFCToolStripButton);
        _changeManagementExplorer.ExplorerCommandObservers["OpenRelatedWorkOrderCommand"].Remove(this.openWOToolStripButton);
        _changeManagementExplorer.ExplorerCommandObservers["PrintRequestForChangeCommand"].Remove(this.printToolStripButton);      
      }
    }

    /// <summary>
    /// Handlers are detached only here, and each is removed with the same method it was attached
    /// with in InitializeComponent.
    /// </summary>
    private void SetUpEventHandlers(bool doAdd)
    {
      if( doAdd )
        return;
      this.newToolStripSplitButton.ButtonClick -= new EventHandler(newToolStripSplitButton_ButtonClick);
      this.newRFCToolStripMenuItem.Click -= new System.EventHandler(this.newIncidentToolStripMenuItem_Click);
      this.openWOToolStripButton.Click -= new EventHandler(this.openWOToolStripButton_Click);
      this.printToolStripButton.Click -= new EventHandler(this.printToolStripButton_Click);
      this.printReportToolStripButton.Click -= new EventHandler(this.printReportToolStripButton_Click);
      this.helpToolStripButton.Click -= new EventHandler(this.helpToolStripButton_Click);
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// The IsMetadataApplied flag makes repeat calls do nothing. The menu item gets its id here
    /// rather than from a metadata leaf in InitializeComponent.
    /// </summary>
    protected override void ApplyMetadata()
    {
      if (!IsMetadataApplied)
      {
        _changeManagementExplorer.Form.ApplyMetadata(this.newRFCToolStripMenuItem, 5978);      

        IsMetadataApplied = true;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// SetUpCommands dereferences _changeManagementExplorer, so it must run before the field is set
    /// to null.
    /// </summary>
    public void Dispose()
    {
      base.CleanupPanelResources();
      SetUpCommands(false);
      SetUpEventHandlers(false);
      // Cleanup
      _changeManagementExplorer = null;

      base.Dispose();

    }
    /// <summary>
    /// The split button face and its menu item run the same command, so either click creates a
    /// request. When a default item is set, the split button raises that item's Click, which
    /// already runs the command.
    /// </summary>
    private void newToolStripSplitButton_ButtonClick(object sender, EventArgs e)
    {
      if (this.newToolStripSplitButton.DefaultItem == null)
      {
        _changeManagementExplorer.ExplorerCommands["NewRequestForChangeCommand"].Execute(null);
      }
    }

    #endregion

    /// <summary>
    /// The newRFCToolStripMenuItem Click handler, attached in InitializeComponent; it runs the same
    /// command as the split button face.
    /// </summary>
    private void newIncidentToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        _changeManagementExplorer.ExplorerCommands["NewRequestForChangeCommand"].Execute(null);
    }

    private void openWOToolStripButton_Click(object sender, EventArgs e)
    {
        _changeManagementExplorer.ExplorerCommands["OpenRelatedWorkOrderCommand"].Execute(null);
    }

    private void openRFCToolStripButton_Click(object sender, System.EventArgs e)
    {
        _changeManagementExplorer.ExplorerCommands["OpenRequestForChangeCommand"].Execute(null);
    }

    private void printToolStripButton_Click(object sender, EventArgs e)
    {
        _changeManagementExplorer.ExplorerCommands["PrintRequestForChangeCommand"].Execute(null);
    }

    /// <summary>
    /// SelectReport has no observer entry in SetUpCommands, so this item is not registered with any
    /// command's observer list.
    /// </summary>
    private void printReportToolStripButton_Click(object sender, EventArgs e)
    {
        _changeManagementExplorer.ExplorerCommands["SelectReport"].Execute(null);
    }

    private void helpToolStripButton_Click(object sender, EventArgs e)
    {
        // This reads HelpContextId from ActiveExplorer, not from the stored
        // _changeManagementExplorer.
        AdministrationAddIn.Instance.ShowApplicationHelpWindow(ActiveExplorer.HelpContextId);
    }


    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container is released only on an explicit dispose, not from the finalizer
      // path.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Each item gets a metadata leaf tying it to an id. The same leaves go into the tool strip's
    /// MetadataIds and into a container in the panel's MetadataIds before ConsolidateMetadataIds
    /// runs. Saved settings are loaded under each SettingsKey before EndInit and layout resume.
    /// </summary>
    private void InitializeComponent()
    {
        BrariVan.Application.Framework.WinForms.MetadataLeaf newMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
        BrariVan.Application.Framework.WinForms.MetadataLeaf openRFCMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
        BrariVan.Application.Framework.WinForms.MetadataLeaf openWOMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
        BrariVan.Application.Framework.WinForms.MetadataLeaf printMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
        BrariVan.Application.Framework.WinForms.MetadataLeaf printReportMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
        BrariVan.Application.Framework.WinForms.MetadataLeaf helpMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
        BrariVan.Application.Framework.WinForms.MetadataContainer toolStripMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
        this.newToolStripSplitButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripSplitButton();
        this.newRFCToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
        this.openRFCToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
        this.openWOToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
        this.printToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
        this.printReportToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
        this.helpToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
        this.changeManagementToolStrip = new BrariVan.Application.Framework.WinForms.BrariVanToolStrip();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        ((System.ComponentModel.ISupportInitialize)(this.changeManagementToolStrip)).BeginInit();
        this.changeManagementToolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // newToolStripSplitButton
        // 
        this.newToolStripSplitButton.DefaultItem = this.newRFCToolStripMenuItem;
        this.newToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newRFCToolStripMenuItem});
        this.newToolStripSplitButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.NewRFC16x16Image;
        this.newToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newToolStripSplitButton.Name = "newToolStripSplitButton";
        this.newToolStripSplitButton.SettingsKey = "ChangeManagementExplorerStandardToolStripPanel.newToolStripSplitButton";
        this.newToolStripSplitButton.Size = new System.Drawing.Size(134, 22);
        this.newToolStripSplitButton.Text = "Request for Change";
        this.newToolStripSplitButton.ButtonClick += new System.EventHandler(this.newToolStripSplitButton_ButtonClick);
        // 
        // newRFCToolStripMenuItem
        // 
        this.newRFCToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.NewRFC16x16Image;
        this.newRFCToolStripMenuItem.Name = "newRFCToolStripMenuItem";
        this.newRFCToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
        this.newRFCToolStripMenuItem.Text = "Request for Change";
        this.newRFCToolStripMenuItem.Click += new System.EventHandler(this.newIncidentToolStripMenuItem_Click);
        // 
        // openRFCToolStripButton
        // 
        this.openRFCToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openRFCToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Open_16x16;
        this.openRFCToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openRFCToolStripButton.Name = "openRFCToolStripButton";
        this.openRFCToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.openRFCToolStripButton.Text = "Open";
        this.openRFCToolStripButton.Click += new System.EventHandler(this.openRFCToolStripButton_Click);
        // 
        // openWOToolStripButton
        // 
        this.openWOToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openWOToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.GoToWorkOrder;
        this.openWOToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openWOToolStripButton.Name = "openWOToolStripButton";
        this.openWOToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.openWOToolStripButton.Text = "Open WorkOrder";
        this.openWOToolStripButton.Click += new System.EventHandler(this.openWOToolStripButton_Click);
        // 
        // printToolStripButton
        // 
        this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.printToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Printer;
        this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.printToolStripButton.Name = "printToolStripButton";
        this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.printToolStripButton.Text = "Print WorkOrder";
        this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
        // 
        // printReportToolStripButton
        // 
        this.printReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.printReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.printerreport_16;
        this.printReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.printReportToolStripButton.Name = "printReportToolStripButton";
        this.printReportToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.printReportToolStripButton.Text = "Print Report";
        this.printReportToolStripButton.Click += new System.EventHandler(this.printReportToolStripButton_Click);
        // 
        // helpToolStripButton
        // 
        this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.helpToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Help;
        this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.helpToolStripButton.Name = "helpToolStripButton";
        this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.helpToolStripButton.Text = "Help";
        this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
        // 
        // changeManagementToolStrip
        // 
        this.changeManagementToolStrip.Dock = System.Windows.Forms.DockStyle.None;
        this.changeManagementToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripSplitButton,
            this.openRFCToolStripButton,
            this.openWOToolStripButton,
            this.toolStripSeparator1,
            this.printToolStripButton,
            this.printReportToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton});
        this.changeManagementToolStrip.Location = new System.Drawing.Point(0, 0);
        newMetadataLeaf.ComponentName = null;
        newMetadataLeaf.Id = -1;
        newMetadataLeaf.ThisComponent = this.newToolStripSplitButton;
        openRFCMetadataLeaf.ComponentName = null;
        openRFCMetadataLeaf.Id = 568;
        openRFCMetadataLeaf.ThisComponent = this.openRFCToolStripButton;
        openWOMetadataLeaf.ComponentName = null;
        openWOMetadataLeaf.Id = 5987;
        openWOMetadataLeaf.ThisComponent = this.openWOToolStripButton;
        printMetadataLeaf.ComponentName = null;
        printMetadataLeaf.Id = 569;
        printMetadataLeaf.ThisComponent = this.printToolStripButton;
        printReportMetadataLeaf.ComponentName = null;
        printReportMetadataLeaf.Id = 5026;
        printReportMetadataLeaf.ThisComponent = this.printReportToolStripButton;
        helpMetadataLeaf.ComponentName = null;
        helpMetadataLeaf.Id = 584;
        helpMetadataLeaf.ThisComponent = this.helpToolStripButton;
        this.changeManagementToolStrip.MetadataIds.Add(newMetadataLeaf);
        this.changeManagementToolStrip.MetadataIds.Add(openRFCMetadataLeaf);
        this.changeManagementToolStrip.MetadataIds.Add(openWOMetadataLeaf);
        this.changeManagementToolStrip.MetadataIds.Add(printMetadataLeaf);
        this.changeManagementToolStrip.MetadataIds.Add(printReportMetadataLeaf);
        this.changeManagementToolStrip.MetadataIds.Add(helpMetadataLeaf);
        this.changeManagementToolStrip.Name = "changeManagementToolStrip";
        this.changeManagementToolStrip.SettingsKey = "ChangeManagementToolBar.toolStripContainer._changeManagementToolStrip";
        this.changeManagementToolStrip.Size = new System.Drawing.Size(302, 25);
        this.changeManagementToolStrip.TabIndex = 0;
        this.changeManagementToolStrip.Text = "Standard Toolbar";
        this.changeManagementToolStrip.ToolStripMetadataId = 535;
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // ChangeManagementExplorerStandardToolStripPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.changeManagementToolStrip);
        toolStripMetadataContainer.ComponentName = "changeManagementToolStrip";
        toolStripMetadataContainer.MetadataIds.Add(newMetadataLeaf);
        toolStripMetadataContainer.MetadataIds.Add(openRFCMetadataLeaf);
        toolStripMetadataContainer.MetadataIds.Add(openWOMetadataLeaf);
        toolStripMetadataContainer.MetadataIds.Add(printMetadataLeaf);
        toolStripMetadataContainer.MetadataIds.Add(printReportMetadataLeaf);
        toolStripMetadataContainer.MetadataIds.Add(helpMetadataLeaf);
        toolStripMetadataContainer.ThisComponent = this.changeManagementToolStrip;
        this.MetadataIds.Add(toolStripMetadataContainer);
        this.Name = "ChangeManagementExplorerStandardToolStripPanel";
        this.Size = new System.Drawing.Size(312, 46);
        this.ConsolidateMetadataIds();
        ((System.Configuration.IPersistComponentSettings)(this.newToolStripSplitButton)).LoadComponentSettings();
        ((System.Configuration.IPersistComponentSettings)(this.changeManagementToolStrip)).LoadComponentSettings();
        ((System.ComponentModel.ISupportInitialize)(this.changeManagementToolStrip)).EndInit();
        this.changeManagementToolStrip.ResumeLayout(false);
        this.changeManagementToolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

  }
}
