/*
 * Shows a dialog that collects a work order summary and a change management policy, and previews
 * the chosen policy. The constructor builds the controls and runs one preview refresh with nothing
 * selected. BindFormToData fills the lookup with the enabled policies from the administration data
 * cache, wires the create and edit commands, and subscribes to the module's policy change event.
 * Dispose removes that subscription. Each selection change or saved edit refreshes the read-only
 * details memo and the accept button, and callers read the result through Summary and Policy.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  #region Imports

  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Application.Framework.AOM;
  using Application.Framework.WinForms;
  using Application.TechnicianClient.AddIn.Administration;
  using Business.ChangeManagement;
  using Core.BOM.ChangeManagement;
  using Core.BOM.Rules;
  using Utility.Common;
  using Utility.Common.Logging;

  #endregion

  /// <summary>
  /// A dialog that lets the user select a <see cref="ChangeManagementPolicy"/> when creating a new Technician work order.
  /// </summary>
  public class ChangeManagementPolicySelectionDialog : BrariVanDialog
  {
    #region Constructors

    /// <summary>
    /// Creates a new <see cref="ChangeManagementPolicySelectionDialog"/> instance.
    /// </summary>
    public ChangeManagementPolicySelectionDialog()
    {
      this.InitializeComponent();

      // No data is bound yet, so Policy is null here; this disables the accept button until the
      // user picks a policy.
      this.UpdateSelectedPolicyInfo();
    }

    #endregion
    #region Constants

    /// <summary>
    /// The format ID of the policy info.
    /// </summary>
    private const int PolicyInfoFormatId = 6051;

    #endregion
    #region Components

    private IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private DialogButtonBar dialogButtonBar;
    private BrariVanLabel _brariVanLabel1;
    private BrariVanLabeledAytTextBox summaryAYTTextBox;
    private BrariVanLabeledMemo policyDetailsMemo;
    private BrariVanLabeledLookUpEdit policyLookUpEdit;

    #endregion
    #region Properties

    /// <summary>
    /// Gets the work order summary text.
    /// </summary>
    public string Summary
    {
      get { return summaryAYTTextBox.Text; }
    }

    /// <summary>
    /// Gets the selected change management policy.
    /// </summary>
    public ChangeManagementPolicy Policy
    {
      // The cast gives null when nothing is selected or the item is not a ChangeManagementPolicy,
      // and UpdateSelectedPolicyInfo relies on that null to disable accept.
      get { return this.policyLookUpEdit.SelectedItem as ChangeManagementPolicy; }
    }

    /// <summary>
    /// Overrides the default controls to spell check.
    /// </summary>
    protected override Keyoti.RapidSpell.IAYTTextBox[] AsYouTypeControlsToSpellCheck
    {
      get
      {
        // Only the summary box is spell checked as the user types; the details memo is read-only
        // and is left out.
        return new Keyoti.RapidSpell.IAYTTextBox[]
          {
            this.summaryAYTTextBox.TextBox,
          };
      }
    }

    /// <summary>
    /// Overrides the default controls to spell check.  Controls are also
    /// present in <see cref="BrariVanDialog.AsYouTypeControlsToSpellCheck"/>.
    /// </summary>
    protected override TextBoxBase[] ControlsToSpellCheck
    {
      get
      {
        return new TextBoxBase[]
          {
            this.summaryAYTTextBox.TextBox,
          };
      }
    }

    #endregion
    #region Event Handlers

    /// <see cref="BrariVanDialog.BindFormToData"/>
    protected override void BindFormToData()
    {
      // The base binding runs first, and then the lookup gets its data and commands.
      base.BindFormToData();

      this.BindPolicies();

      this.policyLookUpEdit.AddOnTheFlySecurableOperation = ChangeManagementModuleSecurableOperations.AddOnTheFlyChangeManagementPolicy;
      // The explicit cast throws InvalidCastException if the command stored under this key is not
      // a CreateEntityCommand.
      this.policyLookUpEdit.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.ChangeManagementModule.Commands["NewChangeManagementPolicy"];
      this.policyLookUpEdit.EditEntityCommand = new OpenChangeManagementPolicyFromLookupEditCommand(HelpDeskAddIn.Instance.ChangeManagementModule);

      // This handler is removed again in Dispose, so the module's event does not keep calling into
      // a disposed dialog.
      HelpDeskAddIn.Instance.ChangeManagementModule.Events.ChangeManagementPolicyChange += this.OnChangeManagementPolicyChange;
    }

    /// <summary>
    /// Binds the list of change management policies.
    /// </summary>
    private void BindPolicies()
    {
      this.policyLookUpEdit.DataSource = this.GetPolicies();
    }

    /// <summary>
    /// Reloads the list of <see cref="ChangeManagementPolicy"/>s when policies
    /// are added, editted, or deleted.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event arguments.</param>
    private void OnChangeManagementPolicyChange(object sender, ChangeManagementPolicyChangeEventArgs e)
    {
      // The list is rebuilt on every policy change, even for other policies, so policies that are
      // disabled or deleted drop out of the lookup.
      this.BindPolicies();

      // If the editted policy was the one that is currently selected, then we will
      // need to update the details so that the user can see the change before submitting.
      if (this.Policy != null && e.Policy != null && this.Policy.Id == e.Policy.Id && e.EditableObjectChangeType == EditableObjectChangeType.Saved)
      {
        // The preview is only refreshed when the selected policy, matched by Id, was saved; other
        // change types and other policies leave the preview as it is.
        this.UpdateSelectedPolicyInfo();
      }
    }

    /// <summary>
    /// Gets all policies that are enabled.
    /// </summary>
    /// <returns>A unique list of policies.</returns>
    private ChangeManagementPolicyCollection GetPolicies()
    {
      ChangeManagementPolicyCollection policies;

      // Both branches read the same cache property, and the timing branch only adds a log entry
      // named "GetCachedPolicies".
      if (Log.IsTimingLoggingEnabled)
      {
        Stopwatch stopwatch = new Stopwatch();
        policies = AdministrationAddIn.Instance.DataCache.ChangeManagementPolicies;
        Log.Timing(stopwatch.Stop(), "GetCachedPolicies");
      }
      else
      {
        policies = AdministrationAddIn.Instance.DataCache.ChangeManagementPolicies;
      }

      // A new collection is filled so the cached collection itself is not changed; for example, a
      // cache of three policies with one disabled binds two, in cache order.
      ChangeManagementPolicyCollection enabledPolicies = new ChangeManagementPolicyCollection();
      foreach (ChangeManagementPolicy policy in policies)
      {
        if (policy.IsEnabled)
        {
          enabledPolicies.Add(policy);
        }
      }

      return enabledPolicies;
    }

    /// <summary>
    /// Update the policy details for the selected policy.
    /// </summary>
    private void UpdateSelectedPolicyInfo()
    {
      ChangeManagementPolicy select = this.Policy;
      // Accept is enabled exactly when a policy is selected, so an OK result always comes with a
      // non-null Policy.
      this.dialogButtonBar.AcceptButton.Enabled = select != null;

      // A new ChangeManagement instance is created with the current credentials on every refresh
      // and is disposed once the preview text is read.
      using (ChangeManagement changeManagement = ChangeManagementFactory.GetInstance(TDE.Credentials))
      {
        // A null selection is passed through unchanged, and the service decides what text to show
        // for no policy.
        this.policyDetailsMemo.Text = changeManagement.GetChangeManagementPolicyPreview(select);
      }
    }

    /// <summary>
    /// Updates the policy details when a new policy is selected.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event arguments.</param>
    private void policyLookUpEdit_EditValueChanged(object sender, EventArgs e)
    {
      this.UpdateSelectedPolicyInfo();
    }

    /// <summary>
    /// Handles the HelpButtonClick event.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event arguments.</param>
    private void OnHelpButton(object sender, EventArgs e)
    {
      this.Help();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True to dispose components.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        // This undoes the subscription made in BindFormToData, and it only runs on the disposing
        // path, next to the component cleanup.
        HelpDeskAddIn.Instance.ChangeManagementModule.Events.ChangeManagementPolicyChange -= this.OnChangeManagementPolicyChange;
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes the form and controls.
    /// </summary>
    private void InitializeComponent()
    {
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
      this._brariVanLabel1 = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
      this.summaryAYTTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledAytTextBox();
      this.policyDetailsMemo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
      this.policyLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // dialogButtonBar
      // 
      this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
      this.dialogButtonBar.AutoSize = true;
      this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
      this.tableLayoutPanel1.SetColumnSpan(this.dialogButtonBar, 2);
      this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dialogButtonBar.FormDefaultButtons = true;
      this.dialogButtonBar.Location = new System.Drawing.Point(10, 372);
      this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
      metadataLeaf1.ComponentName = "helpButton";
      metadataLeaf1.Id = 5940;
      metadataLeaf2.ComponentName = "cancelButton";
      metadataLeaf2.Id = 5938;
      metadataLeaf3.ComponentName = "acceptButton";
      metadataLeaf3.Id = 5939;
      this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
      this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
      this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
      this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
      this.dialogButtonBar.Name = "dialogButtonBar";
      this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
      this.dialogButtonBar.Size = new System.Drawing.Size(512, 44);
      this.dialogButtonBar.TabIndex = 4;
      this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.OnHelpButton);
      this.dialogButtonBar.ConsolidateMetadataIds();
      // 
      // _brariVanLabel1
      // 
      this._brariVanLabel1.AutoSize = true;
      this.tableLayoutPanel1.SetColumnSpan(this._brariVanLabel1, 2);
      this._brariVanLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this._brariVanLabel1.IsRequired = false;
      this._brariVanLabel1.Location = new System.Drawing.Point(13, 10);
      this._brariVanLabel1.Name = "_brariVanLabel1";
      this._brariVanLabel1.Size = new System.Drawing.Size(506, 26);
      this._brariVanLabel1.TabIndex = 0;
      this._brariVanLabel1.Text = "Complete this form to create a Work Order and begin the Change Management process" +
          " by entering a Summary and selecting a Change Management Policy.";
      // 
      // summaryAYTTextBox
      // 
      this.summaryAYTTextBox.Caption = "Summary:";
      this.tableLayoutPanel1.SetColumnSpan(this.summaryAYTTextBox, 2);
      this.summaryAYTTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.summaryAYTTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.summaryAYTTextBox.FormKey = null;
      this.summaryAYTTextBox.HasPaddingForErrorIcon = true;
      this.summaryAYTTextBox.Location = new System.Drawing.Point(10, 46);
      this.summaryAYTTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.summaryAYTTextBox.Name = "summaryAYTTextBox";
      this.summaryAYTTextBox.Size = new System.Drawing.Size(512, 35);
      this.summaryAYTTextBox.TabIndex = 1;
      // 
      // policyDetailsMemo
      // 
      this.policyDetailsMemo.Caption = "Policy Details:";
      this.tableLayoutPanel1.SetColumnSpan(this.policyDetailsMemo, 2);
      this.policyDetailsMemo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.policyDetailsMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
      this.policyDetailsMemo.FormKey = null;
      this.policyDetailsMemo.HasPaddingForErrorIcon = true;
      this.policyDetailsMemo.Location = new System.Drawing.Point(10, 141);
      this.policyDetailsMemo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.policyDetailsMemo.Name = "policyDetailsMemo";
      this.policyDetailsMemo.ReadOnly = true;
      this.policyDetailsMemo.Size = new System.Drawing.Size(512, 231);
      this.policyDetailsMemo.TabIndex = 3;
      // 
      // policyLookUpEdit
      // 
      this.policyLookUpEdit.Caption = "Policy:";
      this.policyLookUpEdit.DataSource = null;
      this.policyLookUpEdit.DisplayMember = "Name";
      this.policyLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.policyLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.policyLookUpEdit.FormKey = null;
      this.policyLookUpEdit.HasPaddingForErrorIcon = true;
      this.policyLookUpEdit.Location = new System.Drawing.Point(10, 91);
      this.policyLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.policyLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
      this.policyLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
      this.policyLookUpEdit.Name = "policyLookUpEdit";
      this.policyLookUpEdit.Size = new System.Drawing.Size(256, 35);
      this.policyLookUpEdit.TabIndex = 2;
      this.policyLookUpEdit.ValueMember = "Id";
      this.policyLookUpEdit.EditValueChanged += new System.EventHandler(this.policyLookUpEdit_EditValueChanged);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Controls.Add(this.dialogButtonBar, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this._brariVanLabel1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.summaryAYTTextBox, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.policyDetailsMemo, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.policyLookUpEdit, 0, 2);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(532, 426);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // ChangeManagementPolicySelectionDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(532, 426);
      this.Controls.Add(this.tableLayoutPanel1);
      this.FormMetadataId = 5937;
      this.HelpContextId = 8050;
      this.MaximumSize = new System.Drawing.Size(800, 700);
      metadataContainer1.ComponentName = "DialogButtonBar";
      metadataContainer1.MetadataIds.Add(metadataLeaf1);
      metadataContainer1.MetadataIds.Add(metadataLeaf2);
      metadataContainer1.MetadataIds.Add(metadataLeaf3);
      metadataContainer1.ThisComponent = this.dialogButtonBar;
      metadataLeaf4.ComponentName = "_brariVanLabel1";
      metadataLeaf4.Id = 5944;
      metadataLeaf4.ThisComponent = this._brariVanLabel1;
      metadataLeaf5.ComponentName = "BrariVanLabeledAytTextBox";
      metadataLeaf5.Id = 1204;
      metadataLeaf5.ThisComponent = this.summaryAYTTextBox;
      metadataLeaf6.ComponentName = "BrariVanLabeledMemo";
      metadataLeaf6.Id = 5941;
      metadataLeaf6.ThisComponent = this.policyDetailsMemo;
      metadataLeaf7.ComponentName = "BrariVanLabeledLookUpEdit";
      metadataLeaf7.Id = 5942;
      metadataLeaf7.ThisComponent = this.policyLookUpEdit;
      this.MetadataIds.Add(metadataContainer1);
      this.MetadataIds.Add(metadataLeaf4);
      this.MetadataIds.Add(metadataLeaf5);
      this.MetadataIds.Add(metadataLeaf6);
      this.MetadataIds.Add(metadataLeaf7);
      this.MinimumSize = new System.Drawing.Size(375, 375);
      this.Name = "ChangeManagementPolicySelectionDialog";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
