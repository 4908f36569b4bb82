/*
 * Puts one notes control inside a padded, scrolling panel and connects it to the work order that
 * the parent form is editing. The constructor gives the notes control the parent form and sets it
 * to ordinary, non-resolution notes. PreBindPanelToData later passes in the form's editable
 * object. Both kinds of spell checking cover only the note memo's text box. Guided steps named
 * "EditWorkOrder.AddNote" go to the notes control, and this panel ignores any other step.
 */
using BrariVan.Application.Framework.WinForms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Utility.Common;
using BrariVan.Utility.Threading;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.Search;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Core.BOM.Administration.CommandForms;
using BrariVan.Core.ServiceManagement;
using Keyoti.RapidSpell;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class DescriptionAndTechnicianNotesPanel : BrariVanPanel, IGuidedStepHost
    {
        /// <summary>
        /// Set in PreBindPanelToData; it is null when the form's editable object is not a
        /// WorkOrder.
        /// </summary>
        private WorkOrder _workOrder;
        private System.ComponentModel.IContainer components;
        private NotesControl notesControl1;
        private System.Windows.Forms.Panel rightMarginPanel;

        internal NotesControl NotesControl
        {
            get { return this.notesControl1; }
        }

        public override IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get
            {
                // Only the note memo's text box is listed, so as-you-type checking skips the other
                // note fields.
                return new IAYTTextBox[] {
                this.NotesControl.NoteMemo.TextBox
                };
            }
        }

        public override TextBoxBase[] ControlsToSpellCheck
        {
            get
            {
                // Same single text box as the as-you-type list, so on-demand checking covers the
                // same field.
                return new TextBoxBase[] {
                this.NotesControl.NoteMemo.TextBox
                };
            }
        }

        public DescriptionAndTechnicianNotesPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            this.InitializeComponent();
            this.notesControl1.ParentBrariVanForm = parentBrariVanForm;
            // The panel always hosts technician notes, never resolution notes, whatever the
            // control would default to.
            this.notesControl1.IsResolutionNote = false;
        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // The "as" cast gives null for any other object type, and that null is passed on
            // unchanged to the notes control.
            _workOrder = this.ParentBrariVanForm.EditableObject as WorkOrder;
            this.notesControl1.WorkOrder = _workOrder;
        }

        #region IGuidedStepHost Members

        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
            // Only the add-note step is delegated; any other step name falls through and does
            // nothing.
            switch (guidedStep.FullName)
            {
                case "EditWorkOrder.AddNote":
                    ((IGuidedStepHost)this.notesControl1).PerformStep(guidedStep);
                    break;
            }
        }

        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            Control balloonTarget = null;
            switch (guidedStep.FullName)
            {
                case "EditWorkOrder.AddNote":
                    return ((IGuidedStepHost)this.notesControl1).RegisterStepHandlers(guidedStep);
            }

            // Reached only for step names that are not handled here, and it returns a descriptor
            // whose target is null.
            return new BalloonDescriptor(balloonTarget);
        }

        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            IGuidedStepHost guidedStepHost = null;
            switch (guidedStep.FullName)
            {
                case "EditWorkOrder.AddNote":
                    return ((IGuidedStepHost)this.notesControl1).UnregisterStepHandlers(guidedStep);
            }

            // Steps other than the add-note step return a null host.
            return guidedStepHost;
        }

        #endregion

        #region Dispose Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container may never be created, so it is checked before disposal.
            if (disposing && (components != null))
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf noteEditGroupBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer newNotePanelMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf noteMemoMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf resolutionActivityCodeMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf typeMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf activityCodeMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf privateNoteMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf addButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf insertSolutionMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf insertKnowledgeBaseMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer notesListMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf arrangeByMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf sortOrderMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf collapsableHeaderMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer notesControlMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.rightMarginPanel = new System.Windows.Forms.Panel();
            this.notesControl1 = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.NotesControl();
            this.rightMarginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightMarginPanel
            // 
            this.rightMarginPanel.AutoSize = true;
            this.rightMarginPanel.Controls.Add(this.notesControl1);
            this.rightMarginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.rightMarginPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightMarginPanel.MinimumSize = new System.Drawing.Size(0, 245);
            this.rightMarginPanel.Name = "rightMarginPanel";
            this.rightMarginPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.rightMarginPanel.Size = new System.Drawing.Size(500, 670);
            this.rightMarginPanel.TabIndex = 1;
            // 
            // notesControl1
            // 
            this.notesControl1.ActionMode = BrariVan.Application.Framework.WinForms.ActionDisplayMode.SplitButton;
            this.notesControl1.Actions = null;
            this.notesControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.notesControl1.BackColor = System.Drawing.Color.Transparent;
            this.notesControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.notesControl1.CausesValidation = false;
            this.notesControl1.DefaultAction = null;
            this.notesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesControl1.Location = new System.Drawing.Point(0, 0);
            this.notesControl1.Margin = new System.Windows.Forms.Padding(0);
            noteEditGroupBoxMetadata.ComponentName = "noteEditGroupBox";
            noteEditGroupBoxMetadata.Id = -1;
            noteEditGroupBoxMetadata.ThisComponent = null;
            newNotePanelMetadata.ComponentName = "newNotePanel";
            noteMemoMetadata.ComponentName = "noteMemo";
            noteMemoMetadata.Id = 1271;
            noteMemoMetadata.ThisComponent = null;
            resolutionActivityCodeMetadata.ComponentName = "resolutionActivityCodeLookUpEdit";
            resolutionActivityCodeMetadata.Id = 1224;
            resolutionActivityCodeMetadata.ThisComponent = null;
            typeMetadata.ComponentName = "typeLookUpEdit";
            typeMetadata.Id = 1269;
            typeMetadata.ThisComponent = null;
            activityCodeMetadata.ComponentName = "activityCodeLookUpEdit";
            activityCodeMetadata.Id = 1270;
            activityCodeMetadata.ThisComponent = null;
            privateNoteMetadata.ComponentName = "privateNoteCheckBox";
            privateNoteMetadata.Id = 1272;
            privateNoteMetadata.ThisComponent = null;
            addButtonMetadata.ComponentName = "addButton";
            addButtonMetadata.Id = 1273;
            addButtonMetadata.ThisComponent = null;
            insertSolutionMetadata.ComponentName = "insertSolutionButton";
            insertSolutionMetadata.Id = 1972;
            insertSolutionMetadata.ThisComponent = null;
            insertKnowledgeBaseMetadata.ComponentName = "insertKnowledgeBaseButton";
            insertKnowledgeBaseMetadata.Id = -1;
            insertKnowledgeBaseMetadata.ThisComponent = null;
            newNotePanelMetadata.MetadataIds.Add(noteMemoMetadata);
            newNotePanelMetadata.MetadataIds.Add(resolutionActivityCodeMetadata);
            newNotePanelMetadata.MetadataIds.Add(typeMetadata);
            newNotePanelMetadata.MetadataIds.Add(activityCodeMetadata);
            newNotePanelMetadata.MetadataIds.Add(privateNoteMetadata);
            newNotePanelMetadata.MetadataIds.Add(addButtonMetadata);
            newNotePanelMetadata.MetadataIds.Add(insertSolutionMetadata);
            newNotePanelMetadata.MetadataIds.Add(insertKnowledgeBaseMetadata);
            newNotePanelMetadata.ThisComponent = null;
            notesListMetadata.ComponentName = "notesListControl";
            arrangeByMetadata.ComponentName = "arrangeByButton";
            arrangeByMetadata.Id = -1;
            arrangeByMetadata.ThisComponent = null;
            sortOrderMetadata.ComponentName = "sortOrderButton";
            sortOrderMetadata.Id = -1;
            sortOrderMetadata.ThisComponent = null;
            notesListMetadata.MetadataIds.Add(arrangeByMetadata);
            notesListMetadata.MetadataIds.Add(sortOrderMetadata);
            notesListMetadata.ThisComponent = null;
            collapsableHeaderMetadata.ComponentName = "collapsableHeader";
            collapsableHeaderMetadata.Id = 1268;
            collapsableHeaderMetadata.ThisComponent = null;
            this.notesControl1.MetadataIds.Add(noteEditGroupBoxMetadata);
            this.notesControl1.MetadataIds.Add(newNotePanelMetadata);
            this.notesControl1.MetadataIds.Add(notesListMetadata);
            this.notesControl1.MetadataIds.Add(collapsableHeaderMetadata);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new System.Drawing.Size(495, 670);
            this.notesControl1.SortedBy = null;
            this.notesControl1.TabIndex = 0;
            this.notesControl1.UseDefaultActions = true;
            this.notesControl1.ConsolidateMetadataIds();
            // 
            // DescriptionAndTechnicianNotesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 325);
            this.CausesValidation = false;
            this.Controls.Add(this.rightMarginPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            notesControlMetadata.ComponentName = "NotesControl";
            notesControlMetadata.MetadataIds.Add(noteEditGroupBoxMetadata);
            notesControlMetadata.MetadataIds.Add(newNotePanelMetadata);
            notesControlMetadata.MetadataIds.Add(notesListMetadata);
            notesControlMetadata.MetadataIds.Add(collapsableHeaderMetadata);
            notesControlMetadata.ThisComponent = this.notesControl1;
            this.MetadataIds.Add(notesControlMetadata);
            this.Name = "DescriptionAndTechnicianNotesPanel";
            this.Size = new System.Drawing.Size(500, 670);
            this.ConsolidateMetadataIds();
            this.rightMarginPanel.ResumeLayout(false);
            this.notesControl1.LoadComponentSettings();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
