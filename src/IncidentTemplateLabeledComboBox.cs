using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Localization;
using BrariVan.Core.BOMHelpers;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary></summary>
  public class IncidentTemplateLabeledComboBox : BrariVanLabeledComboBox, IReadOnlyCapable
  {
    #region fields
    private const int EntitySearchComboBoxLengthDifference = 35;
    private const int EmptyHelpContextId = -1;

    private SelectTemplateCommand _selectTemplateCommand;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private BrariVanButton selectTemplateButton;
    #endregion

    #region construction and destruction
    /// <summary>
    /// Constructs an instance of the <see cref="IncidentTemplateLabeledComboBox"/> class.
    /// </summary>
    public IncidentTemplateLabeledComboBox()
    {
      // The help id starts at -1, the value that stands for "no own help id".
      _helpContextId = EmptyHelpContextId;

      InitializeComponent();

      // Layout runs after InitializeComponent, because it places the select template button, which
      // only exists once that method has run.
      LayoutControls();
    }

    #endregion
    #region methods

    /// <summary>
    /// Raises the Load event.
    /// </summary>
    /// <param name="e">An EventArgs that contains the event data.</param>
    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );

      if (TDE.IsRunning)
      {
        // The command is fetched only while the runtime environment is running, so in the designer
        // it stays null.
        _selectTemplateCommand = (SelectTemplateCommand) HelpDeskAddIn.Instance.HelpDeskModule.Commands["SelectTemplate"];
      }
    }

    /// <summary>
    /// Layout the label and combobox and the extra buttons
    /// </summary>
    protected override void LayoutControls()
    {
      base.LayoutControls();

      if (this.HasControlAssigned && this.addOnTheFlyButton != null)
      {
        // The select template button is placed right after the combo box and the add-on-the-fly
        // button. For example, 176 plus that button's width plus a margin of 5 gives its left
        // edge.
        int left = this.comboBox.Width + AddOnTheFlyTotalWidth() + this.selectTemplateButton.Margin.Left;
        int top = this.selectTemplateButton.Location.Y;
        this.selectTemplateButton.Location = new System.Drawing.Point( left, top );
      }
    }

    public override int ErrorIconPadding
    {
      get
      {
        // The error icon is moved past the extra button and its left margin, so that it does not
        // overlap the button.
        var result = base.ErrorIconPadding + this.selectTemplateButton.Width + this.selectTemplateButton.Margin.Left;
        return result;
      }
    }

    private void button_Click( object sender, EventArgs e )
    {
      // The command can cancel through these args, for example when the picker is closed without a
      // choice, and then the selection is left unchanged.
      CommandExecutionEventArgs CEA = new CommandExecutionEventArgs( "SelectTemplate" );
      _selectTemplateCommand.Execute( this, CEA );
      if (!CEA.Cancel)
      {
        IBindingList dataSource = ComboBox.DataSource as IBindingList;
        if (dataSource != null)
        {
          // The picked template is added to the list only when it is missing, because the combo
          // box can select only items that are in its list.
          if (!dataSource.Contains( _selectTemplateCommand.Template ))
            dataSource.Add( _selectTemplateCommand.Template );

          ComboBox.SelectedItem = _selectTemplateCommand.Template;
        }

      }
    }
    #endregion

    #region IReadOnlyCapable
    /// <summary>
    /// Gets or sets a value indicating whether a control is read only.
    /// </summary>
    [Browsable( true )]
    [Category( "Behavior" )]
    [DefaultValue(typeof(bool), "False")]
    public override bool ReadOnly
    {
      get
      {
        return base.ReadOnly;
      }
      set
      {
        base.ReadOnly = value;
        // The select template button follows the read-only state, so that no template can be
        // picked while the control is read only.
        selectTemplateButton.Enabled = !value;
      }
    }
    #endregion

    #region Clean up any resources being used.
    ///<summary>
    ///Clean up any resources being used.            
    ///</summary>
    ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.selectTemplateButton = new BrariVanButton();
      this.SuspendLayout();
      // 
      // comboBox
      // 
      this.comboBox.Size = new System.Drawing.Size( 176, 21 );
      // 
      // addOnTheFlyButton
      // 
      this.addOnTheFlyButton.Location = new System.Drawing.Point( 178, 15 );
      // 
      // searchButton
      // 
      this.selectTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.selectTemplateButton.CausesValidation = false;
      this.selectTemplateButton.Location = new System.Drawing.Point( 204, 15 );
      this.selectTemplateButton.Margin = new Padding( 5, 0, 0, 0 );
      this.selectTemplateButton.Name = "searchButton";
      this.selectTemplateButton.Size = new System.Drawing.Size( 28, 21 );
      this.selectTemplateButton.TabIndex = 2;
      this.selectTemplateButton.Text = "...";
      this.selectTemplateButton.UseVisualStyleBackColor = true;
      this.selectTemplateButton.Click += new System.EventHandler( this.button_Click );
      // 
      // EntitySearchControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.selectTemplateButton );

      this.HasPaddingForErrorIcon = false;
      this.Name = "EntitySearchControl";
      this.Size = new System.Drawing.Size( 232, 36 );

      this.Controls.SetChildIndex( this.addOnTheFlyButton, 0 );
      this.Controls.SetChildIndex( this.comboBox, 0 );
      this.Controls.SetChildIndex( this.selectTemplateButton, 0 );
      this.ResumeLayout( false );

    }

    #endregion

    #region properties
    private SelectTemplateCommand SelectTemplateCommand
    {
      get { return _selectTemplateCommand; }
    }

    /// <summary>
    /// Gets or sets the context sensitive help map id.  If the current value is -1, then 
    /// this method will return the parent form's help context id.
    /// </summary>
    /// <value></value>
    [Description( "This is the context sensitive help map id for form level help." )]
    [DefaultValue(EmptyHelpContextId)]
    [Category("Behavior")]
    [Browsable(true)]
    public int HelpContextId
    {
      get { return _helpContextId; }
      set { _helpContextId = value; }
    }
    private int _helpContextId;

    /// <summary>
    /// Gets or sets the Accessible Name property of the select template button.
    /// </summary>
    [Browsable(true)]
    [Category("Accessibility")]
    public string ButtonAccessibleName
    {
      get { return this.selectTemplateButton.AccessibleName; }
      set { this.selectTemplateButton.AccessibleName = value; }
    }

    /// <summary>
    /// Gets or sets the Accessible Description property of the select template button.
    /// </summary>
    [Browsable( true )]
    [Category( "Accessibility" )]
    public string ButtonAccessibleDescription
    {
      get { return this.selectTemplateButton.AccessibleDescription; }
      set { this.selectTemplateButton.AccessibleDescription = value; }
    }

    /// <summary>
    /// Gets or sets the Default Action Description for the select template button.
    /// </summary>
    [Browsable( true )]
    [Category( "Accessibility" )]
    public string ButtonAccessibleDefaultActionDescription
    {
      get { return this.selectTemplateButton.AccessibleDefaultActionDescription; }
      set { this.selectTemplateButton.AccessibleDefaultActionDescription = value; }
    }

    /// <summary>
    /// Gets or sets the Accessible Role property.
    /// </summary>
    [Browsable( true )]
    [Category( "Accessibility" )]
    public AccessibleRole ButtonAccessibleRole
    {
      get { return this.selectTemplateButton.AccessibleRole; }
      set { this.selectTemplateButton.AccessibleRole = value; }
    }
    #endregion
  }
}
