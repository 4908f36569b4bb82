// Stand-in for the client's editable entities (BrariVan.Application.Framework.AOM): an entity opens its
// detail window (editor), and change events say what happened to an edited object.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.AOM
{
    /// <summary>
    /// What happened, or is about to happen, to an edited object. Several names are used for the same kind
    /// of change by different windows: a new record is New to the commands and windows that open one, and
    /// Add, Adding, Create, Insert, NewItem or CreateExistingObject to the windows that test for it (a new
    /// topic opened as New is tested for Add, a new solution opened as Create for Insert, ...). A stored
    /// record is the same: Modify, Edit, Modifying or Update to the commands that open one, and Normal,
    /// Edited, Updated, Saved or Persist to the code that tests a window's or an event's change (a work order
    /// opened as Modify is tested for Normal by its window and for Edited by the browse grid; a topic saved as
    /// Saved is tested for Updated by the solutions tree and for Persist by a solution's window). A removed
    /// record is Delete to the commands that remove one and Deleted to the explorers that drop its node or row.
    /// </summary>
    public enum EditableObjectChangeType
    {
        Normal,
        Edit = Normal,
        Edited = Normal,
        Modify = Normal,
        Modifying = Normal,
        Update = Normal,
        Updated = Normal,
        Persist = Normal,
        Saved = Normal,
        New,
        NewItem = New,
        Add = New,
        Adding = New,
        Create = New,
        CreateExistingObject = New,
        Insert = New,
        Open,
        Delete,
        Deleted = Delete,
        Status,
        StateBroadcast,
        HoursOfOperation
    }

    /// <summary>
    /// Arguments of an event about an edited object.
    /// </summary>
    public class EditableObjectChangeEventArgs : EventArgs
    {
        public EditableObjectChangeEventArgs(object editableObject, EditableObjectChangeType editableObjectChangeType)
        {
            EditableObject = editableObject;
            EditableObjectChangeType = editableObjectChangeType;
        }

        public object EditableObject { get; private set; }

        public EditableObjectChangeType EditableObjectChangeType { get; private set; }
    }

    /// <summary>
    /// Arguments of a change of the selected objects (by id) in a browse view.
    /// </summary>
    public class EditableObjectSelectionChangeEventArgs : EventArgs
    {
        private readonly List<int> _selectedObjectIds = new List<int>();

        public List<int> SelectedObjectIds
        {
            get { return _selectedObjectIds; }
        }

        public void Add(int id)
        {
            _selectedObjectIds.Add(id);
        }
    }

    /// <summary>
    /// An object being edited; Activate opens its editor (or brings the open one to front).
    /// </summary>
    public abstract class ApplicationEntity
    {
        protected ApplicationEntity(object bomObject, EditableObjectChangeType changeType)
        {
            BomObject = bomObject;
            ChangeType = changeType;
        }

        public object BomObject { get; protected set; }

        public EditableObjectChangeType ChangeType { get; protected set; }

        /// <summary>
        /// The editor that Activate opened, or null.
        /// </summary>
        public IEditor Editor { get; private set; }

        protected abstract IEditor CreateEditorCore();

        /// <summary>
        /// Opens the entity's editor; when an editor with the same identifier is already open, that one is
        /// brought to front instead.
        /// </summary>
        public void Activate()
        {
            IEditor editor = CreateEditorCore();
            if (editor == null)
            {
                return;
            }
            IEditor opened = TDE.FindOpenedEditor(editor.Identifier);
            if (opened != null && !ReferenceEquals(opened, editor))
            {
                var duplicate = editor as IDisposable;
                if (duplicate != null)
                {
                    duplicate.Dispose();
                }
                editor = opened;
            }
            Editor = editor;
            TDE.RegisterEditor(editor);
            var form = editor as Form;
            if (form != null && !form.Visible && !form.IsDisposed)
            {
                form.FormClosed += (sender, e) => TDE.UnregisterEditor((IEditor)sender);
                form.Show();
            }
            editor.Activate();
        }
    }
}
