/*
 * Displays a work order's notes in a sortable list, with a collapsible panel above it for typing a
 * new note. Setting WorkOrder picks either the resolution notes or the issue and technician notes
 * and binds them through the Notes setter, which moves the ListChanged subscription to the new
 * list and enables the entry panel. PreBindPanelToData decides whether the built-in Open and
 * Delete actions are used, and PostBindPanelToData then hooks grid drawing, display text and
 * module events before merging those actions. New notes arrive from the entry panel or a module
 * event and go through AddNewWorkOrderNote, while edits and deletes go through dialogs and the
 * work order's own collections. Splitter size and collapsed state are saved per control key, and
 * OnHandleDestroyed detaches the handlers attached here.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using BrariVan.Core.SystemNotification;
using GridView=DevExpress.XtraGrid.Views.Grid.GridView;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	/// <summary>
	/// Summary description for NotesControl.
	/// </summary>
	public class NotesControl : BrariVanPanel, IGuidedStepHost, IPersistComponentSettings, IReadOnlyCapable
	{
		#region Control Designer Declarations
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer notesDetailSplitContainer;
		private BrariVanGroupBox noteEditGroupBox;
		private DetailListControl notesListControl;
		private BrariVanGroupControl collapsableHeader;
		private NoteEditPanel newNotePanel;
		private BrariVanContextMenuStrip defaultActions;
		private BrariVanToolStripMenuItem openActionItem;
		private BrariVanToolStripMenuItem deleteActionItem;
		private System.Windows.Forms.Panel collapseIconPanel;
		private System.Windows.Forms.Panel expandIconPanel;
		#endregion

		#region Guided Task Handling

		/// <summary>
		/// Only the "EditWorkOrder.AddNote" step is forwarded to the new-note panel; every other
		/// step is ignored.
		/// </summary>
		void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
		{
			switch (guidedStep.FullName)
			{
				case "EditWorkOrder.AddNote":
					(newNotePanel as IGuidedStepHost).PerformStep(guidedStep);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// For the AddNote step the entry panel is expanded first so the panel's balloon has a
		/// visible target, and Panel1 visibility is watched so hiding it cancels the task. Any
		/// other step gets a descriptor with a null placement control.
		/// </summary>
		BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
		{
			Control balloonPlacementControl = null;
			switch (guidedStep.FullName)
			{
				case "EditWorkOrder.AddNote":
					notesDetailSplitContainer.Panel1Collapsed = false;
					notesDetailSplitContainer.Panel1.VisibleChanged += OnNotePanelVisibleChanged;
					return (newNotePanel as IGuidedStepHost).RegisterStepHandlers(guidedStep);
				default:
					return new BalloonDescriptor(balloonPlacementControl);
			}
		}

		/// <summary>
		/// Removes the VisibleChanged handler added in RegisterStepHandlers for the AddNote step;
		/// other steps return null.
		/// </summary>
		IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
		{
			IGuidedStepHost ancestor = null;
			switch (guidedStep.FullName)
			{
				case "EditWorkOrder.AddNote":
					notesDetailSplitContainer.Panel1.VisibleChanged -= OnNotePanelVisibleChanged;
					return (newNotePanel as IGuidedStepHost).UnregisterStepHandlers(guidedStep);
				default:
					return ancestor;
			}
		}

		/// <summary>
		/// Collapsing the entry panel while the AddNote step is current hides Panel1 and cancels
		/// the whole guided task. Showing the panel, or any other current step, does nothing.
		/// </summary>
		private void OnNotePanelVisibleChanged(object sender, EventArgs e)
		{
			if (GuidedTaskManager.Instance.CurrentStep != null)
			{
				switch (GuidedTaskManager.Instance.CurrentStep.FullName)
				{
					case "EditWorkOrder.AddNote":
						if (!notesDetailSplitContainer.Panel1.Visible)
						{
							GuidedTaskManager.Instance.CancelCurrentTask();
						}
						break;
					default:
						break;
				}
			}
		}

		#endregion

		#region Private Constants

		/// <summary>
		/// Label ids resolved once in the constructor; the localized results are used as
		/// String.Format patterns by the display-text handlers.
		/// </summary>
		private const int NoteHeaderMetadataId = 1278;
		private const int NoteSubHeadingMetadataId = 1279;
		private const int NoteEditedByMetadataId = 1287;
		private const int NoteScopePublicMetadataId = 1821;
		private const int NoteScopePrivateMetadataId = 1822;
		private const int UnsavedNoteMetadataId = 5081;
		private const int UnsavedEditMetadataId = 5082;

		private const int TextRow = 0;
		/// <summary>
		/// Row handles in the description view follow the order of DescriptionFields in the
		/// constructor: row 0 is Text and row 1 is LastModifiedDate, which is shown as the "edited
		/// by" line.
		/// </summary>
		private const int LastModifiedByField = 1;
		private const int NoteTextField = 0;

		#endregion

		#region Private Fields

		/// <summary>
		/// The collection currently bound to the list, taken from the work order. It stays null
		/// until a WorkOrder is set, and the entry panel is disabled while it is null.
		/// </summary>
		private IList _notes;
		private WorkOrder _workOrder;
		private bool _useDefaultActions;

		/// <summary>
		/// Set by SplitterMoving when the user drags the splitter, and by OnSplitterMoved around
		/// its own reset, so that OnSplitterMoved knows whether a move should be kept.
		/// </summary>
		private bool _splitterManuallyMoved;
		/// <summary>
		/// True after the bound list raises ListChanged and before the list is rebound; the
		/// template-apply handler rebinds only when it is set.
		/// </summary>
		private bool _needsRefresh;
		
		// Caches for notes display strings so only pay price of formatting once
		private readonly string _noteHeaderText;
		private readonly string _noteSubHeadingText;
		private readonly string _noteEditedByText;
		private readonly string _noteScopePublicText;
		private readonly string _noteScopePrivateText;
		private readonly string _unsavedNoteText;
		private readonly string _unsavedEditText;
		/// <summary>
		/// Lazily filled by the HelpDeskAddIn and UserSettings properties below.
		/// </summary>
		private HelpDeskAddIn _helpDeskAddIn;
		private NotesControlSettings _userSettings;
        private HelpDeskModule _helpDeskModule;
		private bool _readOnly;

		#endregion

		#region Private Properties

		/// <summary>
		/// Passes the parent form on to the new note panel and the notes list.
		/// </summary>
		public override BrariVanForm ParentBrariVanForm
		{
			// The getter is protected while the setter is public, so callers can hand the form in
			// but not read it back.
			protected get
			{
				return base.ParentBrariVanForm;
			}
			set
			{
				// The same form is pushed to both child panels so they resolve metadata and
				// read-only state against it.
				base.ParentBrariVanForm = value;
				newNotePanel.ParentBrariVanForm = value;
				((BrariVanPanel) notesListControl).ParentBrariVanForm = value;
			}
		}

		private HelpDeskAddIn HelpDeskAddIn
		{
			get
			{
				if (_helpDeskAddIn == null)
				{
					// The "as" cast yields null if the add-in is missing or of another type, and
					// the lookup is then retried on the next access.
					_helpDeskAddIn = TDE.AddIns[HelpDeskAddIn.Key] as HelpDeskAddIn;
				}
				return _helpDeskAddIn;
			}
		}

		private NotesControlSettings UserSettings
		{
			get
			{
				if (_userSettings == null)
				{
					// Settings are keyed by the control's computed key, so two NotesControls on
					// different forms keep separate sizes.
					_userSettings = new NotesControlSettings(this, UiUtils.CalculateControlKey(this));
				}
				return _userSettings;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// For ONLY use in Template Application
		/// </summary>
		[Browsable(false)]
		public BrariVanLabeledAytMemo NoteMemo
		{
			get
			{
				return newNotePanel.NoteMemo;
			}
		}

		/// <summary>
		/// The selected note type for the new note
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WorkOrderNoteTypeLocalized ActiveNoteType
		{
			get {return newNotePanel.ActiveNoteType;}

			set
			{
				newNotePanel.ActiveNoteType = value;
			}
		}

		
		/// <summary>
		/// the BrariVan.Core.BOM.HelpDesk.WorkOrder containing the notes;
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WorkOrder WorkOrder
		{
			get
			{
				return _workOrder;
			}
			set
			{
				// A null value leaves _workOrder and _notes as they were and only unbinds the list
				// display.
				if (value != null)
				{
					_workOrder = value;
					// IsResolutionNote has to be set before WorkOrder, because it alone decides
					// which collection is bound here.
					if (IsResolutionNote)
					{
						Notes = _workOrder.ResolutionNotes;
					}
					else
					{
						Notes = _workOrder.IssueDescriptionAndTechnicianNotes;
					}
					// Resets the entry panel to a blank note belonging to this work order.
					newNotePanel.NewNote(_workOrder);
				}
				else
				{
					notesListControl.SetDataSource(null);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasNotes
		{
			get
			{
				return (Notes != null && Notes.Count > 0);
				
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		private IList Notes
		{
			get
			{
				return _notes;
			}
			set
			{
				// Outside a running host, such as in the designer, the setter does nothing and
				// _notes stays null.
				if (TDE.IsRunning)
				{
					// The old list is unhooked before it is replaced, so later edits to it no
					// longer mark this form dirty.
					if (_notes != null && _notes is IBindingList)
					{
						(_notes as IBindingList).ListChanged -= NotesControl_ListChanged;
					}
					_notes = value;
					
					// The view is built before the new data source is set, so the grid's columns
					// exist when rows arrive.
					BuildView();

					notesListControl.SetDataSource(_notes);

					if (_notes != null && _notes is IBindingList)
					{
						(_notes as IBindingList).ListChanged += NotesControl_ListChanged;
					}
					EnableNotePanel();
				}
			}
		}

		/// <summary>
		/// Any change to the bound list, such as an add, remove or property change, marks the
		/// parent form dirty and records that the list display may be stale.
		/// </summary>
		private void NotesControl_ListChanged(object sender, ListChangedEventArgs e)
		{
			_needsRefresh = true;
			ParentBrariVanForm.IsDirty = true;
		}

		/// <summary>
		/// Event Handler for WorkOrderTemplateApply Event
		/// </summary>
		/// <param name="sender">the sender of the event</param>
		/// <param name="e">the HelpDeskEventArgs for the event</param>
		private void Events_WorkOrderTemplateApply(object sender, WorkOrderChangeEventArgs e)
		{
			// Rebinding happens only when ListChanged fired since the last rebind;
			// AddNewWorkOrderNote and DeleteNote clear the flag because they already rebind.
			if (_needsRefresh)
			{
				// need to do set data source here so otherwise the conflicts might be mis-reported.
				notesListControl.SetDataSource(_notes);
				_needsRefresh = false;
			}
		}

		private void Events_WorkOrderMessageNoteAdd(object sender, WorkOrderMessageNoteAddEventArgs e) {
			// Message notes are shown only in the issue and technician list and only for the work
			// order they name; resolution lists ignore them.
			if (IsResolutionNote == false && WorkOrder.Id == e.WorkOrderId) {
				AddNewWorkOrderNote(e.EmailMessageWorkOrderNote);
			}
		}

		/// <summary>
		/// Gets whether or not the new note panel is dirty;
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		public bool IsNewNoteDirty
		{
			get
			{
				// Dirty means the active note has non-empty text; a note holding only spaces still
				// counts as dirty.
				bool returnValue = false;
				if (newNotePanel.ActiveNote != null)
				{
					if (!string.IsNullOrEmpty(newNotePanel.ActiveNote.Text))
					{
						returnValue = true;
					}
				}
				return returnValue;
			}
		}
		
		/// <summary>
		/// Get or sets whether or not it is a resolution note
		/// </summary>
		[Browsable(false)]
		[Category("Detail")]
		[Description("Gets or Sets whether or not we are dealing ")]
		[DefaultValue(false)]
		public bool IsResolutionNote
		{
			get
			{
				return newNotePanel.IsResolutionNote;
			}

			set
			{
				// Whatever value is given, the entry panel's minimum height becomes 159, up from
				// the designer's 138.
				newNotePanel.IsResolutionNote = value;
				notesDetailSplitContainer.Panel1MinSize = 159;
			}
		}

		/// <summary>
		/// Get or sets whether or not to use the default actions for the control
		/// </summary>
		[Category("Detail")]
		[Description("Gets or Sets whether or not the default actions of Open/Edit and Delete are included in the Actions menu ")]
		[DefaultValue(false)]
		public bool UseDefaultActions
		{
			get
			{
				return _useDefaultActions;
			}
			// Read only by MergeActions during PostBindPanelToData, so a change made after binding
			// does not alter the merged menu.
			set
			{
				_useDefaultActions = value;
			}
		}

		/// <summary>
		/// Gets or sets the sort order of the control
		/// </summary>
		[Category("Detail")]
		[Description("Gets or Sets the sort order of the list.  Note: None is ignored")]
		[DefaultValue(ColumnSortOrder.Descending)]
		public ColumnSortOrder SortOrder
		{ get { return notesListControl.SortOrder; } set { notesListControl.SortOrder = value; } }

		/// <summary>
		/// Gets or sets the column that the control is sorted by
		/// </summary>
		[Category("Detail")]
		[Description("Gets or Sets which field the list is sorted by")]
		[DefaultValue("")]
		public string SortedBy
		{ get { return notesListControl.SortedBy; } set { notesListControl.SortedBy = value; } }

		// The helpdesk module that contains the work order
		private HelpDeskModule HelpDeskModule
		{
			get
			{
				if (_helpDeskModule == null)
				{
					// Looked up lazily by key like HelpDeskAddIn above, and null if the module is
					// absent.
					_helpDeskModule = TDE.Modules[HelpDeskModule.Key] as HelpDeskModule;
				}
				return _helpDeskModule;
			}
		}

		/// <summary>
		/// Get or sets the actions available for each entry in the list.
		/// </summary>
		/// <value></value>
		[Category("Detail")]
		[Description("Gets or sets the actions available for each entry in the list")]
		public ContextMenuStrip Actions
		{
			get
			{
				return notesListControl.Actions;
			}
			set
			{
				notesListControl.Actions = value;
			}
		}

		/// <summary>
		/// Get the selected item in the list.  
		/// This is good to use with the Action Menu event
		/// because it is the proper object you need.
		/// </summary>
		/// <value></value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object SelectedItem
		{
			get
			{
				return notesListControl.SelectedItem;
			}
		}

		/// <summary>
		/// Gets or sets the action to show as the caption "button" for the List Item.
		/// </summary>
		/// <value></value>
		[Category("Detail")]
		[Description("Gets or sets which action will be shown in button visible on the summary row.")]
		public ToolStripMenuItem DefaultAction
		{
			get
			{
				return notesListControl.DefaultAction;
			}
			set
			{
				notesListControl.DefaultAction = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to show the Default Action button or to show all possible action buttons.
		/// </summary>
		/// <value></value>
		[Category("Detail")]
		[Description("Gets or sets whether the only the default action shows as caption button, or if multiple buttons show with glyphs")]
		[DefaultValue(ActionDisplayMode.Single)]
		public ActionDisplayMode ActionMode
		{
			get
			{
				return notesListControl.ActionMode;
			}

			set
			{
				notesListControl.ActionMode = value;
			}
		}

		/// <summary>
		/// Gets or sets the number of action buttons to show in Multi action display mode.
		/// </summary>
		/// <value></value>
		[Category("Detail")]
		[DefaultValue(3)]
		[Description("Get or sets the maximum number of buttons to show in multi action mode.")]
		public int MaxButtons
		{
			get
			{
				return notesListControl.MaxButtons;
			}
			set
			{
				notesListControl.MaxButtons = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to always show the combo option, even when less if fewer actions remain in the list than will fit on-screen.
		/// </summary>
		/// <value></value>
		[Category("Detail")]
		[DefaultValue(false)]
		[Description("Get or sets whether the combo box button will be shown regardless of the number of actions it contains.")]
		public bool AlwaysShowActionDropDown
		{
			get
			{
				return notesListControl.AlwaysShowActionDropDown;
			}

			set
			{
				notesListControl.AlwaysShowActionDropDown = value;
			}
		}
		#endregion


		#region Constructors

		/// <summary>
		/// Main Constructor
		/// </summary>
		public NotesControl()
		{
			InitializeComponent();
			// Field order matters: the display-text handlers match "CreatedDate" on the summary
			// row and "WorkOrderNoteType" on the info row, and the description rows are numbered
			// in the order they are added here.
			notesListControl.SummaryFields.AddField("CreatedDate");
			notesListControl.InfoFields.AddField("WorkOrderNoteType");
			notesListControl.DescriptionFields.AddField("Text");
			notesListControl.DescriptionFields.AddField("LastModifiedDate");

			// The localized strings are fetched only while the host is running; in the designer
			// they stay null.
			if (TDE.IsRunning)
			{
				_noteHeaderText = HelpDeskAddIn.Localizer.GetLabelLocalized(NoteHeaderMetadataId);
				_noteSubHeadingText = HelpDeskAddIn.Localizer.GetLabelLocalized(NoteSubHeadingMetadataId);
				_noteEditedByText = HelpDeskAddIn.Localizer.GetLabelLocalized(NoteEditedByMetadataId);
				_noteScopePublicText = HelpDeskAddIn.Localizer.GetLabelLocalized(NoteScopePublicMetadataId);
				_noteScopePrivateText = HelpDeskAddIn.Localizer.GetLabelLocalized(NoteScopePrivateMetadataId);
				_unsavedNoteText = HelpDeskAddIn.Localizer.GetLabelLocalized(UnsavedNoteMetadataId);
				_unsavedEditText = HelpDeskAddIn.Localizer.GetLabelLocalized(UnsavedEditMetadataId);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Does any posting building and hooking up of events
		/// </summary>
		public void BuildView()
		{
			notesListControl.BuildView();
		}

		/// <summary>
		/// Sets up the default actions before the data is bound
		/// </summary>
		protected override void PreBindPanelToData()
		{
			// Journaling licensed and enabled: administrators keep both Open and Delete, while
			// others lose Delete and use the defaults only if an item remains. Journaling off or
			// unlicensed: both default actions are used.
			SetActionListMetadataIds();
			bool isAdmin = TDE.Security.IsAuthorizedForExecution(SecuritySecurableOperations.Administrator);

			bool isJournalingLicensed = (TDE.Licensing.IsItemLicensed(LicenseItemName.Journal) && BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.NotesConfiguration.JournalingEnabled);

			if(isJournalingLicensed)
			{
				if(isAdmin)
				{
					UseDefaultActions = true;
				}
				else
				{
					// Once Delete is removed from the menu, the Delete key handler also stops
					// working, because it checks whether Actions contains this item.
					defaultActions.Items.Remove(deleteActionItem);
					if (defaultActions.Items.Count > 0)
					{
						UseDefaultActions = true;
					}
					else
					{
						UseDefaultActions = false;
					}
				}
			}
			else
			{
				UseDefaultActions = true;
			}
		}

		/// <summary>
		/// Adds the given message note, or the note being entered, to the notes list.
		/// </summary>
		public void AddNewWorkOrderNote(EmailMessageWorkOrderNote emailMessageWorkOrderNote = null)
		{
			// An e-mail message note from the module event is used as is; otherwise the note typed
			// in the entry panel is converted from its proxy.
			WorkOrderNote workOrderNote = emailMessageWorkOrderNote ?? WorkOrderNoteProxy.WorkOrderNoteFromProxy(newNotePanel.ActiveNote);
			_notes.Add(workOrderNote);
			// It is the first one
			if (_notes.Count == 1)
			{
				if (IsResolutionNote)
				{
					var resolutionWorkOrderNotes = _notes as ResolutionWorkOrderNoteCollection;
					if (resolutionWorkOrderNotes != null)
					{
						resolutionWorkOrderNotes.ApplySort("CreatedDate", BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.NotesConfiguration.NotesSort);
					}
				}
				else
				{
					var workOrderNotes = _notes as WorkOrderNoteCollection;
					if (workOrderNotes != null)
					{
						workOrderNotes.ApplySort("CreatedDate", BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.NotesConfiguration.NotesSort);
					}
				}
			}
			// The entry panel is reset after the add, so the next note starts empty.
			newNotePanel.NewNote(_workOrder);

			// The new note is made visible before the list is rebound to the updated collection.
			notesListControl.MakeItemVisible(workOrderNote);
			notesListControl.SetDataSource(_notes);
			// The rebind above already reflects the add, so the ListChanged flag raised by
			// _notes.Add is cleared.
			_needsRefresh = false;
		}

		public void ClearNewNoteContents()
		{
			// Clears only the memo text; the note type, privacy and other panel fields are kept.
			newNotePanel.NoteMemo.Text = string.Empty;
		}


		#endregion

		#region Private Methods

		private void SetActionListMetadataIds()
		{
			// Without a parent form the two menu items keep their designer captions.
			if (ParentBrariVanForm != null)
			{
				ParentBrariVanForm.ApplyMetadata(openActionItem, 1283);
				ParentBrariVanForm.ApplyMetadata(deleteActionItem, 1284);
			}
		}

		/// <summary>
		/// Hooks up events, BuildsView
		/// </summary>
		protected override void PostBindPanelToData()
		{
			// Runs after binding, so the list's views exist when their events are hooked here.
			base.PostBindPanelToData();

			((GridView) notesListControl.View).CustomDrawCell += View_CustomDrawCell;
			notesListControl.DescriptionView.CustomDrawCell += DescriptionView_CustomDrawCell;
			notesListControl.View.CustomColumnDisplayText += View_CustomColumnDisplayText;
			notesListControl.DescriptionView.CustomColumnDisplayText += DescriptionView_CustomColumnDisplayText;
			// Module-wide subscriptions; OnHandleDestroyed removes them again, otherwise the
			// module would keep this control reachable.
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTemplateApply += Events_WorkOrderTemplateApply;
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderMessageNoteAdd += Events_WorkOrderMessageNoteAdd;

			EnableNotePanel();
			ShowAppropiateExpandCollapseIcon();
			MergeActions();
		}

		private void DescriptionView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// In the description view the note is taken from SourceRow rather than from GetRow.
			var workOrderNote = (WorkOrderNote)e.Column.View.SourceRow;
			if (workOrderNote != null && e.RowHandle == LastModifiedByField)
			{
				if (workOrderNote.IsEdited)
				{
					// The format receives the last-modified date as {0} and the user as {1}.
					// Unedited notes get an empty row, so no "edited by" line shows.
					e.DisplayText = String.Format(_noteEditedByText, workOrderNote.LastModifiedDate, workOrderNote.LastModifiedBy);
				}
				else
				{
					e.DisplayText = string.Empty;
				}
			}
		}

		private void View_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.Column.FieldName == "CreatedDate")
			{
				var workOrderNote = (WorkOrderNote) e.Column.View.GetRow(e.RowHandle);
				if (workOrderNote != null)
				{
					// The summary header formats CreatedDate as {0} and CreatedBy as {1} through
					// the cached header pattern.
					e.DisplayText = String.Format(_noteHeaderText, workOrderNote.CreatedDate, workOrderNote.CreatedBy);
				}
			}
			else if (e.Column.FieldName == "WorkOrderNoteType")
			{
				var note = e.Column.View.GetRow(e.RowHandle) as WorkOrderNote;
				if (note != null)
				{
					if (note is EmailMessageWorkOrderNote)
					{
						e.DisplayText = BuildWorkOrderNoteMessageText(note as EmailMessageWorkOrderNote);
					}
					else
					{
						// The sub-heading pattern receives the localized type caption as {0}, the
						// category description or "" as {1}, and the private or public scope text
						// as {2}.
						e.DisplayText = String.Format(_noteSubHeadingText, WorkOrderNoteTypeLocalized.GetLocalizedWorkOrderNote(note.WorkOrderNoteType).Caption, note.Category == null ? "" : note.Category.LocalizedDescription, (note.IsPrivate ? _noteScopePrivateText : _noteScopePublicText));
					}
				}
			}
		}

		/// <summary>
		/// Text messages use one label. E-mails choose a label by recipient type, and an unknown
		/// type leaves the text empty. Sent notes also read MessageSentDate.Value, which throws if
		/// the date is missing; Failed notes show the date only when it is present. Scheduled
		/// replaces the text instead of appending to it.
		/// The private/public scope is always appended at the end.
		/// </summary>
		private string BuildWorkOrderNoteMessageText(EmailMessageWorkOrderNote workOrderNote) {
			string messageText = string.Empty;
			if (workOrderNote.IsTextMessage) {
				messageText = this.HelpDeskAddIn.Localizer.GetLabelLocalized(8586);
			}
			else {
				switch (workOrderNote.RecipientType) {
					case RecipientType.Contact:
						messageText = this.HelpDeskAddIn.Localizer.GetLabelLocalized(8587);
						break;
					case RecipientType.User:
						messageText = this.HelpDeskAddIn.Localizer.GetLabelLocalized(8588);
						break;
					case RecipientType.Other:
						messageText = this.HelpDeskAddIn.Localizer.GetLabelLocalized(8589);
						break;
				}
			}
			// This pattern takes one argument, the localized state label, and is appended after
			// the recipient label.
			var messageSentText = this.HelpDeskAddIn.Localizer.GetLabelLocalized(7981);
			switch (workOrderNote.MessageNoteState) {
				case MessageNoteState.Queued:
					messageText += string.Format(messageSentText, this.HelpDeskAddIn.Localizer.GetLabelLocalized(8583));
					break;
				case MessageNoteState.Sent:
					messageText += string.Format(messageSentText, this.HelpDeskAddIn.Localizer.GetLabelLocalized(8585)) + " " + workOrderNote.MessageSentDate.Value; 
					break;
				case MessageNoteState.Failed:
					messageText += string.Format(messageSentText, this.HelpDeskAddIn.Localizer.GetLabelLocalized(8584)) + " " + workOrderNote.MessageSentDate; 
					break;
				case MessageNoteState.Scheduled:
					messageText = this.HelpDeskAddIn.Localizer.GetLabelLocalized(8590);
					break;
			}
			// For example, a public queued e-mail to a contact reads as the contact label, then
			// the formatted queued text, then " - (" plus the public text plus ")".
			messageText += String.Format(" - ({0})", (workOrderNote.IsPrivate ? _noteScopePrivateText : _noteScopePublicText));

			return messageText;
		}

		private static void CheckFontStyle(AppearanceObject appearance, FontStyle fontStyle)
		{
			// A new Font is created only when the style differs, so repeated draws of the same
			// cell do not allocate a font each time.
			if (appearance.Font.Style.CompareTo(fontStyle) != 0)
			{
				appearance.Font = new Font(appearance.Font, fontStyle);
			}
		}

		private void DescriptionView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			var workOrderNote = (WorkOrderNote)e.Column.View.SourceRow;
			if (workOrderNote != null)
			{
				// Only the "edited by" row of an edited note is styled: italic while the edit is
				// pending, regular once it is not.
				if (e.RowHandle == LastModifiedByField && workOrderNote.IsEdited)
				{
					if (!workOrderNote.IsEditPending)
					{
						CheckFontStyle(e.Appearance, FontStyle.Regular);
					}
					else
					{
						CheckFontStyle(e.Appearance, FontStyle.Italic);
					}
				}
			}
		}

		private void View_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			var workOrderNote = e.Column.View.GetRow(e.RowHandle) as WorkOrderNote;
			// Summary headers are bold, and new notes are bold italic so unsaved notes stand out.
			if (e.Column.FieldName == "CreatedDate" && workOrderNote != null)
			{
				if (workOrderNote.IsNew)
				{
					CheckFontStyle(e.Appearance, FontStyle.Bold | FontStyle.Italic);
				}
				else
				{
					CheckFontStyle(e.Appearance, FontStyle.Bold);
				}
			}

			// In a resolution list every cell gets the resolution colour whatever the note type;
			// otherwise the colour follows the note's type, and other types keep the default
			// background.
			if(IsResolutionNote)
			{
				e.Appearance.BackColor = ColorTranslator.FromHtml("#DDEEC8");
			}
			else if (workOrderNote is IssueDescriptionWorkOrderNote)
			{
				e.Appearance.BackColor = ColorTranslator.FromHtml("#C7E2F8");
			}
			else if (workOrderNote is TechnicianWorkOrderNote)
			{
				e.Appearance.BackColor = ColorTranslator.FromHtml("#FDE8AE");
			}
			else if (workOrderNote is EmailMessageWorkOrderNote) {
				e.Appearance.BackColor = ColorTranslator.FromHtml("#E0E0E0");
			}
		}


		private void MergeActions()
		{
			if (UseDefaultActions)
			{
				// When a caller supplied its own Actions menu, the default items are put in front
				// of the caller's items.
				if(Actions != null)
				{
                    // workaround so items aren't removed from defaultActions.Items
                    for(int i = defaultActions.Items.Count - 1; i > -1; i--)
                    {
                        BrariVanToolStripMenuItem item = defaultActions.Items[i] as BrariVanToolStripMenuItem;
                        // Walking from the last index down keeps the original order: with Open and
                        // Delete, Delete is inserted at 0 first and then Open ahead of it.
                        Actions.Items.Insert(0, item);
                    }
				}
				else
				{
					Actions = defaultActions;
				}

				// When no default action was set, the first menu item, normally Open, becomes the
				// caption button.
				if(DefaultAction == null)
				{
					DefaultAction = Actions.Items[0] as ToolStripMenuItem;
				}
			}
		}

		private void ShowAppropiateExpandCollapseIcon()
		{
			// Exactly one of the two icons is visible: the collapse icon while the entry panel is
			// open, the expand icon while it is collapsed.
			collapseIconPanel.Visible = !notesDetailSplitContainer.Panel1Collapsed;
			expandIconPanel.Visible = notesDetailSplitContainer.Panel1Collapsed;
		}

		private void EnableNotePanel()
		{
			// The entry panel stays disabled until a notes list is bound, so a note cannot be
			// added with nowhere to store it.
			newNotePanel.Enabled = (!(_notes == null));
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			#region Workaround for UI not getting updated propertly when loading settings
			// Temporarily collapsing and uncollapsing Panel #1 forces the control to paint
			// itself corrently.

			if (notesDetailSplitContainer.Panel1Collapsed)
			{
				SuspendLayout();
				try
				{
					notesDetailSplitContainer.Panel1Collapsed = false;
					notesDetailSplitContainer.Panel1Collapsed = true;
				}
				finally
				{
					ResumeLayout();
				}
			}
			#endregion
		}

		#endregion

		#region Event Handlers

		private void groupCollapse_Click(object sender, EventArgs e)
		{
			// Layout is suspended while the panel toggles and the icons swap, then resumed with a
			// forced layout pass.
			SuspendLayout();
			try
			{
				// turn on or off the visibility of collapsable panel.
				notesDetailSplitContainer.Panel1Collapsed = !notesDetailSplitContainer.Panel1Collapsed;
				ShowAppropiateExpandCollapseIcon();
			}
			finally
			{
				ResumeLayout(true);
			}
		}

		private void notePanelOnAddNote(object sender, EventArgs e)
		{
			AddNewWorkOrderNote();
		}

		private void OnSplitterMoved(object sender, SplitterEventArgs e)
		{
			if (TDE.IsRunning)
			{
				// A move without a preceding SplitterMoving, such as one caused by layout, is
				// undone by restoring the saved size. The flag is raised first, so the
				// SplitterMoved event raised by that assignment keeps the distance instead of
				// resetting it again.
				if (!_splitterManuallyMoved && UserSettings.NoteEditPanelSize != notesDetailSplitContainer.SplitterDistance)
				{
					_splitterManuallyMoved = true;
					notesDetailSplitContainer.SplitterDistance = UserSettings.NoteEditPanelSize;
				}
				// The flag is reset after every move, so only a move that directly follows a
				// SplitterMoving event is kept.
				_splitterManuallyMoved = false;
			}
		}

		private void OnSplitterMoving(object sender, SplitterCancelEventArgs e)
		{
			// Marks the coming SplitterMoved as a user drag so its new distance is kept. The
			// distance is saved only later, in SaveComponentSettings.
			_splitterManuallyMoved = true;
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);

			// Detaches the designer-wired and code-wired handlers, including the module events,
			// which would otherwise keep this control reachable after its handle is gone.
			openActionItem.Click -= openActionItem_Click;
			deleteActionItem.Click -= OnDeleteNote;

			collapsableHeader.Click -= groupCollapse_Click;
			expandIconPanel.Click -= groupCollapse_Click;
			collapseIconPanel.Click -= groupCollapse_Click;
			notesDetailSplitContainer.SplitterMoving -= OnSplitterMoving;
			notesDetailSplitContainer.SplitterMoved -= OnSplitterMoved;
			newNotePanel.OnAddNote -= notePanelOnAddNote;
			if (_notes != null && _notes is IBindingList)
			{
				(_notes as IBindingList).ListChanged -= NotesControl_ListChanged;
			}

			((GridView)notesListControl.View).CustomDrawCell -= View_CustomDrawCell;
			notesListControl.DescriptionView.CustomDrawCell -= DescriptionView_CustomDrawCell;
			notesListControl.View.CustomColumnDisplayText -= View_CustomColumnDisplayText;
			notesListControl.DescriptionView.CustomColumnDisplayText -= DescriptionView_CustomColumnDisplayText;
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTemplateApply -= Events_WorkOrderTemplateApply;
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderMessageNoteAdd -= Events_WorkOrderMessageNoteAdd;

			// Dropping the list reference and the default items leaves nothing here bound to the
			// work order after the handle is destroyed.
			_notes = null;

			defaultActions.Items.Clear();
		}

		private void notesListControl_ProcessGridKey(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
				{
					// Enter without modifiers opens the selected note, and only when Open is in
					// the Actions menu. Handled is set only when a note was opened.
					if ((int) e.Modifiers == 0)
					{
						if (Actions.Items.Contains(openActionItem))
						{
							var workOrderNote = notesListControl.SelectedItem as WorkOrderNote;
							if (workOrderNote != null)
							{
								EditNote(workOrderNote);
								e.Handled = true;
							}
						}
					}
					break;
				}
				case Keys.Delete:
				{
					if ((int) e.Modifiers == 0)
					{
						// Delete without modifiers is honoured only when the control is editable
						// and the Delete item survived PreBindPanelToData.
						if (!ReadOnly && Actions.Items.Contains(deleteActionItem))
						{
							var workOrderNote = notesListControl.SelectedItem as WorkOrderNote;
							if (workOrderNote != null)
							{
								DeleteNote(workOrderNote);
								e.Handled = true;
							}
						}
					}
					break;
				}
			}
		}

		private void notesListControl_ProcessGridDoubleClick(object sender, EventArgs e)
		{
			var workOrderNote = notesListControl.SelectedItem as WorkOrderNote;
			if (workOrderNote != null)
			{
				// A double click follows the same rule as Enter: it opens the note only while Open
				// is an available action.
				if (Actions.Items.Contains(openActionItem))
				{
					EditNote(workOrderNote);
				}
			}
		}

		private void notesListControl_UpdateActionButton(object sender, UpdateActionButtonEventArgs e)
		{
			int index = e.ActionButton.Index;
			switch (index)
			{
				//Open
				case 0:
					// The first action button, Open, is always enabled.
					e.ActionButton.Enabled = true;
					break;
			}
		}


		public void EditNote(WorkOrderNote note)
		{
			if (note is EmailMessageWorkOrderNote) {
				// A queued e-mail note opens in the full message editor; an e-mail in any other
				// state opens a preview, read-only when this control is.
				if (note.MessageNoteState == MessageNoteState.Queued) {
					using (EmailMessageDialog emailMessageDialog = new EmailMessageDialog((EmailMessageWorkOrderNote)note)) {
						if (emailMessageDialog.ShowDialog() == DialogResult.OK) {
							notesListControl.RefreshActiveRow();
						}
					}
				}
				else {
					using (EmailMessagePreviewDialog emailMessagePreviewDialog = new EmailMessagePreviewDialog(note, ReadOnly)) {
						if (emailMessagePreviewDialog.ShowDialog() == DialogResult.OK) {
							// Only an OK from the preview stamps the current user and local time
							// as the last modification.
							note.LastModifiedBy = TDE.Credentials.PrincipalName;
							note.LastModifiedDate = DateTime.Now;
							notesListControl.RefreshActiveRow();
						}
					}
				}
			}
			else {
				// Regular notes are edited through a proxy, so a cancelled dialog leaves the note
				// untouched; on OK the proxy's values are copied back with RestoreProperties.
				var proxyNote = new WorkOrderNoteProxy(note);
				using (NoteEditDialog noteEdit = new NoteEditDialog(proxyNote, base.ParentDBSession, ReadOnly))
				{
					if (noteEdit.ShowDialog() == DialogResult.OK)
					{
						// Id 0 marks a note not yet saved, which keeps its modified fields
						// unchanged; saved notes get the current user and time.
						if (note.Id != 0)
						{
							note.LastModifiedBy = TDE.Credentials.PrincipalName;
							note.LastModifiedDate = DateTime.Now;
						}
						proxyNote.RestoreProperties(note);
						notesListControl.RefreshActiveRow();
					}
				}
			}
		}

		private void openActionItem_Click(object sender, EventArgs e)
		{
			EditNote(notesListControl.SelectedItem as WorkOrderNote);
		}

		private void DeleteNote(WorkOrderNote workOrderNote)
		{
			if(ReadOnly == false)
			{
				// The note is removed only after the user answers Yes; the first label falls back
				// to the English question if localization has no text for it.
				if (DialogResult.Yes == TDE.ShowDialog(HelpDeskAddIn.Localizer.GetLabelLocalized(2045,"Are you sure you want to delete this work order note?"), HelpDeskAddIn.Localizer.GetLabelLocalized(1902), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Removal goes to the work order collection matching the note type. In a
					// resolution list, a note of any other type is not removed.
					if (IsResolutionNote)
					{
						var resolutionWorkOrderNote = workOrderNote as ResolutionWorkOrderNote;
						if (resolutionWorkOrderNote != null)
						{
							_workOrder.ResolutionNotes.Remove(resolutionWorkOrderNote);
						}
					}
					else if(workOrderNote is EmailMessageWorkOrderNote) {
						_workOrder.EmailMessageNotes.Remove(workOrderNote as EmailMessageWorkOrderNote);	
					}
					else
					{
						_workOrder.IssueDescriptionAndTechnicianNotes.Remove(workOrderNote);	
					}
					// The list is rebound to _notes, so the removal shows at once, and any pending
					// refresh flag is cleared.
					notesListControl.SetDataSource(_notes);
					_needsRefresh = false;
				}
			}
		}

		private void OnDeleteNote(object sender, EventArgs e)
		{
			DeleteNote(notesListControl.SelectedItem as WorkOrderNote);
		}
		#endregion

		#region IPersistComponentSettings Members

		/// <summary>
		/// Ths is called when the application and all of its forms and controls
		/// have been loaded. Its job is to ensure that all controls have finished 
		/// loading (so properties correctly reflected in the UI), and  then 
		/// loads any settings files that belong to this control.
		/// </summary>
		public void LoadComponentSettings()
		{
			if (TDE.IsRunning)
			{
				// The splitter distance is applied before the collapsed state, so reopening a
				// collapsed panel gives back the saved height.
				notesDetailSplitContainer.SplitterDistance = UserSettings.NoteEditPanelSize;
				notesDetailSplitContainer.Panel1Collapsed = UserSettings.NoteEditPanelCollapsed;
			}
		}

		/// <summary>
		/// This is called when the application's settings are about to be changed.
		/// Its job is to ensure that settings get applied to the component before
		/// the UI is shut down.
		/// </summary>
		public void SaveComponentSettings()
		{
			if (TDE.IsRunning)
			{
				// The current layout is stored in UserSettings and saved straight away.
				UserSettings.NoteEditPanelCollapsed = notesDetailSplitContainer.Panel1Collapsed;
				UserSettings.NoteEditPanelSize = notesDetailSplitContainer.SplitterDistance;
				UserSettings.Save();
			}
		}

		public void ResetComponentSettings()
		{
			UserSettings.Reset();
		}

		/// <summary>
		/// Determines if the setting will be saved.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SaveSettings
		{
			// Always saved; assignments are ignored.
			get { return true; }
			set { }
		}

		/// <summary>
		/// The key under which the settings are saved. We use
		/// the control's full name just in case that two controls
		/// share the same name.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SettingsKey
		{
			get
			{
				// The key comes from UserSettings, which the control key passed at creation sets;
				// assignments are ignored.
				return (UserSettings.SettingsKey);
			}
			set { }
		}

		#endregion


		#region IReadOnlyCapable Members

		private bool _inheritReadOnly = true;

		/// <summary>
		/// Determines whether the control inherits the ReadOnly
		/// setting from it's parent form, or if it resolves it's
		/// own ReadOnly property internal logic.
		/// </summary>
		/// <value></value>
		[Category("Behavior")]
		[DefaultValue(true)]
		[Browsable(true)]
		[Description("If true, when the parent form is a BrariVanForm, the control's ReadOnly property will be set to true when the parent form's ReadOnly property is true.")]
		public bool InheritReadOnly
		{
			get
			{
				return _inheritReadOnly;
			}
			set
			{
				_inheritReadOnly = value;
			}
		}

		[Browsable(true)]
		[Category("Behavior")]
		[DefaultValue(false)]
		public virtual bool ReadOnly
		{
			get
			{
				// A plain flag checked by the key handler and DeleteNote and passed to the edit
				// dialogs; InheritReadOnly does not change it in this class.
				return _readOnly;
			}
			set
			{
				_readOnly = value;
			}
		}

		#endregion

		#region Clean Up

		protected override void Dispose(bool disposing)
        {
			// Settings are saved while disposing, so the last splitter layout is kept even without
			// an explicit SaveComponentSettings call.
			if (TDE.IsRunning)
			{
				SaveComponentSettings();
				_userSettings = null;
			}
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion

		#region Control Designer generated code

        /// <summary>
        /// Builds the layout: a header with expand and collapse icons above a horizontal split,
        /// where Panel1 holds the new-note group box and Panel2 the notes list. It also creates
        /// defaultActions holding Open and Delete and registers the metadata ids that the host
        /// applies to each child.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf arrangeByButtonLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf sortOrderButtonLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer openActionItemLink = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer deleteActionItemLink = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf noteMemoLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf resolutionActivityCodeLookUpEditLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf typeLookUpEditLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf activityCodeLookUpEditLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf privateNoteCheckBoxLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf addButtonLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf insertSolutionButtonLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf insertKnowledgeBaseButtonLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf noteEditGroupBoxLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer noteEditPanelContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer detailListControlContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf collapsableHeaderLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.openActionItem = new BrariVanToolStripMenuItem();
            this.deleteActionItem = new BrariVanToolStripMenuItem();
            this.noteEditGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.notesListControl = new BrariVan.Application.Framework.WinForms.DetailListControl();
            this.collapsableHeader = new BrariVan.Application.Framework.WinForms.BrariVanGroupControl();
            this.expandIconPanel = new System.Windows.Forms.Panel();
            this.collapseIconPanel = new System.Windows.Forms.Panel();
            this.notesDetailSplitContainer = new System.Windows.Forms.SplitContainer();
            this.defaultActions = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.newNotePanel = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.NoteEditPanel();
            this.noteEditGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsableHeader)).BeginInit();
            this.collapsableHeader.SuspendLayout();
            this.notesDetailSplitContainer.Panel1.SuspendLayout();
            this.notesDetailSplitContainer.Panel2.SuspendLayout();
            this.notesDetailSplitContainer.SuspendLayout();
            this.defaultActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // openActionItem
            // 
            this.openActionItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Open_16x16;
            this.openActionItem.ImageTransparentColor = System.Drawing.Color.Teal;
            this.openActionItem.Name = "openActionItem";
            this.openActionItem.Size = new System.Drawing.Size(108, 22);
            this.openActionItem.Text = "Open";
            this.openActionItem.ToolTipText = "abre la note";
            this.openActionItem.Click += new System.EventHandler(this.openActionItem_Click);
            // 
            // deleteActionItem
            // 
            this.deleteActionItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.delete;
            this.deleteActionItem.Name = "deleteActionItem";
            this.deleteActionItem.Size = new System.Drawing.Size(108, 22);
            this.deleteActionItem.Text = "Delete";
            this.deleteActionItem.ToolTipText = "borra la nota";
            this.deleteActionItem.Click += new System.EventHandler(this.OnDeleteNote);
            // 
            // noteEditGroupBox
            // 
            this.noteEditGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noteEditGroupBox.Controls.Add(this.newNotePanel);
            this.noteEditGroupBox.Location = new System.Drawing.Point(0, -9);
            this.noteEditGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.noteEditGroupBox.Name = "noteEditGroupBox";
            this.noteEditGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.noteEditGroupBox.Size = new System.Drawing.Size(376, 191);
            this.noteEditGroupBox.TabIndex = 0;
            this.noteEditGroupBox.TabStop = false;
            // 
            // notesListControl
            // 
            this.notesListControl.ActionMode = BrariVan.Application.Framework.WinForms.ActionDisplayMode.Multi;
            this.notesListControl.Actions = null;
            this.notesListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notesListControl.AutoScroll = true;
            this.notesListControl.BackColor = System.Drawing.SystemColors.Window;
            this.notesListControl.DefaultAction = null;
            this.notesListControl.InfoFieldHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.notesListControl.Location = new System.Drawing.Point(0, 5);
            this.notesListControl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            arrangeByButtonLeaf.ComponentName = "arrangeByButton";
            arrangeByButtonLeaf.Id = -1;
            arrangeByButtonLeaf.ThisComponent = null;
            sortOrderButtonLeaf.ComponentName = "sortOrderButton";
            sortOrderButtonLeaf.Id = -1;
            sortOrderButtonLeaf.ThisComponent = null;
            this.notesListControl.MetadataIds.Add(arrangeByButtonLeaf);
            this.notesListControl.MetadataIds.Add(sortOrderButtonLeaf);
            this.notesListControl.Name = "notesListControl";
            this.notesListControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.notesListControl_ProcessGridKey);
            this.notesListControl.ProcessGridDoubleClick += new System.EventHandler(this.notesListControl_ProcessGridDoubleClick);
            this.notesListControl.ShowDescriptionFieldHeaders = false;
            this.notesListControl.ShowDescriptionInDetail = false;
            this.notesListControl.ShowInfoFieldHeaders = false;
            this.notesListControl.ShowSortHeader = false;
            this.notesListControl.Size = new System.Drawing.Size(376, 197);
            this.notesListControl.SortedBy = null;
            this.notesListControl.SummaryBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.notesListControl.SummaryFont = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular 
            | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesListControl.TabIndex = 0;
            this.notesListControl.UpdateActionButton += new BrariVan.Application.Framework.WinForms.DetailListControl.UpdateActionButtonEventHandler(this.notesListControl_UpdateActionButton);
            ((BrariVan.Application.Framework.WinForms.BrariVanPanel)(this.notesListControl)).ConsolidateMetadataIds();
            // 
            // collapsableHeader
            // 
            this.collapsableHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.collapsableHeader.CausesValidation = false;
            this.collapsableHeader.Controls.Add(this.expandIconPanel);
            this.collapsableHeader.Controls.Add(this.collapseIconPanel);
            this.collapsableHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.collapsableHeader.Location = new System.Drawing.Point(0, 0);
            this.collapsableHeader.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.collapsableHeader.LookAndFeel.UseDefaultLookAndFeel = false;
            this.collapsableHeader.Margin = new System.Windows.Forms.Padding(0);
            this.collapsableHeader.Name = "collapsableHeader";
            this.collapsableHeader.Size = new System.Drawing.Size(376, 20);
            this.collapsableHeader.TabIndex = 3;
            this.collapsableHeader.Text = "New Note";
            this.collapsableHeader.Click += new System.EventHandler(this.groupCollapse_Click);
            // 
            // expandIconPanel
            // 
            this.expandIconPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expandIconPanel.BackColor = System.Drawing.Color.Transparent;
            this.expandIconPanel.BackgroundImage = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CollapsableGroupBox_Expand;
            this.expandIconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandIconPanel.Location = new System.Drawing.Point(353, 0);
            this.expandIconPanel.Name = "expandIconPanel";
            this.expandIconPanel.Size = new System.Drawing.Size(23, 20);
            this.expandIconPanel.TabIndex = 1;
            this.expandIconPanel.Click += new System.EventHandler(this.groupCollapse_Click);
            // 
            // collapseIconPanel
            // 
            this.collapseIconPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.collapseIconPanel.BackColor = System.Drawing.Color.Transparent;
            this.collapseIconPanel.BackgroundImage = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CollapsableGroupBox_Collapse;
            this.collapseIconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.collapseIconPanel.Location = new System.Drawing.Point(353, 0);
            this.collapseIconPanel.Name = "collapseIconPanel";
            this.collapseIconPanel.Size = new System.Drawing.Size(23, 20);
            this.collapseIconPanel.TabIndex = 0;
            this.collapseIconPanel.Click += new System.EventHandler(this.groupCollapse_Click);
            // 
            // notesDetailSplitContainer
            // 
            this.notesDetailSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesDetailSplitContainer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.notesDetailSplitContainer.Location = new System.Drawing.Point(0, 20);
            this.notesDetailSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.notesDetailSplitContainer.Name = "notesDetailSplitContainer";
            this.notesDetailSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.notesDetailSplitContainer.Panel1.Controls.Add(this.noteEditGroupBox);
            this.notesDetailSplitContainer.Panel1MinSize = 138;
            // 
            // notesDetailSplitContainer.Panel2
            // 
            this.notesDetailSplitContainer.Panel2.Controls.Add(this.notesListControl);
            this.notesDetailSplitContainer.Size = new System.Drawing.Size(376, 389);
            this.notesDetailSplitContainer.SplitterDistance = 182;
            this.notesDetailSplitContainer.SplitterWidth = 5;
            this.notesDetailSplitContainer.TabIndex = 2;
            this.notesDetailSplitContainer.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.OnSplitterMoving);
            this.notesDetailSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.OnSplitterMoved);
            // 
            // defaultActions
            // 
            this.defaultActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openActionItem,
            this.deleteActionItem});
            openActionItemLink.ComponentName = null;
            openActionItemLink.Id = -1;
            openActionItemLink.ThisComponent = this.openActionItem;
            deleteActionItemLink.ComponentName = null;
            deleteActionItemLink.Id = -1;
            deleteActionItemLink.ThisComponent = this.deleteActionItem;
            this.defaultActions.MetadataIds.Add(openActionItemLink);
            this.defaultActions.MetadataIds.Add(deleteActionItemLink);
            this.defaultActions.Name = "contextMenuStrip1";
            this.defaultActions.Size = new System.Drawing.Size(117, 48);
            // 
            // newNotePanel
            // 
            this.newNotePanel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.newNotePanel.BackColor = System.Drawing.Color.Transparent;
            this.newNotePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newNotePanel.Location = new System.Drawing.Point(10, 23);
            this.newNotePanel.Margin = new System.Windows.Forms.Padding(0);
            noteMemoLeaf.ComponentName = "noteMemo";
            noteMemoLeaf.Id = 1271;
            noteMemoLeaf.ThisComponent = null;
            resolutionActivityCodeLookUpEditLeaf.ComponentName = "resolutionActivityCodeLookUpEdit";
            resolutionActivityCodeLookUpEditLeaf.Id = 1224;
            resolutionActivityCodeLookUpEditLeaf.ThisComponent = null;
            typeLookUpEditLeaf.ComponentName = "typeLookUpEdit";
            typeLookUpEditLeaf.Id = 1269;
            typeLookUpEditLeaf.ThisComponent = null;
            activityCodeLookUpEditLeaf.ComponentName = "activityCodeLookUpEdit";
            activityCodeLookUpEditLeaf.Id = 1270;
            activityCodeLookUpEditLeaf.ThisComponent = null;
            privateNoteCheckBoxLeaf.ComponentName = "privateNoteCheckBox";
            privateNoteCheckBoxLeaf.Id = 1272;
            privateNoteCheckBoxLeaf.ThisComponent = null;
            addButtonLeaf.ComponentName = "addButton";
            addButtonLeaf.Id = 1273;
            addButtonLeaf.ThisComponent = null;
            insertSolutionButtonLeaf.ComponentName = "insertSolutionButton";
            insertSolutionButtonLeaf.Id = 1972;
            insertSolutionButtonLeaf.ThisComponent = null;
            insertKnowledgeBaseButtonLeaf.ComponentName = "insertKnowledgeBaseButton";
            insertKnowledgeBaseButtonLeaf.Id = -1;
            insertKnowledgeBaseButtonLeaf.ThisComponent = null;
            this.newNotePanel.MetadataIds.Add(noteMemoLeaf);
            this.newNotePanel.MetadataIds.Add(resolutionActivityCodeLookUpEditLeaf);
            this.newNotePanel.MetadataIds.Add(typeLookUpEditLeaf);
            this.newNotePanel.MetadataIds.Add(activityCodeLookUpEditLeaf);
            this.newNotePanel.MetadataIds.Add(privateNoteCheckBoxLeaf);
            this.newNotePanel.MetadataIds.Add(addButtonLeaf);
            this.newNotePanel.MetadataIds.Add(insertSolutionButtonLeaf);
            this.newNotePanel.MetadataIds.Add(insertKnowledgeBaseButtonLeaf);
            this.newNotePanel.Name = "newNotePanel";
            this.newNotePanel.Size = new System.Drawing.Size(361, 158);
            this.newNotePanel.TabIndex = 0;
            this.newNotePanel.OnAddNote += new System.EventHandler(this.notePanelOnAddNote);
            this.newNotePanel.ConsolidateMetadataIds();
            // 
            // NotesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.notesDetailSplitContainer);
            this.Controls.Add(this.collapsableHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            noteEditGroupBoxLeaf.ComponentName = "noteEditGroupBox";
            noteEditGroupBoxLeaf.Id = -1;
            noteEditGroupBoxLeaf.ThisComponent = this.noteEditGroupBox;
            noteEditPanelContainer.ComponentName = "NoteEditPanel";
            noteEditPanelContainer.MetadataIds.Add(noteMemoLeaf);
            noteEditPanelContainer.MetadataIds.Add(resolutionActivityCodeLookUpEditLeaf);
            noteEditPanelContainer.MetadataIds.Add(typeLookUpEditLeaf);
            noteEditPanelContainer.MetadataIds.Add(activityCodeLookUpEditLeaf);
            noteEditPanelContainer.MetadataIds.Add(privateNoteCheckBoxLeaf);
            noteEditPanelContainer.MetadataIds.Add(addButtonLeaf);
            noteEditPanelContainer.MetadataIds.Add(insertSolutionButtonLeaf);
            noteEditPanelContainer.MetadataIds.Add(insertKnowledgeBaseButtonLeaf);
            noteEditPanelContainer.ThisComponent = this.newNotePanel;
            detailListControlContainer.ComponentName = "DetailListControl";
            detailListControlContainer.MetadataIds.Add(arrangeByButtonLeaf);
            detailListControlContainer.MetadataIds.Add(sortOrderButtonLeaf);
            detailListControlContainer.ThisComponent = this.notesListControl;
            collapsableHeaderLeaf.ComponentName = "collapsableHeader";
            collapsableHeaderLeaf.Id = 1268;
            collapsableHeaderLeaf.ThisComponent = this.collapsableHeader;
            this.MetadataIds.Add(noteEditGroupBoxLeaf);
            this.MetadataIds.Add(noteEditPanelContainer);
            this.MetadataIds.Add(detailListControlContainer);
            this.MetadataIds.Add(collapsableHeaderLeaf);
            this.Name = "NotesControl";
            this.Size = new System.Drawing.Size(376, 409);
            this.ConsolidateMetadataIds();
            this.noteEditGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsableHeader)).EndInit();
            this.collapsableHeader.ResumeLayout(false);
            this.notesDetailSplitContainer.Panel1.ResumeLayout(false);
            this.notesDetailSplitContainer.Panel2.ResumeLayout(false);
            this.notesDetailSplitContainer.ResumeLayout(false);
            this.defaultActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
