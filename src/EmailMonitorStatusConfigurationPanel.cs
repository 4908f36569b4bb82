/*
 * Lets an administrator choose which work-order fields go into e-mail monitor status updates, set
 * their order, and toggle a checkbox bound to the e-mail monitor configuration. PreBindPanelToData
 * fetches the configuration object, and BindPanelToData must then run to bind the checkbox and
 * build two lists. The available list comes from a fixed comma-separated field list, the selected
 * list from the stored comma-separated string, and every selected field is removed from the
 * available list. The add, remove and move handlers change these two bound collections and report
 * panel changes. Save joins the selected names back into one string and writes it when the panel
 * is dirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Utility.Common;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class EmailMonitorStatusConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		/// <summary>
		/// Fields offered but not chosen, with IsSorted set on the collection.
		/// </summary>
		private BindingCollection<StatusFieldElement> _availableElements;
		/// <summary>
		/// Chosen fields in the order Save writes them.
		/// </summary>
		private BindingCollection<StatusFieldElement> _selectedElements;
		/// <summary>
		/// Set by PreBindPanelToData; BindPanelToData and Save both read it.
		/// </summary>
		private EmailMonitorSettingsConfiguration _eMailMonitorConfiguration;
		/// <summary>
		/// TECHNOTES skips the hash-derived id in GetMetaDataId and gets this fixed id instead.
		/// </summary>
		private const int TechNotesMetadataId = 7976;
		private const string TechNotesField = "TECHNOTES";
		private const int StatusPanelTitleMetadataId = 3523;
		private const int _panelHelpContextId = 1009;
		private const string FieldDescription = "DESCRIPT";
		private const string LocalizedNameField = "LocalizedName";
		private const string CommaSeparator = ",";
		private const string DotSeparator = ".";
		private const string TasksTablename = "TASKS";
		/// <summary>
		/// The full pool of offered field names, split on commas in SetupListBoxes.
		/// </summary>
		private const string DefaultStatusFields = "DESCRIPT,TECHNOTES,ATTACHCOUNT,AGENTDATE,AGENTLEVEL,DEPT,DEPT_NUM,EMAILADDR,PHONE_EXT,AWS_NUM,WOID,PHONE,WOTYPE3,CHARGE,CLSDBY,COMPLETED,WO_DATE1,WO_DATE2,ASSNDATE,CLSDDATE,DUEDATE,REQDATE,OPENDATE,ELAPSEMIN,ELAPSETIME,FT,HOURS,WO_INT1,LOCATION,COMPFLAG,LOOKUP1,LOOKUP2,TaskLookup3,TaskLookup4,TaskLookup5,TaskLookup6,TaskLookup7,TaskLookup8,MODIBY,MODIDATE,WO_NUM1,OPENBY,PARENTWOID,PRIORITY,RATE,REQUEST,NOTE,STATUS,WOTYPE2,TASK,RESPONS,WO_TEXT1,WO_TEXT2,WO_TEXT3,WO_TEXT4,WO_TEXT5,WO_TEXT6,TYPE,GUIDO,USERID,WS_NUM,WO_NUM";

		/// <summary>
		/// Pairs a field name with its metadata id and display text. Equals and GetHashCode use
		/// only FieldName, with an ordinal, case-sensitive comparison, so Contains and Remove match
		/// elements built separately from the same name.
		/// </summary>
		public class StatusFieldElement
		{
			private string _localizedName;
			private string _fieldName;
			private int _metaDataId;
			public string LocalizedName { get => _localizedName; set => _localizedName = value; }
			public string FieldName { get => _fieldName; set => _fieldName = value; }
			public int MetaDataId { get => _metaDataId; set => _metaDataId = value; }
			public override bool Equals(object obj)
			{
				return obj != null && obj is StatusFieldElement && this.FieldName == ((StatusFieldElement)obj).FieldName;
			}

			public override int GetHashCode()
			{
				return FieldName.GetHashCode();
			}
		}

		public EmailMonitorStatusConfigurationPanel()
		{
			this.InitializeComponent();
			this.Name = "EMailMonitorStatusConfigurationPanel";
			_smallIcon = Properties.Resources.WorkOrderStatusUpdates_16x16;
			_largeImage = Properties.Resources.WorkOrderStatusUpdates_48x48;
			_helpContextId = _panelHelpContextId;
			_title = HelpDeskAddIn.Instance.Localizer.GetLocalizedString(StatusPanelTitleMetadataId, LocalizerDataType.UserInterface);
		}

		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			return new ConfigurationPanelDescriptor(
				HelpDeskConfigurationPanelFactory.Instance,
				"EMailMonitorStatusConfigurationPanel",
				StatusPanelTitleMetadataId,
				Properties.Resources.WorkOrderStatusUpdates_16x16);
		}

		protected override void PreBindPanelToData()
		{
			_eMailMonitorConfiguration = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.EmailMonitorConfiguration;
		}

		/// <summary>
		/// The checkbox's Checked binding to IncludeUpdateAndStatusCheckLinks reads through this
		/// binding source. CheckedChanged is hooked only after the data source is set, so events
		/// raised while binding do not reach the handler.
		/// </summary>
		protected override void BindPanelToData()
		{
			emailMonitorConfigurationBindingSource.DataSource = _eMailMonitorConfiguration;

			SetupListBoxes();

			enabledCheckBox.CheckedChanged += this.enabledCheckBox_CheckedChanged;
		}

		private void SetupListBoxes()
		{
			_availableElements = new BindingCollection<StatusFieldElement>();
			_availableElements.IsSorted = true;
			StatusFieldElement element = new StatusFieldElement();
			string field = DefaultStatusFields;
			if (field != null)
			{
				// StringSplitOptions.None keeps empty entries, and the IsNullOrEmpty check then
				// skips them, so "A,,B" yields two elements.
				string[] arrarr = field.Split(new string[] { CommaSeparator }, StringSplitOptions.None);
				foreach (string str in arrarr)
				{
					if (!string.IsNullOrEmpty(str))
					{
						element = new StatusFieldElement();
						element.FieldName = str;
						element.MetaDataId = GetMetaDataId(element.FieldName);
						element.LocalizedName = HelpDeskAddIn.Instance.Localizer.GetLocalizedString(element.MetaDataId, LocalizerDataType.UserInterface);
						_availableElements.Add(element);
					}
				}
			}
			else
			{
				element.FieldName = FieldDescription;
				element.MetaDataId = GetMetaDataId(element.FieldName);
				element.LocalizedName = HelpDeskAddIn.Instance.Localizer.GetLocalizedString(element.MetaDataId, LocalizerDataType.UserInterface);
				_availableElements.Add(element);
			}

			_selectedElements = new BindingCollection<StatusFieldElement>();

			// A null stored string selects DESCRIPT alone. An empty string splits to a single
			// empty entry and leaves the selected list empty.
			field = _eMailMonitorConfiguration.StatusFields;
			if (field != null)
			{
				string[] arr = field.Split(new string[] { CommaSeparator }, StringSplitOptions.None);
				foreach (string str in arr)
				{
					if (!string.IsNullOrEmpty(str))
					{
						element = new StatusFieldElement();
						element.FieldName = str;
						element.MetaDataId = GetMetaDataId(element.FieldName);
						element.LocalizedName = HelpDeskAddIn.Instance.Localizer.GetLocalizedString(element.MetaDataId, LocalizerDataType.UserInterface);
						_selectedElements.Add(element);
					}

				}
			}
			else
			{
				element = new StatusFieldElement();
				element.FieldName = FieldDescription;
				element.MetaDataId = GetMetaDataId(element.FieldName);
				element.LocalizedName = HelpDeskAddIn.Instance.Localizer.GetLocalizedString(element.MetaDataId, LocalizerDataType.UserInterface);
				_selectedElements.Add(element);

			}

			// Matching is by FieldName. A stored name missing from the default list appears only
			// in the selected list.
			foreach (StatusFieldElement selectedElement in _selectedElements)
			{
				if (_availableElements.Contains(selectedElement))
				{
					_availableElements.Remove(selectedElement);
				}
			}

			// A double-click runs the same handler as the Add or Remove button.
			availableContentListBox.ListBox.DoubleClick += this.addContentButton_Click;
			selectedContentListBox.ListBox.DoubleClick += this.removeContentButton_Click;

			availableContentListBox.DisplayMember = LocalizedNameField;
			availableContentListBox.DataSource = _availableElements;

			selectedContentListBox.DisplayMember = availableContentListBox.DisplayMember;
			selectedContentListBox.DataSource = _selectedElements;
			// ListChanged is hooked last, so filling the lists above does not report a panel
			// change.
			_selectedElements.ListChanged += this._selectedElements_ListChanged;
		}

		#region "Methods"

		/// <summary>
		/// Moves the item by removing and reinserting it, then moves the selection highlight to
		/// follow it. Example: [A,B,C] with 0→1 becomes [B,C] and then [B,A,C]. Each RemoveAt and
		/// Insert raises ListChanged, which marks the panel changed.
		/// </summary>
		private void SwapPositionsInList(int oldIndex, int newIndex)
		{
			if (oldIndex != newIndex)
			{
				StatusFieldElement item = _selectedElements[oldIndex];
				_selectedElements.RemoveAt(oldIndex);
				_selectedElements.Insert(newIndex, item);

				selectedContentListBox.ListBox.SetSelected(oldIndex, false);
				selectedContentListBox.ListBox.SetSelected(newIndex, true);
			}
		}

		/// <summary>
		/// Both buttons depend only on the count, not on which rows are selected. With zero or one
		/// selected element, both are disabled.
		/// </summary>
		private void UpdateMoveButtonsEnabledState()
		{
			moveDownButton.Enabled = _selectedElements.Count > 1;
			moveUpButton.Enabled = _selectedElements.Count > 1;
		}

		/// <summary>
		/// Names are joined in list order, so DESCRIPT then TECHNOTES gives "DESCRIPT,TECHNOTES".
		/// An empty list gives "".
		/// </summary>
		private string GetSelectedFieldList()
		{
			int count = _selectedElements.Count;
			string[] fieldslist = new string[count];
			int index = 0;
			foreach (StatusFieldElement fieldElement in _selectedElements)
			{
				fieldslist[index] = fieldElement.FieldName;
				index++;
			}
			string fieldlist = string.Join(CommaSeparator, fieldslist);
			return fieldlist;
		}

		/// <summary>
		/// TECHNOTES matches in any case and returns 7976. Any other name becomes "TASKS." plus the
		/// name, is uppercased and hashed, and the hash is made non-positive.
		/// </summary>
		public int GetMetaDataId(string fieldName)
		{
			if (fieldName.Equals(TechNotesField, StringComparison.CurrentCultureIgnoreCase))
			{
				return TechNotesMetadataId;
			}
			string metadataName;
			if (!string.IsNullOrEmpty(TasksTablename))
			{
				metadataName = TasksTablename + DotSeparator + fieldName;
			}
			else
			{
				metadataName = fieldName;
			}
			if (!string.IsNullOrEmpty(metadataName))
			{
				int code = metadataName.ToUpper().GetHashCode();
				// Positive hashes are negated, so derived ids are always zero or negative and
				// never equal a positive fixed id such as 7976.
				if (code > 0)
				{
					code = -code;
				}
				return code;
			}
			return -1;
		}

		#endregion

		#region "IConfigurationPanel Members"

		string IConfigurationPanel.Name
		{
			get { return Name; }
		}

		public void Cancel()
		{
		}

		/// <summary>
		/// The checkbox value reaches the configuration through its data binding, so only the field
		/// list is copied here before SaveChanges.
		/// </summary>
		public void Save()
		{
			if (this.IsDirty)
			{
				string fieldList = this.GetSelectedFieldList();
				_eMailMonitorConfiguration.StatusFields = fieldList;
				_eMailMonitorConfiguration.SaveChanges();
				DoPanelChanged(ConfigurationPanelChangeType.Save);
			}
		}

		#endregion

		#region "Events"

		/// <summary>
		/// Every add, remove or reorder of the selected list marks the panel data changed and
		/// refreshes the move buttons.
		/// </summary>
		private void _selectedElements_ListChanged(object sender, ListChangedEventArgs e)
		{
			base.DoPanelChanged(ConfigurationPanelChangeType.PanelData);
			this.UpdateMoveButtonsEnabledState();
		}

		private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			base.DoPanelChanged(ConfigurationPanelChangeType.PanelData);

		}

		/// <summary>
		/// The selected items are copied first because removing them from the bound list changes
		/// SelectedItems during enumeration. Moved items are appended to the end of the selected
		/// list.
		/// </summary>
		private void addContentButton_Click(object sender, EventArgs e)
		{
			BindingCollection<StatusFieldElement> toSwap = new BindingCollection<StatusFieldElement>();
			foreach (StatusFieldElement item in availableContentListBox.SelectedItems)
			{
				toSwap.Add(item);
			}
			foreach (StatusFieldElement item in toSwap)
			{
				_availableElements.Remove(item);
				_selectedElements.Add(item);
			}
			DoPanelChanged(ConfigurationPanelChangeType.PanelData);
		}

		/// <summary>
		/// Mirrors the add handler: items leave the selected list and go back to the available
		/// list.
		/// </summary>
		private void removeContentButton_Click(object sender, EventArgs e)
		{
			BindingCollection<StatusFieldElement> toSwap = new BindingCollection<StatusFieldElement>();
			foreach (StatusFieldElement item in selectedContentListBox.SelectedItems)
			{
				toSwap.Add(item);
			}
			foreach (StatusFieldElement item in toSwap)
			{
				_selectedElements.Remove(item);
				_availableElements.Add(item);
			}
			DoPanelChanged(ConfigurationPanelChangeType.PanelData);
		}

		private void moveDownButton_Click(object sender, EventArgs e)
		{
			selectedContentListBox.BeginUpdate();

			try
			{
				// Walking from the last selected index down lets each item move into a slot that
				// has already been vacated. Example: with rows 1 and 2 selected out of 4, row 2
				// moves to 3, then row 1 moves to 2. If the last row is selected, the loop stops
				// at once and nothing moves. The panel-changed call still runs afterwards.
				for (int index = selectedContentListBox.SelectedIndices.Count - 1; index > -1; index--)
				{
					int oldIndex = selectedContentListBox.SelectedIndices[index];
					int newIndex = oldIndex + 1;

					if (newIndex >= selectedContentListBox.Items.Count)
					{
						break;
					}

					this.SwapPositionsInList(oldIndex, newIndex);
				}
			}
			finally
			{
				selectedContentListBox.EndUpdate();
			}
			DoPanelChanged(ConfigurationPanelChangeType.PanelData);
		}

		private void moveUpButton_Click(object sender, EventArgs e)
		{
			selectedContentListBox.BeginUpdate();

			try
			{
				// Walks from the first selected index up. If row 0 is selected, the loop stops at
				// once and no selected item moves.
				for (int index = 0; index < selectedContentListBox.SelectedIndices.Count; index++)
				{
					int oldIndex = selectedContentListBox.SelectedIndices[index];
					int newIndex = oldIndex - 1;

					if (newIndex < 0)
					{
						break;
					}

					this.SwapPositionsInList(oldIndex, newIndex);

				}
			}
			finally
			{
				selectedContentListBox.EndUpdate();
			}
			DoPanelChanged(ConfigurationPanelChangeType.PanelData);
		}


		#endregion

		#region Windows Form Designer generated code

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
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the two list boxes sit in the outer columns with the add and remove
		/// buttons between them, and the move buttons in a row below. Each control is paired with a
		/// numeric id in MetadataIds, and ConsolidateMetadataIds runs after all ids are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailMonitorStatusConfigurationPanel));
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
			this.selectedContentListBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledListBox();
			this.availableContentListBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledListBox();
			this.addContentButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.removeContentButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.moveUpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.moveDownButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.instructionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.enabledCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this.emailMonitorConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.listLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.emailMonitorConfigurationBindingSource)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// selectedContentListBox
			// 
			this.selectedContentListBox.Caption = "Selected content:";
			this.selectedContentListBox.DataSource = null;
			this.selectedContentListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectedContentListBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.selectedContentListBox.FormKey = null;
			this.selectedContentListBox.HasPaddingForErrorIcon = false;
			this.selectedContentListBox.Location = new System.Drawing.Point(323, 10);
			this.selectedContentListBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.selectedContentListBox.Name = "selectedContentListBox";
			this.selectedContentListBox.SelectedIndex = -1;
			this.selectedContentListBox.SelectedItem = null;
			this.selectedContentListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.selectedContentListBox.Size = new System.Drawing.Size(229, 126);
			this.selectedContentListBox.TabIndex = 6;
			// 
			// availableContentListBox
			// 
			this.availableContentListBox.Caption = "Available content:";
			this.availableContentListBox.DataSource = null;
			this.availableContentListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.availableContentListBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.availableContentListBox.FormKey = null;
			this.availableContentListBox.HasPaddingForErrorIcon = false;
			this.availableContentListBox.Location = new System.Drawing.Point(0, 10);
			this.availableContentListBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.availableContentListBox.Name = "availableContentListBox";
			this.availableContentListBox.SelectedIndex = -1;
			this.availableContentListBox.SelectedItem = null;
			this.availableContentListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.availableContentListBox.Size = new System.Drawing.Size(228, 126);
			this.availableContentListBox.Sorted = true;
			this.availableContentListBox.TabIndex = 3;
			// 
			// addContentButton
			// 
			this.addContentButton.AutoSize = true;
			this.addContentButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.addContentButton.Location = new System.Drawing.Point(0, 0);
			this.addContentButton.Margin = new System.Windows.Forms.Padding(0);
			this.addContentButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.addContentButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.addContentButton.Name = "addContentButton";
			this.addContentButton.Size = new System.Drawing.Size(75, 23);
			this.addContentButton.TabIndex = 4;
			this.addContentButton.Text = "Add";
			this.addContentButton.UseVisualStyleBackColor = true;
			this.addContentButton.Click += new System.EventHandler(this.addContentButton_Click);
			// 
			// removeContentButton
			// 
			this.removeContentButton.AutoSize = true;
			this.removeContentButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.removeContentButton.Location = new System.Drawing.Point(0, 33);
			this.removeContentButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.removeContentButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.removeContentButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.removeContentButton.Name = "removeContentButton";
			this.removeContentButton.Size = new System.Drawing.Size(75, 23);
			this.removeContentButton.TabIndex = 5;
			this.removeContentButton.Text = "Remove";
			this.removeContentButton.UseVisualStyleBackColor = true;
			this.removeContentButton.Click += new System.EventHandler(this.removeContentButton_Click);
			// 
			// moveUpButton
			// 
			this.moveUpButton.AutoSize = true;
			this.moveUpButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.moveUpButton.Location = new System.Drawing.Point(477, 0);
			this.moveUpButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.moveUpButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.moveUpButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.moveUpButton.Name = "moveUpButton";
			this.moveUpButton.Size = new System.Drawing.Size(75, 23);
			this.moveUpButton.TabIndex = 8;
			this.moveUpButton.Text = "Move Up";
			this.moveUpButton.UseVisualStyleBackColor = true;
			this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
			// 
			// moveDownButton
			// 
			this.moveDownButton.AutoSize = true;
			this.moveDownButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.moveDownButton.Location = new System.Drawing.Point(392, 0);
			this.moveDownButton.Margin = new System.Windows.Forms.Padding(0);
			this.moveDownButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.moveDownButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.moveDownButton.Name = "moveDownButton";
			this.moveDownButton.Size = new System.Drawing.Size(75, 23);
			this.moveDownButton.TabIndex = 7;
			this.moveDownButton.Text = "Move Down";
			this.moveDownButton.UseVisualStyleBackColor = true;
			this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(3, 10);
			this.descriptionLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(543, 26);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "Each E-mail Monitor Policy can be configured separately to automatically send auto" +
    " response e-mails to end users and to acknowledge the receipt of e-mailed reques" +
    "ts for help.";
			// 
			// instructionLabel
			// 
			this.instructionLabel.AutoSize = true;
			this.instructionLabel.Location = new System.Drawing.Point(3, 46);
			this.instructionLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
			this.instructionLabel.Name = "instructionLabel";
			this.instructionLabel.Size = new System.Drawing.Size(542, 39);
			this.instructionLabel.TabIndex = 1;
			this.instructionLabel.Text = resources.GetString("instructionLabel.Text");
			// 
			// enabledCheckBox
			// 
			this.enabledCheckBox.AutoSize = true;
			this.enabledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.emailMonitorConfigurationBindingSource, "IncludeUpdateAndStatusCheckLinks", true));
			this.enabledCheckBox.Location = new System.Drawing.Point(3, 98);
			this.enabledCheckBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.Size = new System.Drawing.Size(470, 17);
			this.enabledCheckBox.TabIndex = 2;
			this.enabledCheckBox.Text = "Allow users to append information to existing work orders and request status upda" +
    "tes via e-mail";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// emailMonitorConfigurationBindingSource
			// 
			this.emailMonitorConfigurationBindingSource.AllowNew = false;
			this.emailMonitorConfigurationBindingSource.DataSource = typeof(BrariVan.Business.HelpDesk.EmailMonitorSettingsConfiguration);
			// 
			// listLabel
			// 
			this.listLabel.AutoSize = true;
			this.listLabel.Location = new System.Drawing.Point(3, 125);
			this.listLabel.Name = "listLabel";
			this.listLabel.Size = new System.Drawing.Size(310, 13);
			this.listLabel.TabIndex = 3;
			this.listLabel.Text = "Select the fields below to include in Work Order Status Updates:";
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.instructionLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.enabledCheckBox, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.listLabel, 0, 4);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(558, 308);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.selectedContentListBox, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.availableContentListBox, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 141);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(552, 164);
			this.tableLayoutPanel2.TabIndex = 4;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.Controls.Add(this.addContentButton);
			this.flowLayoutPanel2.Controls.Add(this.removeContentButton);
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(238, 25);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(10, 25, 10, 0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(75, 56);
			this.flowLayoutPanel2.TabIndex = 3;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel1, 3);
			this.flowLayoutPanel1.Controls.Add(this.moveUpButton);
			this.flowLayoutPanel1.Controls.Add(this.moveDownButton);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 141);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(552, 23);
			this.flowLayoutPanel1.TabIndex = 5;
			// 
			// EmailMonitorStatusConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			metadataLeaf1.ComponentName = "BrariVanLabeledListBox";
			metadataLeaf1.Id = 3531;
			metadataLeaf1.ThisComponent = this.selectedContentListBox;
			metadataLeaf2.ComponentName = "BrariVanLabeledListBox";
			metadataLeaf2.Id = 3528;
			metadataLeaf2.ThisComponent = this.availableContentListBox;
			metadataLeaf3.ComponentName = "addContentButton";
			metadataLeaf3.Id = 3529;
			metadataLeaf3.ThisComponent = this.addContentButton;
			metadataLeaf4.ComponentName = "removeContentButton";
			metadataLeaf4.Id = 3530;
			metadataLeaf4.ThisComponent = this.removeContentButton;
			metadataLeaf5.ComponentName = "moveUpButton";
			metadataLeaf5.Id = 3532;
			metadataLeaf5.ThisComponent = this.moveUpButton;
			metadataLeaf6.ComponentName = "moveDownButton";
			metadataLeaf6.Id = 3533;
			metadataLeaf6.ThisComponent = this.moveDownButton;
			metadataLeaf7.ComponentName = "descriptionLabel";
			metadataLeaf7.Id = 3524;
			metadataLeaf7.ThisComponent = this.descriptionLabel;
			metadataLeaf8.ComponentName = "instructionLabel";
			metadataLeaf8.Id = 3607;
			metadataLeaf8.ThisComponent = this.instructionLabel;
			metadataLeaf9.ComponentName = "enabledCheckBox";
			metadataLeaf9.Id = 3525;
			metadataLeaf9.ThisComponent = this.enabledCheckBox;
			metadataLeaf10.ComponentName = "listLabel";
			metadataLeaf10.Id = 3527;
			metadataLeaf10.ThisComponent = this.listLabel;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.MetadataIds.Add(metadataLeaf8);
			this.MetadataIds.Add(metadataLeaf9);
			this.MetadataIds.Add(metadataLeaf10);
			this.Name = "EmailMonitorStatusConfigurationPanel";
			this.Size = new System.Drawing.Size(558, 308);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.emailMonitorConfigurationBindingSource)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Holds the binding source and layout organizer; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource emailMonitorConfigurationBindingSource;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel instructionLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanCheckBox enabledCheckBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel listLabel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledListBox selectedContentListBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledListBox availableContentListBox;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private BrariVan.Application.Framework.WinForms.BrariVanButton addContentButton;
		private BrariVan.Application.Framework.WinForms.BrariVanButton removeContentButton;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanButton moveUpButton;
		private BrariVan.Application.Framework.WinForms.BrariVanButton moveDownButton;

		#endregion
	}
}
