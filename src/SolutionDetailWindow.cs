/*
 * Edits one Solution in a dialog. The constructor decides whether the window is read-only, builds
 * the controls and subscribes to the help desk's shared topic-change events. BindFormToData sets
 * up the attachments control and then points the binding source at the solution. The OK button
 * requires a parent topic before it calls SaveAndClose. Persist writes the solution and its
 * attachments in one transaction and then tries to lock the solution. Closing the window removes
 * the event subscription, and DisposeCore releases the lock.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using Keyoti.RapidSpell;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SolutionDetailWindow : BrariVanDetailWindow
    {
        private const string SolutionSavedStatusbarMessage = "Solution was successfully persisted";
        #region Public Properties

        /// <summary>
        /// Every handler below reads this field, and DisposeCore sets it to null.
        /// </summary>
        private Solution _solution;
        public Solution Solution
        {
            get { return _solution; }
            set { _solution = value; }
        }

        #endregion

        private System.ComponentModel.IContainer components;

        private BrariVanLabel instructionsLabel;
        private BrariVanLabeledTextBox parentTopicTextBox;
        private BrariVanButton parentTopicButton;

        private BindingSource solutionBindingSource;
        private BrariVanLabeledAytRichTextBox detailsMemo;
        public TableLayoutPanel tableLayoutPanel1;

        private BrariVanAttachmentsControl attachmentsControl;
        public BrariVanLabeledAytTextBox summaryTextBox;
        private BrariVanLabel attachmentsLabel;
        private DialogButtonBar dialogButtonBar1;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox privateCheckBox;

        public SolutionDetailWindow(Solution solution, EditableObjectChangeType editableObjectChangeType)
            : base(solution, editableObjectChangeType)
        {
            _solution = solution;

            // New solutions are always editable. Existing ones are editable only if the user may
            // execute ModifyWorkOrder and WasLocked is true. For example, an authorized user with
            // WasLocked false still gets a read-only window.
            if (editableObjectChangeType == EditableObjectChangeType.Insert)
                this.ReadOnly = false;
            else
                this.ReadOnly = (!TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ModifyWorkOrder) || (!_solution.WasLocked));

            this.WindowIdentifier = BuildIdentifier(solution.Id);

            InitializeComponent();
            Icon = Properties.Resources.SolutionWindowIcon;

            // This must come after InitializeComponent, because the controls are created there.
            dialogButtonBar1.AcceptButton.Enabled = !ReadOnly;
            parentTopicButton.Enabled = !ReadOnly;
            detailsMemo.AcceptsTab = false;

            detailsMemo.TextBox.DetectUrls = true;
            detailsMemo.TextBox.LinkClicked += new LinkClickedEventHandler(DetailsMemo_LinkClicked);

            // The module-wide event keeps a reference to this window until UnhookEvents runs from
            // OnFormClosed.
            BindEvents();
            ApplyLicense();
            CreateWindowIdentifier();
        }

        private void ApplyLicense()
        {
            // Both the attachments control and its label are tied to the same Attachments license
            // item, so they appear or disappear together.
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Attachments, tableLayoutPanel1, attachmentsControl);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Attachments, tableLayoutPanel1,  attachmentsLabel);        
        }

        private void DetailsMemo_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri linkUri;
            if (!Uri.TryCreate(e.LinkText, UriKind.Absolute, out linkUri) || !IsWebLink(linkUri))
                return;

            System.Diagnostics.Process catchAllProcess = new System.Diagnostics.Process();
            catchAllProcess.StartInfo.FileName = linkUri.AbsoluteUri;
            catchAllProcess.Start();
        }

        private static bool IsWebLink(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp
                || uri.Scheme == Uri.UriSchemeMailto;
        }


        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            UnhookEvents();
        }

        private void BindEvents()
        {
            HelpDeskAddIn.Instance.SolutionsModule.Events.TopicChange += new EventHandler<TopicChangeEventArgs>(Events_TopicChange);
        }

        private void UnhookEvents()
        {
            // A fresh delegate still removes the earlier subscription, because delegates compare
            // equal when their target and method match.
            HelpDeskAddIn.Instance.SolutionsModule.Events.TopicChange -= new EventHandler<TopicChangeEventArgs>(Events_TopicChange);
        }

        public override void CreateWindowIdentifier()
        {
            WindowIdentifier = BuildIdentifier(_solution.Id);
        }

        /// <summary>
        /// A positive id gives, for example, "Solution-42". Zero or a negative id gives
        /// "NewSolution-" followed by the current tick count, so unsaved windows get keys that
        /// differ whenever the ticks differ.
        /// </summary>
        public static string BuildIdentifier(int solutionId)
        {
            string identifier = null;

            if (solutionId > 0)
            {
                identifier = String.Format("Solution-{0}", solutionId);
            }
            else
            {
                identifier = String.Format("{0}Solution-{1}", "New", DateTime.Now.Ticks);
            }
            return identifier;
        }

        protected override void DisposeCore()
        {
            // This releases the lock the window holds on the solution before the reference is
            // dropped.
            HelpDeskAddIn.Instance.SolutionsModule.Unlock(_solution);
            _solution = null;
        }

        protected override void BindFormToData()
        {
            attachmentsControl.EntityId = _solution.Id;
            attachmentsControl.AttachmentRepository = "SolutionsRepository";
            // This overrides the WorkOrder type that InitializeComponent sets at design time.
            attachmentsControl.BaseAttachmentType = BaseAttachmentType.Solution;
            attachmentsControl.AttachmentHandler = new AttachmentHandler();
            SetParentTopic(_solution.KnowledgeBaseType);
            // The data source is assigned last. That pushes Summary, Description, IsPrivate and
            // Attachments into their bound controls once the attachments settings are already in
            // place.
            solutionBindingSource.DataSource = _solution;
        }


        void Events_TopicChange(object sender, TopicChangeEventArgs e)
        {
            // Only changes to this solution's own topic matter. A deleted topic leaves the
            // solution with no topic, so okButton_Click will then demand a new one.
            if (_solution.KnowledgeBaseType != null && e.TopicId == _solution.KnowledgeBaseType.Id)
            {
                if (e.EditableObjectChangeType == EditableObjectChangeType.Delete)
                {
                    _solution.KnowledgeBaseType = null;
                }
                else if (e.EditableObjectChangeType == EditableObjectChangeType.Persist)
                {
                    SetParentTopic(e.Topic);
                }
            }
        }

        protected override void PostBindFormToData()
        {
            // A zero-length selection at the text length puts the caret after the last character
            // of the details.
            detailsMemo.TextBox.Select(detailsMemo.TextBox.Text.Length, 0);
        }

        private void OnSelectParentTopic(object sender, EventArgs e)
        {
            KnowledgeBaseType parent = _solution.KnowledgeBaseType;
            // The topic is stored only when the prompt returns true. The error mark is still
            // cleared afterwards whenever any topic is set, even if the prompt was cancelled.
            if (SolutionsCommon.PromptForTopic(ref parent, null))
            {
                _solution.KnowledgeBaseType = parent;
                SetParentTopic(_solution.KnowledgeBaseType);
            }
            if (_solution.KnowledgeBaseType != null)
            {
                ErrorProvider.SetError(parentTopicButton, "");
            }
        }

        void HelpButton_Click(object sender, EventArgs e)
        {
            Help();
        }
        #region Public Methods

        public override void Persist()
        {
            Solution.LastUpdatedDate = DateTime.Now;
            // If anything inside the try throws, the transaction is rolled back and the exception
            // is rethrown, so no status message appears.
            DBSession.BeginTransaction();

            try
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistSolution(DBSession, Solution);
                // Attachments are saved inside the same transaction as the solution.
                SynchronizeAttachments();
                DBSession.CommitTransaction();

                // A lock is attempted only after the commit. Its result becomes the new WasLocked
                // value, which the constructor uses to decide read-only state.
                if (!_solution.WasLocked)
                {
                    _solution.WasLocked = HelpDeskAddIn.Instance.HelpDeskModule.Service.LockSolution(DBSession, _solution);
                }
            }
            catch (Exception)
            {
                DBSession.RollbackTransaction();
                throw;
            }
            string statusBarMessage = SolutionSavedStatusbarMessage;
            ShowStatus(statusBarMessage);
        }

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            // Broadcasts the change through the shared module events.
            SolutionChangeEventArgs e = new SolutionChangeEventArgs(Solution, editableObjectChangeType);
            HelpDeskAddIn.Instance.SolutionsModule.Events.SolutionChanged(this, e);
        }

        #endregion

        #region Attachments

        public void SynchronizeAttachments()
        {
            EnsureAttachmentControlEntityIdIsSet();

            if (attachmentsControl.AttachmentHandler != null)
            {
                attachmentsControl.SynchronizeAttachments();
            }
        }

        private void EnsureAttachmentControlEntityIdIsSet()
        {
            // The id is copied again because PersistSolution may have changed it since
            // BindFormToData first copied it.
            attachmentsControl.EntityId = _solution.Id;
        }
        #endregion

        public static string BuildIdentifier(object id)
        {
            // The cast requires the add-in registered under HelpDeskAddIn.Key to be a
            // HelpDeskAddIn. The result is localized label 713, a space and the id.
            HelpDeskAddIn helpDeskAddIn = (HelpDeskAddIn)TDE.AddIns[HelpDeskAddIn.Key];
            return helpDeskAddIn.Localizer[713] + " " + id;
        }

        void SetParentTopic(KnowledgeBaseType parentTopic)
        {
            // Clearing first means a null topic leaves the box empty.
            parentTopicTextBox.Text = "";
            
            if (parentTopic == null) 
                return;
                
            parentTopicTextBox.Text = SolutionsCommon.GetTopicPath(parentTopic);
        }

        void okButton_Click(object sender, EventArgs e)
        {
            if (_solution.KnowledgeBaseType == null)
            {
                // Must set errors here because form validation occurs AFTER OK button on Dialog Button bar is checked for null.
                ErrorProvider.SetError(parentTopicButton, HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(2837, @"Required Field"));
                ErrorProvider.SetIconAlignment(parentTopicButton, ErrorIconAlignment.MiddleRight);

                // After showing the validation message the method returns, so nothing is saved and
                // DialogResult is not set.
                TDE.ShowDialog(this.ValidationErrorMessage, base.Localizer.GetLabelLocalized(619), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The stale error mark is cleared before saving. DialogResult is set to OK only after
            // SaveAndClose returns.
            ErrorProvider.SetError(parentTopicButton, "");

            SaveAndClose();
            DialogResult = DialogResult.OK;
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Public Properties

        public override ApplicationEntity Entity
        {
            // Each read builds a new wrapper whose change type is always Persist.
            get { return new SolutionEntity(this.Solution, EditableObjectChangeType.Persist); }
        }

        #region ISpellChecking Implementation

        protected override TextBoxBase[] ControlsToSpellCheck
        {
            get
            {
                // Full spell checks cover the summary and details boxes. The as-you-type list
                // below holds the same two boxes.
                return new TextBoxBase[]
				{
					summaryTextBox.TextBox,
					detailsMemo.TextBox
				};
            }
        }

        protected override IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get
            {
                return new IAYTTextBox[]
				{
					summaryTextBox.TextBox,
					detailsMemo.TextBox
				};
            }
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a 5-column, 7-row table. The details row takes 60% and the attachments row
        /// 40% of the spare height. Summary updates the solution on validation and IsPrivate on
        /// every change. Each metadata leaf pairs a control with a numeric id in MetadataIds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf okButtonId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf formId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf instructionsLabelId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf parentTopicTextBoxId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf summaryTextBoxId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf detailsMemoId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf parentTopicButtonId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf attachmentsControlId1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf attachmentsControlId2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer attachmentsControlId = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf attachmentsLabelId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf privateCheckBoxId = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer DialogButtonBarId = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.instructionsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.parentTopicTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.summaryTextBox = new BrariVanLabeledAytTextBox();
            this.solutionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.detailsMemo = new BrariVanLabeledAytRichTextBox();
            this.parentTopicButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.attachmentsControl = new BrariVan.Application.Framework.WinForms.BrariVanAttachmentsControl();
            this.attachmentsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.privateCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.solutionBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // instructionsLabel
            // 
            this.instructionsLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.instructionsLabel, 5);
            this.instructionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructionsLabel.Location = new System.Drawing.Point(0, 0);
            this.instructionsLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.instructionsLabel.Name = "instructionsLabel";
            this.instructionsLabel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.instructionsLabel.Size = new System.Drawing.Size(622, 13);
            this.instructionsLabel.TabIndex = 0;
            this.instructionsLabel.Text = "Choose the topic for this solution and then fill in the information";
            // 
            // parentTopicTextBox
            // 
            this.parentTopicTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.parentTopicTextBox.Caption = "Parent Topic:";
            this.tableLayoutPanel1.SetColumnSpan(this.parentTopicTextBox, 4);
            this.parentTopicTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parentTopicTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.parentTopicTextBox.FormKey = null;
            this.parentTopicTextBox.HasPaddingForErrorIcon = false;
            this.parentTopicTextBox.Location = new System.Drawing.Point(0, 23);
            this.parentTopicTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 2);
            this.parentTopicTextBox.Name = "parentTopicTextBox";
            this.parentTopicTextBox.ReadOnly = true;
            this.parentTopicTextBox.Size = new System.Drawing.Size(565, 35);
            this.parentTopicTextBox.TabIndex = 1;
            // 
            // summaryTextBox
            // 
            this.summaryTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.summaryTextBox.Caption = "Summary:";
            this.tableLayoutPanel1.SetColumnSpan(this.summaryTextBox, 5);
            this.summaryTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.solutionBindingSource, "Summary", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.summaryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.summaryTextBox.FormKey = null;
            this.summaryTextBox.HasPaddingForErrorIcon = true;
            this.summaryTextBox.Location = new System.Drawing.Point(0, 68);
            this.summaryTextBox.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.summaryTextBox.Name = "summaryTextBox";
            this.summaryTextBox.Size = new System.Drawing.Size(625, 35);
            this.summaryTextBox.TabIndex = 3;
            // 
            // solutionBindingSource
            // 
            this.solutionBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.Solution);
            // 
            // detailsMemo
            // 
            this.detailsMemo.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.detailsMemo.Caption = "Details:";
            this.tableLayoutPanel1.SetColumnSpan(this.detailsMemo, 5);
            this.detailsMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.solutionBindingSource, "Description", true));
            this.detailsMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.detailsMemo.FormKey = null;
            this.detailsMemo.HasPaddingForErrorIcon = true;
            this.detailsMemo.Location = new System.Drawing.Point(0, 113);
            this.detailsMemo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.detailsMemo.Name = "detailsMemo";
            this.detailsMemo.Size = new System.Drawing.Size(625, 176);
            this.detailsMemo.TabIndex = 4;
            // 
            // parentTopicButton
            // 
            this.parentTopicButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.parentTopicButton.CausesValidation = false;
            this.parentTopicButton.Location = new System.Drawing.Point(575, 37);
            this.parentTopicButton.Margin = new System.Windows.Forms.Padding(10, 0, 20, 0);
            this.parentTopicButton.Name = "parentTopicButton";
            this.parentTopicButton.Size = new System.Drawing.Size(30, 23);
            this.parentTopicButton.TabIndex = 2;
            this.parentTopicButton.Text = "...";
            this.parentTopicButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.parentTopicButton.UseVisualStyleBackColor = true;
            this.parentTopicButton.Click += new System.EventHandler(this.OnSelectParentTopic);
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AutoArrange = true;
            this.attachmentsControl.BaseAttachmentType = BrariVan.Core.BOM.Common.BaseAttachmentType.WorkOrder;
            this.tableLayoutPanel1.SetColumnSpan(this.attachmentsControl, 5);
            this.attachmentsControl.DataBindings.Add(new System.Windows.Forms.Binding("Attachments", this.solutionBindingSource, "Attachments", true));
            this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentsControl.Location = new System.Drawing.Point(0, 339);
            this.attachmentsControl.Margin = new System.Windows.Forms.Padding(0);
            attachmentsControlId1.ComponentName = "insertButton";
            attachmentsControlId1.Id = 1414;
            attachmentsControlId2.ComponentName = "deleteButton";
            attachmentsControlId2.Id = 1415;
            this.attachmentsControl.MetadataIds.Add(attachmentsControlId1);
            this.attachmentsControl.MetadataIds.Add(attachmentsControlId2);
            this.attachmentsControl.Name = "attachmentsControl";
            this.attachmentsControl.SaveSettings = true;
            this.attachmentsControl.SettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.Size = new System.Drawing.Size(625, 125);
            this.attachmentsControl.TabIndex = 7;
            this.attachmentsControl.TextOnly = true;
            this.attachmentsControl.UserSettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.WrapText = true;
            this.attachmentsControl.ConsolidateMetadataIds();
            // 
            // attachmentsLabel
            // 
            this.attachmentsLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.attachmentsLabel, 5);
            this.attachmentsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentsLabel.Location = new System.Drawing.Point(0, 324);
            this.attachmentsLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 2);
            this.attachmentsLabel.Name = "attachmentsLabel";
            this.attachmentsLabel.Size = new System.Drawing.Size(625, 13);
            this.attachmentsLabel.TabIndex = 6;
            this.attachmentsLabel.Text = "_Attachments:";
            // 
            // privateCheckBox
            // 
            this.privateCheckBox.AutoSize = true;
            this.privateCheckBox.CausesDirty = true;
            this.tableLayoutPanel1.SetColumnSpan(this.privateCheckBox, 4);
            this.privateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.solutionBindingSource, "IsPrivate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.privateCheckBox.Location = new System.Drawing.Point(0, 297);
            this.privateCheckBox.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.privateCheckBox.Name = "privateCheckBox";
            this.privateCheckBox.Size = new System.Drawing.Size(59, 17);
            this.privateCheckBox.TabIndex = 5;
            this.privateCheckBox.Text = "Private";
            this.privateCheckBox.UseVisualStyleBackColor = true;
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 474);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            helpButtonId.ComponentName = "helpButton";
            helpButtonId.Id = 1849;
            cancelButtonId.ComponentName = "cancelButton";
            cancelButtonId.Id = 1851;
            okButtonId.ComponentName = "acceptButton";
            okButtonId.Id = 1850;
            this.dialogButtonBar1.MetadataIds.Add(helpButtonId);
            this.dialogButtonBar1.MetadataIds.Add(cancelButtonId);
            this.dialogButtonBar1.MetadataIds.Add(okButtonId);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(625, 43);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.HelpButton_Click);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.okButton_Click);
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.cancelButton_Click);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.instructionsLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.parentTopicTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.summaryTextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.detailsMemo, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.parentTopicButton, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.attachmentsControl, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.attachmentsLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.privateCheckBox, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(625, 464);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // SolutionDetailWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 527);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 1840;
            this.HelpContextId = 7000;
            instructionsLabelId.ComponentName = "instructionsLabel";
            instructionsLabelId.Id = 1841;
            instructionsLabelId.ThisComponent = this.instructionsLabel;
            parentTopicTextBoxId.ComponentName = "BrariVanLabeledTextBox";
            parentTopicTextBoxId.Id = 1842;
            parentTopicTextBoxId.ThisComponent = this.parentTopicTextBox;
            summaryTextBoxId.ComponentName = "BrariVanLabeledAytTextBox";
            summaryTextBoxId.Id = 1844;
            summaryTextBoxId.ThisComponent = this.summaryTextBox;
            detailsMemoId.ComponentName = "BrariVanLabeledAytRichTextBox";
            detailsMemoId.Id = 1845;
            detailsMemoId.ThisComponent = this.detailsMemo;
            parentTopicButtonId.ComponentName = "parentTopicButton";
            parentTopicButtonId.Id = 1843;
            parentTopicButtonId.ThisComponent = this.parentTopicButton;
            attachmentsControlId.ComponentName = "BrariVanAttachmentsControl";
            attachmentsControlId.MetadataIds.Add(attachmentsControlId1);
            attachmentsControlId.MetadataIds.Add(attachmentsControlId2);
            attachmentsControlId.ThisComponent = this.attachmentsControl;
            attachmentsLabelId.ComponentName = "attachmentsLabel";
            attachmentsLabelId.Id = 1846;
            attachmentsLabelId.ThisComponent = this.attachmentsLabel;
            privateCheckBoxId.ComponentName = "privateCheckBox";
            privateCheckBoxId.Id = 7968;
            privateCheckBoxId.ThisComponent = this.privateCheckBox;
            DialogButtonBarId.ComponentName = "DialogButtonBar";
            DialogButtonBarId.MetadataIds.Add(helpButtonId);
            DialogButtonBarId.MetadataIds.Add(cancelButtonId);
            DialogButtonBarId.MetadataIds.Add(okButtonId);
            DialogButtonBarId.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(instructionsLabelId);
            this.MetadataIds.Add(parentTopicTextBoxId);
            this.MetadataIds.Add(summaryTextBoxId);
            this.MetadataIds.Add(detailsMemoId);
            this.MetadataIds.Add(parentTopicButtonId);
            this.MetadataIds.Add(attachmentsControlId);
            this.MetadataIds.Add(attachmentsLabelId);
            this.MetadataIds.Add(privateCheckBoxId);
            this.MetadataIds.Add(DialogButtonBarId);
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "SolutionDetailWindow";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "SolutionDetailWindow";
            this.WindowCaption = "SolutionDetailWindow";
            ((System.ComponentModel.ISupportInitialize)(this.solutionBindingSource)).EndInit();
            this.attachmentsControl.LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
