namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region Using Directives

    using System.ComponentModel;

    using DevExpress.Xpo;

    using Core.BOM.HelpDesk;
    using Core.BOM.Membership;

    using HelpDesk;

    using Application.Framework.AOM;

    #endregion

    public class WorkOrderNoteProxy : IEditableObject
    {
        #region Private Members

        private WorkOrderNoteType _originalWorkOrderNoteType;
        private WorkOrderNoteType _workOrderNoteType;
        private WorkOrderNoteTypeLocalized _workOrderNoteTypeLocalized;
        private WorkOrderNoteCategory _originalCategory;
        private WorkOrderNoteCategory _category;
        private string _originalText;
        private bool _originalIsPrivate;
        private bool _isPrivate;
        private bool _isEditing;

        /// <summary>
        /// Starts empty rather than null, so a proxy made with the parameterless constructor has
        /// blank text.
        /// </summary>
        private string _text = "";

        #endregion

        #region Public Members

        public WorkOrderNoteType WorkOrderNoteType
        {
            get { return _workOrderNoteType; }
            set
            {
                _workOrderNoteType = value;

                
                        // Recomputed on every assignment from the shared instances. For example,
                        // the Technician type yields TechnicianNote, and an unmatched value falls
                        // back to IssueDescription.
                        _workOrderNoteTypeLocalized =
WorkOrderNoteTypeLocalized.GetLocalizedWorkOrderNote(_workOrderNoteType);
                    
            }
        }

        public static WorkOrderNote WorkOrderNoteFromProxy(WorkOrderNoteProxy workOrderNoteProxy)
        {
            WorkOrderNote workOrderNote;

            // Resolution, Issue and Technician map to their own subclasses, and every other type
            // becomes an EmailMessageWorkOrderNote. Each new note gets the current client login
            // name.
            if (workOrderNoteProxy.WorkOrderNoteType == WorkOrderNoteType.Resolution)
            {
                workOrderNote = new ResolutionWorkOrderNote(TDE.Session.ClientLoginName);
            }
            else if (workOrderNoteProxy.WorkOrderNoteType == WorkOrderNoteType.Issue)
            {
                workOrderNote = new IssueDescriptionWorkOrderNote(TDE.Session.ClientLoginName);
            }
            else if (workOrderNoteProxy.WorkOrderNoteType == WorkOrderNoteType.Technician)
            {
                workOrderNote = new TechnicianWorkOrderNote(TDE.Session.ClientLoginName);
            }
            else
            {
                workOrderNote = new EmailMessageWorkOrderNote(TDE.Session.ClientLoginName);
            }

            workOrderNote.Text = workOrderNoteProxy.Text;
            workOrderNote.IsPrivate = workOrderNoteProxy.IsPrivate;
            workOrderNote.Category = workOrderNoteProxy.Category;

            return workOrderNote;
        }

        public WorkOrderNoteTypeLocalized WorkOrderNoteTypeLocalized
        {
            get { return _workOrderNoteTypeLocalized; }
            set
            {
                // Equality compares only the note type, so assigning another instance with the
                // same type changes nothing.
                if (!Equals(_workOrderNoteTypeLocalized, value))
                {
                    _workOrderNoteTypeLocalized = value;

                    // Assigning null stores null but keeps the previous note type.
                    if (WorkOrderNoteTypeLocalized != null)
                    {
                        _workOrderNoteType = WorkOrderNoteTypeLocalized.WorkOrderNoteType;
                    }
                }
            }
        }
       
        public WorkOrderNoteCategory Category
        {
            get { return _category; }
            set { _category = value; }
        }
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public bool IsPrivate
        {
            get { return _isPrivate; }
            set { _isPrivate = value; }
        }

        #endregion Public Members

        #region Constructors

        public WorkOrderNoteProxy()
        {
            
        }

        public WorkOrderNoteProxy(WorkOrderNote workOrderNote)
        {
            // Copies the note's values into the current fields, not into the originals. Only
            // BeginEdit takes the snapshot.
            CaptureProperties(workOrderNote);
        }

        #endregion Constructors

        #region Implementation of IEditableObject

        public void CaptureProperties()
        {
            _originalCategory = Category;
            _originalWorkOrderNoteType = WorkOrderNoteType;
            _originalText = Text;
            _originalIsPrivate = IsPrivate;
        }

        public void CaptureProperties(WorkOrderNote workOrderNote)
        {
            Category = workOrderNote.Category;
            WorkOrderNoteType = workOrderNote.WorkOrderNoteType;
            Text = workOrderNote.Text;
            IsPrivate = workOrderNote.IsPrivate;
        }

        public void RestoreProperties()
        {
            Category = _originalCategory;
            // Goes through the WorkOrderNoteType setter, so the localized wrapper is recomputed as
            // well.
            WorkOrderNoteType = _originalWorkOrderNoteType;
            Text = _originalText;
            IsPrivate = _originalIsPrivate;
        }

        public void RestoreProperties(WorkOrderNote workOrderNote)
        {
            // Copies category, text and private flag onto the given note; the note's type is left
            // unchanged.
            workOrderNote.Category = Category;
            workOrderNote.Text = Text;
            workOrderNote.IsPrivate = IsPrivate;
          
        }

        public void BeginEdit()
        {
            
            // Only the first BeginEdit takes a snapshot, and repeated calls while editing keep the
            // earlier one.
            if (!_isEditing)
            {
                CaptureProperties();
                _isEditing = true;
            }
            
        }

        public void CancelEdit()
        {
            // Outside an edit this does nothing. Inside one, it restores the BeginEdit snapshot
            // and ends the edit.
            if (_isEditing)
            {
                RestoreProperties();
                _isEditing = false;
            }
        }

        public void EndEdit()
        {
            // Keeps the current values. The snapshot stays in place until the next BeginEdit
            // replaces it.
            if (_isEditing)
            {   
                _isEditing = false;
            }
        }

        #endregion
    }
}
