/*
 * Edits one knowledge-base topic's name and its parent topic. The constructor decides whether the
 * form is read-only. BindFormToData copies the topic's current parent into _parent and shows that
 * parent's path. The "..." button changes only _parent until OK is pressed. OK then moves the
 * topic between the parents' child collections before SaveAndClose. Closing the form unlocks the
 * topic and clears _topic.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using static BrariVan.Application.Framework.AOM.TDE;


namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	///  Dialog for the KnowledgeBaseType object.
	/// </summary>
	public class TopicDetailDialog : BrariVanDialog
	{
		#region Data Members

		private System.ComponentModel.IContainer components;
		private KnowledgeBaseType            _topic;	// the topic being edited
		private BrariVanLabel            titleLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox parentTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox topicTextBox;
		private KnowledgeBaseType           _parent;	// the parent KnowledgeBaseType being edited
		private TableLayoutPanel tableLayoutPanel1;
		private	BrariVanButton	selectParentButton;
		private DialogButtonBar dialogButtonBar1;


		#endregion

		#region Constructor

		/// <summary>
		///  Initializes a new instance of the <see cref="TopicDetailDialog"/> class.
		/// </summary>
		/// <param name="topic">The topic to be edited.</param>
		/// <param name="editableObjectChangeType">The editing type - Edit or New.</param>
		public TopicDetailDialog(KnowledgeBaseType topic, EditableObjectChangeType editableObjectChangeType)
			: base(topic, editableObjectChangeType)
		{
			_topic = topic;
			
			// A new topic is always editable. An existing one is editable only when the user may
			// run ModifyWorkOrder and the topic WasLocked.
			if (editableObjectChangeType == EditableObjectChangeType.Add)
			{
				ReadOnly = false;
			}
			else
			{
				ReadOnly = (!TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ModifyWorkOrder)
							|| !_topic.WasLocked);
			}
			// The controls must exist before the enabled flags below are set, so this call has to
			// come first.
			InitializeComponent();

			selectParentButton.Enabled = !ReadOnly;
			dialogButtonBar1.AcceptButton.Enabled = !ReadOnly;
		}

		#endregion

		#region BindFormToData

		/// <summary>
		/// Populate the form with data from the object.
		/// </summary>
		protected override void BindFormToData()
		{
			// _parent holds the pending parent choice. The topic's real Parent is left alone until
			// okButton_Click, so cancelling leaves the object graph unchanged.
			_parent = _topic.Parent;

			SetParentTopic();
			topicTextBox.Text = _topic.Name;
		}

		#endregion

		#region SetParentTopic

		private void SetParentTopic()
		{
			parentTextBox.Text = SolutionsCommon.GetTopicPath(_parent);
		}
		#endregion

		#region okButton_Click

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// The topic is removed from its old parent first so that it never sits in two
			// collections. If the parent is unchanged, it is removed and re-added to the same
			// collection.
			if (_topic.Parent != null)
			{
				_topic.Parent.KnowledgeBaseTypes.Remove(_topic);
			}
			// When no parent is chosen, the topic is added to no collection.
			if (_parent != null)
			{
				_parent.KnowledgeBaseTypes.Add(_topic);
			}
			
			SaveAndClose();
		}

		#endregion

		#region Persist

		/// <summary>
		/// Override this member to describe how user input from the form is copied
		/// to the business object.  Developers should call the Persist() member of
		/// the BOM, or if it does not have one, assign the contents of the form to the
		/// BOM.
		/// </summary>
		public override void Persist()
		{
			_topic.Name = topicTextBox.Text;
			SolutionsCommon.SaveTopic(_topic, DBSession);
		}

		#endregion
		
		#region selectParentButton_Click

		private void selectParentButton_Click(object sender, System.EventArgs e)
		{
			// The picker starts from the topic's saved parent, not from a choice made earlier in
			// this dialog session.
			KnowledgeBaseType tempTopic = _topic.Parent;
			
			if (SolutionsCommon.PromptForTopic(ref tempTopic, _topic))
			{
				_parent = tempTopic;
				SetParentTopic();
			}
		}

		#endregion

		#region TopicDetailDialog_FormClosed

		private void TopicDetailDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
		        // This runs on every close, including cancel. It releases the lock held for
		        // editing, and the topic reference is dropped afterwards.
		        HelpDeskAddIn.Instance.SolutionsModule.Unlock(_topic);
		       _topic = null;
		}
		#endregion

		#region InitializeComponent

		private void InitializeComponent()
		{
			BrariVan.Application.Framework.WinForms.MetadataLeaf parentTopicTextBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf titleLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf topicTextBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf selectParentButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.parentTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.titleLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.topicTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.selectParentButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.dialogButtonBar1 = new DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// parentTextBox
			// 
			this.parentTextBox.Caption = "Parent Topic:";
			this.tableLayoutPanel1.SetColumnSpan(this.parentTextBox, 3);
			this.parentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.parentTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.parentTextBox.FormKey = null;
			this.parentTextBox.HasPaddingForErrorIcon = false;
			this.parentTextBox.Location = new System.Drawing.Point(0, 46);
			this.parentTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.parentTextBox.Name = "parentTextBox";
			this.parentTextBox.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.parentTextBox.ReadOnly = true;
			this.parentTextBox.Size = new System.Drawing.Size(320, 45);
			this.parentTextBox.TabIndex = 1;
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.titleLabel.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.titleLabel, 4);
			this.titleLabel.IsRequired = false;
			this.titleLabel.Location = new System.Drawing.Point(0, 0);
			this.titleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.titleLabel.Size = new System.Drawing.Size(357, 36);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "Choose the Parent Topic and then type the name for this topic into the field belo" +
				"w.";
			// 
			// topicTextBox
			// 
			this.topicTextBox.Caption = "Topic Name:";
			this.tableLayoutPanel1.SetColumnSpan(this.topicTextBox, 4);
			this.topicTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topicTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.topicTextBox.FormKey = null;
			this.topicTextBox.HasPaddingForErrorIcon = true;
			this.topicTextBox.Location = new System.Drawing.Point(0, 101);
			this.topicTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.topicTextBox.Name = "topicTextBox";
			this.topicTextBox.Size = new System.Drawing.Size(362, 62);
			this.topicTextBox.TabIndex = 3;
			// 
			// selectParentButton
			// 
			this.selectParentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.selectParentButton.Location = new System.Drawing.Point(327, 58);
			this.selectParentButton.Margin = new System.Windows.Forms.Padding(7, 10, 5, 10);
			this.selectParentButton.Name = "selectParentButton";
			this.selectParentButton.Size = new System.Drawing.Size(24, 23);
			this.selectParentButton.TabIndex = 2;
			this.selectParentButton.Text = "...";
			this.selectParentButton.UseVisualStyleBackColor = true;
			this.selectParentButton.Click += new System.EventHandler(this.selectParentButton_Click);
			// 
			// dialogButtonBar1
			// 
			this.dialogButtonBar1.AutoSize = true;
			this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar1.FormDefaultButtons = true;
			this.dialogButtonBar1.Location = new System.Drawing.Point(10, 173);
			this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadataLeaf.ComponentName = "helpButton";
			helpButtonMetadataLeaf.Id = 1857;
			cancelButtonMetadataLeaf.ComponentName = "cancelButton";
			cancelButtonMetadataLeaf.Id = 1859;
			acceptButtonMetadataLeaf.ComponentName = "acceptButton";
			acceptButtonMetadataLeaf.Id = 1858;
			this.dialogButtonBar1.MetadataIds.Add(helpButtonMetadataLeaf);
			this.dialogButtonBar1.MetadataIds.Add(cancelButtonMetadataLeaf);
			this.dialogButtonBar1.MetadataIds.Add(acceptButtonMetadataLeaf);
			this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar1.Name = "dialogButtonBar1";
			this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar1.Size = new System.Drawing.Size(377, 43);
			this.dialogButtonBar1.TabIndex = 1;
			this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.HelpButton_Click);
			this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.okButton_Click);
			this.dialogButtonBar1.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.99204F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.14058F));
			this.tableLayoutPanel1.Controls.Add(this.parentTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.titleLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.topicTextBox, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.selectParentButton, 3, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(377, 163);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// TopicDetailDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 226);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.FormMetadataId = 1852;
            this.HelpContextId = 7000;
			parentTopicTextBoxMetadataLeaf.ComponentName = "BrariVanLabeledTextBox";
			parentTopicTextBoxMetadataLeaf.Id = 1854;
			parentTopicTextBoxMetadataLeaf.ThisComponent = this.parentTextBox;
			titleLabelMetadataLeaf.ComponentName = "titleLabel";
			titleLabelMetadataLeaf.Id = 1853;
			titleLabelMetadataLeaf.ThisComponent = this.titleLabel;
			topicTextBoxMetadataLeaf.ComponentName = "BrariVanLabeledTextBox";
			topicTextBoxMetadataLeaf.Id = 1856;
			topicTextBoxMetadataLeaf.ThisComponent = this.topicTextBox;
			selectParentButtonMetadataLeaf.ComponentName = "selectParentButton";
			selectParentButtonMetadataLeaf.Id = 1855;
			selectParentButtonMetadataLeaf.ThisComponent = this.selectParentButton;
			dialogButtonBarMetadataContainer.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadataContainer.MetadataIds.Add(helpButtonMetadataLeaf);
			dialogButtonBarMetadataContainer.MetadataIds.Add(cancelButtonMetadataLeaf);
			dialogButtonBarMetadataContainer.MetadataIds.Add(acceptButtonMetadataLeaf);
			dialogButtonBarMetadataContainer.ThisComponent = this.dialogButtonBar1;
			this.MetadataIds.Add(parentTopicTextBoxMetadataLeaf);
			this.MetadataIds.Add(titleLabelMetadataLeaf);
			this.MetadataIds.Add(topicTextBoxMetadataLeaf);
			this.MetadataIds.Add(selectParentButtonMetadataLeaf);
			this.MetadataIds.Add(dialogButtonBarMetadataContainer);
			this.MinimumSize = new System.Drawing.Size(324, 235);
			this.Name = "TopicDetailDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "TopicDetailDialog";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TopicDetailDialog_FormClosed);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region HelpButton_Click

		private void HelpButton_Click(object sender, EventArgs e)
		{
			Help();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
		
			base.Dispose(disposing);
		}

		#endregion
	}
}
