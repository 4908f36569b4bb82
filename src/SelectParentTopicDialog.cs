/*
 * Shows the knowledge base topic tree so the user can pick a new parent for a topic, or add a
 * topic and name it in place. BindFormToData fills the tree and focuses ParentTopic's node when it
 * is found. OK walks the chosen node's parent chain to refuse a parent that is TheTopic or one of
 * its descendants, then stores the choice in ParentTopic. Add runs the NewTopic command without
 * its own UI, appends a node under the focused one and opens the inline editor. The editor events
 * then check the name's length and save it when the editor closes.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using DevExpress.Data;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;
	
	using BrariVan.Core.BOM.HelpDesk;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Application.Framework.WinForms.Common;

	/// <summary>Dialog for choosing the parent topic of a knowledge base topic.</summary>
	public class SelectParentTopicDialog : BrariVanDialog
	{
		#region Members
		/// <summary>
		/// Ids of localized strings: the first two go to HelpDeskCommon.GetMetaString, the last two
		/// to the localizer, which falls back to built-in English text.
		/// </summary>
		private const int InvalidParentCaptionId = 1920;
		private const int InvalidParentMessageId = 1921;
		private const int MaxLengthErrorMessageId = 2966;
		private const int MinLengthErrorMessageId = 4780;
		/// <summary>
		/// Upper bound on a topic name's length, measured after trimming; the lower bound is one
		/// character.
		/// </summary>
		private const int MaxTopicLength = 30;
		/// <summary>
		/// On entry, the topic whose node is focused when the tree is bound; after OK, the chosen
		/// topic, or null when no node was focused.
		/// </summary>
		private KnowledgeBaseType _parentTopic;
		/// <summary>
		/// Topic being moved; when null, IsValidParent accepts any choice.
		/// </summary>
		private KnowledgeBaseType _theTopic;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;
		private BrariVanLabel _brariVanLabel1;
		private TreeListColumn topicColumn;
		private BrariVanButton helpButton;
		private BrariVanButton addButton;
		private BrariVanButton cancelButton;
		private BrariVanButton okButton;
		private System.Windows.Forms.ImageList solutionsImageList;
		private BrariVanTreeList topicTree;
		#endregion

		#region Properties
		/// <summary>Gets or sets the parent topic.</summary>
		/// <value>The parent topic.</value>
		public KnowledgeBaseType ParentTopic
		{
			get
			{
				return this._parentTopic;
			}

			set
			{
				this._parentTopic = value;
			}
		}

		/// <summary>Gets or sets the topic.</summary>
		/// <value>The topic.</value>
		public KnowledgeBaseType TheTopic
		{
			get
			{
				return this._theTopic;
			}

			set
			{
				this._theTopic = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>Initializes a new instance of the <see cref="T:SelectParentTopicDialog"/> class.</summary>
		public SelectParentTopicDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			
			// Runs after InitializeComponent because the image list, which the tree uses for its
			// select and state images, is created there.
			this.BuildImageList();
		}
		#endregion

		#region TopicTree
		/// <summary>Builds the image list.</summary>
		private void BuildImageList()
		{
			// Clearing first keeps images from being added twice if this runs again.
			this.solutionsImageList.Images.Clear();
			this.solutionsImageList.Images.AddRange(new Image[]	{
																	Properties.Resources.TopicClosed,
																	Properties.Resources.TopicOpen,
																	Properties.Resources.Element
																}
				);
		}
		#endregion

		#region Dialog Utility Methods
		/// <summary>Binds the form to data.</summary>
		protected override void BindFormToData()
		{
			this.PopulateTopicTree();
		}

		/// <summary>Populates the topic tree.</summary>
		private void PopulateTopicTree()
		{
			// If ParentTopic is null or has no node in the tree, the focus is left as the tree
			// sets it.
			SolutionsCommon.PopulateKBTypeTree(this.topicTree);
				
			if(this.ParentTopic != null)
			{
				TreeListNode node = SolutionsCommon.FindTopic(this.topicTree, this.ParentTopic);
				if(node != null)
				{
					this.topicTree.FocusedNode = node;
				}
			}
		}
		#endregion
		
		#region GridClick
		/// <summary>Handles the Click event of the okButton control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Each node's Tag holds its KnowledgeBaseType; with no focused node the choice is
			// null, which IsValidParent accepts.
			KnowledgeBaseType selectedTopic = this.topicTree.FocusedNode != null ? this.topicTree.FocusedNode.Tag as KnowledgeBaseType : null;

			if(!this.IsValidParent(this.TheTopic, selectedTopic))
			{
				TDE.ShowDialog(HelpDeskCommon.GetMetaString(InvalidParentMessageId),
					HelpDeskCommon.GetMetaString(InvalidParentCaptionId),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

				// DialogResult is left unchanged, so the dialog stays open for another choice.
				return;
			}

			this.ParentTopic = selectedTopic;
			// Setting DialogResult closes the modal dialog; Cancel leaves ParentTopic as it was.
			this.DialogResult = DialogResult.OK;
		}
		
		/// <summary>Determines whether [is valid parent] [the specified current topic].</summary>
		/// <param name="currentTopic">The current topic.</param>
		/// <param name="newParentTopic">The new parent topic.</param>
		/// <returns>
		/// 	<c>true</c> if [is valid parent] [the specified current topic]; otherwise, <c>false</c>.
		/// </returns>
		private bool IsValidParent(KnowledgeBaseType currentTopic, KnowledgeBaseType newParentTopic)
		{
			if(currentTopic != null)
			{
				// Climbs from the proposed parent to the top through Parent, comparing Ids, so
				// different instances of the same topic still match. Example: A has child B;
				// choosing B visits B, then A, matches A and returns false; choosing A itself
				// fails on the first step.
				for(KnowledgeBaseType thisParent = newParentTopic; thisParent != null; thisParent = thisParent.Parent)
				{
					if(thisParent.Id == currentTopic.Id)
					{
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>Handles the Click event of the addButton control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void addButton_Click(object sender, EventArgs e)
		{
			KnowledgeBaseType currentTopic = null;
			if (this.topicTree.FocusedNode != null)
			{
				currentTopic = this.topicTree.FocusedNode.Tag as KnowledgeBaseType;
			}

			KnowledgeBaseType topic = null;

			// If no command named NewTopic exists or it is another type, topic stays null and
			// nothing is added.
			NewTopicCommand cmd = HelpDeskAddIn.Instance.SolutionsModule.Commands["NewTopic"] as NewTopicCommand;
			if (cmd != null)
			{
				cmd.ParentTopic = currentTopic;
				// With ShowUI off, the command creates the topic under currentTopic and hands it
				// back through Result.
				cmd.ShowUI = false;
				cmd.Execute(null);

				topic = cmd.Result as KnowledgeBaseType;
			}

			if (topic != null)
			{
				// The node goes under the focused node, or at the top level when nothing is
				// focused, with meta string 1873 as a temporary caption until the user renames it.
				TreeListNode node = this.topicTree.AppendNode(new object[] { HelpDeskCommon.GetMetaString(1873) }, this.topicTree.FocusedNode);
				node.Tag = topic;
				this.topicTree.FocusedNode = node;
				// ShowingEditor allows this because the new node's Tag is already set; once
				// validated, HiddenEditor saves the typed name.
				this.topicTree.ShowEditor();
			}
		}
		
		/// <summary>Handles the HiddenEditor event of the topicTree control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void topicTree_HiddenEditor(object sender, System.EventArgs e)
		{
			TreeList tree = sender as TreeList;
			if(tree == null) 
			{
				return;
			}

			// Runs when the inline editor closes; the name in column 0 is saved through
			// SolutionsCommon.SaveTopic at once, whether the dialog later ends with OK or Cancel.
			KnowledgeBaseType topic = tree.FocusedNode.Tag as KnowledgeBaseType;
			if(topic == null) 
			{
				return;
			}

			// Save Topic Name
			topic.Name = tree.FocusedNode.GetValue(0) as string;
			SolutionsCommon.SaveTopic(topic);
		}

		/// <summary>Handles the ShowingEditor event of the topicTree control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
		private void topicTree_ShowingEditor(object sender, CancelEventArgs e)
		{
			// Editing is refused unless the sender is a TreeList whose focused node carries a
			// KnowledgeBaseType.
			e.Cancel = true;

			TreeList tree = sender as TreeList;
			if(tree != null) 
			{
				KnowledgeBaseType topic = tree.FocusedNode.Tag as KnowledgeBaseType;
				e.Cancel = (topic == null);
			}
		}
		
		/// <summary>Handles the ValidatingEditor event of the topicTree control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs"/> instance containing the event data.</param>
		private void topicTree_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			// Valid only when the trimmed text has 1 to 30 characters: "   " trims to 0 and gets
			// the blank message; 31 characters gets the maximum message.
			e.Valid = (e.Value.ToString().Trim().Length <= MaxTopicLength && e.Value.ToString().Trim().Length > 0);

			if (e.Value.ToString().Trim().Length > MaxTopicLength)
			{
				string defaultMessage = string.Format("Maximum allowed characters {0} exceeded.", MaxTopicLength);
				e.ErrorText = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(MaxLengthErrorMessageId, defaultMessage);
			}
			else if(e.Value.ToString().Trim().Length == 0)
			{
				string defaultMessage = string.Format("Topic name cannot be left blank.  Please enter a topic name.");
				e.ErrorText = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(MinLengthErrorMessageId, defaultMessage);
			}
			else
			{
				// An empty error text goes with a valid value.
				e.ErrorText = "";
			}
		}

		#endregion
		
		#region ButtonClickHandlers
		/// <summary>Handles the Click event of the helpButton control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void helpButton_Click(object sender, System.EventArgs e)
		{
			this.Help();
		}
		#endregion

		#region windows
		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the image list, so disposing it releases the images too.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Designer layout: Enter triggers okButton, whose validation runs in okButton_Click, and
		/// Escape triggers cancelButton, whose DialogResult of Cancel closes the dialog. Each
		/// MetadataLeaf ties a control to its metadata Id.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataLeaf okButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf addButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf labelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this.okButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.cancelButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.helpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this._brariVanLabel1 = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.topicTree = new BrariVan.Application.Framework.WinForms.Common.BrariVanTreeList();
			this.topicColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.solutionsImageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.topicTree)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(336, 317);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "&OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(417, 317);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.Location = new System.Drawing.Point(417, 288);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.helpButton.Location = new System.Drawing.Point(8, 317);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 4;
			this.helpButton.Text = "&Help";
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// _brariVanLabel1
			// 
			this._brariVanLabel1.AutoSize = true;
			this._brariVanLabel1.Location = new System.Drawing.Point(13, 4);
			this._brariVanLabel1.Name = "_brariVanLabel1";
			this._brariVanLabel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this._brariVanLabel1.Size = new System.Drawing.Size(263, 33);
			this._brariVanLabel1.TabIndex = 0;
			this._brariVanLabel1.Text = "Choose a topic from the list below or add a new Topic.";
			// 
			// topicTree
			// 
			this.topicTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.topicTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.topicColumn});
			this.topicTree.Location = new System.Drawing.Point(8, 37);
			this.topicTree.Name = "topicTree";
			this.topicTree.OptionsBehavior.ImmediateEditor = false;
			this.topicTree.OptionsView.ShowColumns = false;
			this.topicTree.OptionsView.ShowHorzLines = false;
			this.topicTree.OptionsView.ShowIndicator = false;
			this.topicTree.OptionsView.ShowVertLines = false;
			this.topicTree.SelectImageList = this.solutionsImageList;
			this.topicTree.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
			this.topicTree.Size = new System.Drawing.Size(484, 245);
			this.topicTree.StateImageList = this.solutionsImageList;
			this.topicTree.TabIndex = 0;
			this.topicTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.topicTree_ShowingEditor);
			this.topicTree.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.topicTree_ValidatingEditor);
			this.topicTree.HiddenEditor += new System.EventHandler(this.topicTree_HiddenEditor);
			// 
			// topicColumn
			// 
			this.topicColumn.Caption = "Topic";
			this.topicColumn.FieldName = "Topic";
			this.topicColumn.MinWidth = 64;
			this.topicColumn.Name = "topicColumn";
			this.topicColumn.Visible = true;
			this.topicColumn.VisibleIndex = 0;
			this.topicColumn.Width = 129;
			// 
			// solutionsImageList
			// 
			this.solutionsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.solutionsImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.solutionsImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// SelectParentTopicDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(504, 352);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.topicTree);
			this.Controls.Add(this._brariVanLabel1);
			this.FormMetadataId = 1834;
			this.HelpContextId = 7000;
			okButtonMetadata.ComponentName = "okButton";
			okButtonMetadata.Id = 1838;
			okButtonMetadata.ThisComponent = this.okButton;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 1839;
			cancelButtonMetadata.ThisComponent = this.cancelButton;
			addButtonMetadata.ComponentName = "addButton";
			addButtonMetadata.Id = 1836;
			addButtonMetadata.ThisComponent = this.addButton;
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 1837;
			helpButtonMetadata.ThisComponent = this.helpButton;
			labelMetadata.ComponentName = "_brariVanLabel1";
			labelMetadata.Id = 1835;
			labelMetadata.ThisComponent = this._brariVanLabel1;
			this.MetadataIds.Add(okButtonMetadata);
			this.MetadataIds.Add(cancelButtonMetadata);
			this.MetadataIds.Add(addButtonMetadata);
			this.MetadataIds.Add(helpButtonMetadata);
			this.MetadataIds.Add(labelMetadata);
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "SelectParentTopicDialog";
			this.Text = "SelectParentTopicDialog";
			((System.ComponentModel.ISupportInitialize)(this.topicTree)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
