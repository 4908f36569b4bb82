/*
 * Shows a dialog that edits a single work order note held in a WorkOrderNoteProxy, with a note
 * editor panel above a button bar for accept, cancel and help. The base dialog receives the
 * editable object and session. PreBindFormToData then hands the proxy to the panel and picks which
 * controls mark the form dirty. Accept calls SaveAndClose and cancel closes the form; validation
 * is delegated to the panel, and the save prompt depends only on IsDirty. In read-only mode the
 * accept button is disabled after the base has made the controls read-only.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region Using Directives

    using System;

    using System.Drawing;
    using System.Windows.Forms;

    using Keyoti.RapidSpell;

    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;

    using Core.BOM.Base;
    using HelpDesk;
    using Core.BOM.HelpDesk;
    using Core.DataAccess;
    using Core.Licensing;
    using Core.Localization;
    using Core.Security;

    using Business.HelpDesk;

    using Application.Framework.AOM;
    using Application.Framework.WinForms;

    #endregion

    /// <summary>
    /// Work order note edit form
    /// </summary>
    public class NoteEditDialog : BrariVanDialog
    {
        /// <summary>
        /// Disposed together with the form when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DialogButtonBar noteEditDialogButtonBar;
        private NoteEditPanel noteEditor;

        /// <summary>
        /// Only builds the controls. Being private, it cannot be called from outside, so callers
        /// use the public constructor, which also passes the object and session to the base.
        /// </summary>
        private NoteEditDialog()
        {
            InitializeComponent();
        }

        #region Constructors

        public NoteEditDialog(System.ComponentModel.IEditableObject editableObject, DBSession dbSession, bool readOnly)
            : base(editableObject, dbSession)
        {
            InitializeComponent();

            // Set after InitializeComponent, so the controls already exist. SetControlsReadOnly
            // later reads this flag to decide whether accept stays enabled.
            ReadOnly = readOnly;
        }

        #endregion

        #region Event Handler Members

        private void noteEditDialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void noteEditDialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void noteEditDialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        #endregion

        #region Overridden Protected Properties

        protected override IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            // Both spell-check lists hold just the memo's text box, built as a new one-element
            // array on each read.
            get { return new IAYTTextBox[] { noteEditor.NoteMemo.TextBox }; }
        }

        protected override TextBoxBase[] ControlsToSpellCheck
        {
            get { return new TextBoxBase[] { noteEditor.NoteMemo.TextBox }; }
        }

        #endregion

        #region Overridden Protected Methods

        protected override void PreBindFormToData()
        {
            base.PreBindFormToData();

            noteEditor.ParentBrariVanForm = this;

            if (EditableObject != null)
            {
                // The direct cast throws if the editable object is not a WorkOrderNoteProxy.
                noteEditor.IsResolutionNote = ((WorkOrderNoteProxy)EditableObject).WorkOrderNoteType ==
                    WorkOrderNoteType.Resolution;

                noteEditor.ActiveNote = EditableObject as WorkOrderNoteProxy;
            }

            noteEditor.NoteMemo.CausesDirty = true;

            // The memo always marks the form dirty. A resolution note also does so through its
            // resolution-code lookup, and any other note through its activity lookup.
            if (noteEditor.IsResolutionNote)
                noteEditor.ResolutionCodeLookUpEdit.CausesDirty = true;
            else
                noteEditor.ActivityLookUpEdit.CausesDirty = true;

            if (!ReadOnly)
            {
                // This is true only when the journal is licensed and journaling is enabled; if
                // either is false, it is false. It is left unset for read-only dialogs.
                noteEditor.EditPrivateOnly = TDE.Licensing.IsItemLicensed(LicenseItemName.Journal) &&
                                             BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.NotesConfiguration.JournalingEnabled;
            }
        }
       
        /// <summary>
        /// Prompts to save only when the note has unsaved changes.
        /// </summary>
        /// <param name="shouldAlwaysPromptToSaveNew">Not used; the prompt
        /// depends on the dirty state only.</param>
        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return IsDirty;
        }

        protected override bool IsFormValid()
        {
            return noteEditor.ValidateNote();
        }

        /// <summary>
        /// The body is empty, so this override shows nothing.
        /// </summary>
        public override void ShowValidationErrorDialog()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // Assigned before base.OnLoad so the Escape key maps to the bar's cancel button.
            CancelButton = noteEditDialogButtonBar.CancelButton;
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Runs after base.OnShown, once the form is visible, so the memo can take focus.
            noteEditor.NoteMemo.Focus();
        }  

        protected override void SetControlsReadOnly(Control parentControl)
        {
            base.SetControlsReadOnly(parentControl); 
            noteEditDialogButtonBar.AcceptButton.Enabled = !ReadOnly;
        }

        #endregion

        #region Overridden Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Forms Designer generated code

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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();

            this.noteEditor = new NoteEditPanel();
            this.noteEditDialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.SuspendLayout();
            //
            // noteEditor
            //
            this.noteEditor.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.noteEditor.BackColor = Color.Transparent;
            this.noteEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteEditor.EditMode = true;
            this.noteEditor.Location = new System.Drawing.Point(10, 10);
            this.noteEditor.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "noteMemo";
            metadataLeaf1.Id = 1271;
            metadataLeaf2.ComponentName = "privateNoteCheckBox";
            metadataLeaf2.Id = 1272;
            metadataLeaf3.ComponentName = "addButton";
            metadataLeaf3.Id = 1273;
            metadataLeaf4.ComponentName = "insertSolutionButton";
            metadataLeaf4.Id = 1972;
            metadataLeaf5.ComponentName = "insertKnowledgeBaseButton";
            metadataLeaf5.Id = -1;
            metadataLeaf6.ComponentName = "resolutionActivityCodeLookUpEdit";
            metadataLeaf6.Id = 1224;
            metadataLeaf7.ComponentName = "typeLookUpEdit";
            metadataLeaf7.Id = 1269;
            metadataLeaf8.ComponentName = "activityCodeLookUpEdit";
            metadataLeaf8.Id = 1270;
            metadataLeaf9.ComponentName = "textBox";
            metadataLeaf9.Id = -1;
            metadataLeaf9.ThisComponent = null;
            metadataLeaf10.ComponentName = "textBox";
            metadataLeaf10.Id = -1;
            metadataLeaf10.ThisComponent = null;
            metadataLeaf11.ComponentName = "textBox";
            metadataLeaf11.Id = -1;
            metadataLeaf11.ThisComponent = null;
            this.noteEditor.MetadataIds.Add(metadataLeaf1);
            this.noteEditor.MetadataIds.Add(metadataLeaf2);
            this.noteEditor.MetadataIds.Add(metadataLeaf3);
            this.noteEditor.MetadataIds.Add(metadataLeaf4);
            this.noteEditor.MetadataIds.Add(metadataLeaf5);
            this.noteEditor.MetadataIds.Add(metadataLeaf6);
            this.noteEditor.MetadataIds.Add(metadataLeaf7);
            this.noteEditor.MetadataIds.Add(metadataLeaf8);
            this.noteEditor.MetadataIds.Add(metadataLeaf9);
            this.noteEditor.MetadataIds.Add(metadataLeaf10);
            this.noteEditor.MetadataIds.Add(metadataLeaf11);
            this.noteEditor.Name = "noteEditor";
            this.noteEditor.ShowAddNote = false;
            this.noteEditor.Size = new System.Drawing.Size(462, 274);
            this.noteEditor.TabIndex = 1;
            this.noteEditor.ConsolidateMetadataIds();
            //
            // noteEditDialogButtonBar
            //
            this.noteEditDialogButtonBar.AutoSize = true;
            this.noteEditDialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.noteEditDialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.noteEditDialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.noteEditDialogButtonBar.Location = new System.Drawing.Point(10, 284);
            this.noteEditDialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf12.ComponentName = "helpButton";
            metadataLeaf12.Id = 1274;
            metadataLeaf13.ComponentName = "cancelButton";
            metadataLeaf13.Id = 1276;
            metadataLeaf14.ComponentName = "acceptButton";
            metadataLeaf14.Id = 1275;
            this.noteEditDialogButtonBar.MetadataIds.Add(metadataLeaf12);
            this.noteEditDialogButtonBar.MetadataIds.Add(metadataLeaf13);
            this.noteEditDialogButtonBar.MetadataIds.Add(metadataLeaf14);
            this.noteEditDialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.noteEditDialogButtonBar.Name = "noteEditDialogButtonBar";
            this.noteEditDialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.noteEditDialogButtonBar.Size = new System.Drawing.Size(462, 43);
            this.noteEditDialogButtonBar.TabIndex = 2;
            this.noteEditDialogButtonBar.HelpButtonClick += new System.EventHandler(this.noteEditDialogButtonBar_HelpButtonClick);
            this.noteEditDialogButtonBar.AcceptButtonClick += new System.EventHandler(this.noteEditDialogButtonBar_AcceptButtonClick);
            this.noteEditDialogButtonBar.CancelButtonClick += new System.EventHandler(this.noteEditDialogButtonBar_CancelButtonClick);
            this.noteEditDialogButtonBar.ConsolidateMetadataIds();
            //
            // NoteEditDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = true;
            this.ClientSize = new System.Drawing.Size(482, 337);
            this.Controls.Add(this.noteEditor);
            this.Controls.Add(this.noteEditDialogButtonBar);
            this.FormMetadataId = 1277;
            this.HelpContextId = 2005;
            this.MaximumSize = new System.Drawing.Size(800, 800);
            metadataContainer1.ComponentName = "NoteEditPanel";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.MetadataIds.Add(metadataLeaf5);
            metadataContainer1.MetadataIds.Add(metadataLeaf6);
            metadataContainer1.MetadataIds.Add(metadataLeaf7);
            metadataContainer1.MetadataIds.Add(metadataLeaf8);
            metadataContainer1.MetadataIds.Add(metadataLeaf9);
            metadataContainer1.MetadataIds.Add(metadataLeaf10);
            metadataContainer1.MetadataIds.Add(metadataLeaf11);
            metadataContainer1.ThisComponent = this.noteEditor;
            metadataContainer2.ComponentName = "DialogButtonBar";
            metadataContainer2.MetadataIds.Add(metadataLeaf12);
            metadataContainer2.MetadataIds.Add(metadataLeaf13);
            metadataContainer2.MetadataIds.Add(metadataLeaf14);
            metadataContainer2.ThisComponent = this.noteEditDialogButtonBar;
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataContainer2);
            this.MinimumSize = new System.Drawing.Size(490, 364);
            this.Name = "NoteEditDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "NoteEditDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

       #endregion
    }
}
