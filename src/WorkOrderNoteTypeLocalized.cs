/*
 * Pairs each work order note type with a caption fetched from the help desk add-in's localizer.
 * One shared instance per type is created lazily on first access through the Resolution,
 * IssueDescription, TechnicianNote and EmailMessage properties. GetLocalizedWorkOrderNote maps an
 * enum value to the matching instance. Two lazily built lists expose either the issue and
 * technician types or the resolution type alone. Equality and hashing use only the note type, so
 * separate instances of the same type compare equal.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region Using Directives

    using System.Collections.Generic;

    using Application.Framework.AOM;
    using Core.BOM.HelpDesk;

    #endregion Using Directives

    public class WorkOrderNoteTypeLocalized
    {
        #region Constants

        /// <summary>
        /// The constructor passes each id to the localizer to look up the caption for its type.
        /// </summary>
        private const int IssueDescriptionMetadataId = 1281;
        private const int TechnicianNotesMetadataId = 1282;
        private const int ResolutionNotesMetadataId = 2877;
        private const int EmailMessageNotesMetadataId = 8593;
        
        #endregion

        #region Private Members
      
        /// <summary>
        /// keep track of the <see cref="WorkOrderNoteType"/>
        /// </summary>
        private WorkOrderNoteType _workOrderNoteType;

        /// <summary>
        /// Both static lists are built once on first read, and the same List object is handed out
        /// afterwards. A change one caller makes is therefore seen by every later reader.
        /// </summary>
        private static WorkOrderNoteTypeCollection _workOrderNoteTypes;
        private static WorkOrderNoteTypeCollection _justResolutionWorkOrderNoteTypes;

        /// <summary>
        /// Filled lazily by the matching static properties and reused afterwards, so each type's
        /// caption is looked up only once.
        /// </summary>
        private static WorkOrderNoteTypeLocalized _resolution;
        private static WorkOrderNoteTypeLocalized _issueDescription;
        private static WorkOrderNoteTypeLocalized _technicianNote;
        private static WorkOrderNoteTypeLocalized _emailMessageNote;
        #endregion

        #region Public Members

        /// <summary>
        /// Gets/sets the <see cref="WorkOrderNoteType"/>
        /// </summary>
        public WorkOrderNoteType WorkOrderNoteType
        {
            get { return _workOrderNoteType; } 
            set { _workOrderNoteType = value; }
        }

        /// <summary>
        /// Returns a list of all work order note types 
        /// </summary>
        public static WorkOrderNoteTypeCollection WorkOrderNoteTypes
        {
            get
            {
                if (_workOrderNoteTypes == null)
                {
                    // Holds only the issue and technician types and leaves out resolution and
                    // email message. Resolution is offered separately by
                    // JustResolutionWorkOrderNoteTypes.
                    _workOrderNoteTypes = new WorkOrderNoteTypeCollection();
                    _workOrderNoteTypes.Add(IssueDescription);
                    _workOrderNoteTypes.Add(TechnicianNote);
                }

                return _workOrderNoteTypes;
            }
        }

        /// <summary>
        /// Returns a list holding just the resolution note type
        /// </summary>
        public static WorkOrderNoteTypeCollection JustResolutionWorkOrderNoteTypes
        {
            get
            {
                if (_justResolutionWorkOrderNoteTypes == null)
                {
                    _justResolutionWorkOrderNoteTypes = new WorkOrderNoteTypeCollection();
                    _justResolutionWorkOrderNoteTypes.Add(Resolution);
                }

                return _justResolutionWorkOrderNoteTypes;
            }
        }


        /// <summary>
        /// Returns localized version of resolution tab
        /// </summary>
        public static WorkOrderNoteTypeLocalized Resolution
        {
            get
            {
                if (_resolution == null)
                {
                    _resolution =
                        new WorkOrderNoteTypeLocalized(
WorkOrderNoteType.Resolution, ResolutionNotesMetadataId);
                }

                return _resolution;
            }
        }

        /// <summary>
        /// Returns localized version of issue description tab
        /// </summary>
        public static WorkOrderNoteTypeLocalized IssueDescription
        {
            get
            {
                if (_issueDescription == null)
                {
                    _issueDescription =
                        new WorkOrderNoteTypeLocalized(
WorkOrderNoteType.Issue, IssueDescriptionMetadataId);
                }

                return _issueDescription;
            }
        }

        /// <summary>
        /// Returns localized version of technician notes tab
        /// </summary>
        public static WorkOrderNoteTypeLocalized TechnicianNote
        {
            get
            {
                if (_technicianNote == null)
                {
                    _technicianNote =
                        new WorkOrderNoteTypeLocalized(
WorkOrderNoteType.Technician, TechnicianNotesMetadataId);
                }

                return _technicianNote;
            }
        }

        /// <summary>
        /// Returns localized version of email message tab
        /// </summary>
        public static WorkOrderNoteTypeLocalized EmailMessage
        {
            get
            {
                if (_emailMessageNote == null)
                {
                    _emailMessageNote =
                        new WorkOrderNoteTypeLocalized(
WorkOrderNoteType.EmailMessage, EmailMessageNotesMetadataId);
                }

                return _emailMessageNote;
            }
        }

        private string _caption;

        /// <summary>
        /// Gets the <see cref="WorkOrderNoteType"/> caption
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            // The constructor writes the field directly. With only a private setter, the caption
            // stays as it was read when the instance was built.
            private set { _caption = value; }
        }

        #endregion

        #region Equals and Hash Implementations

        public override bool Equals(object obj)
        {
            WorkOrderNoteTypeLocalized workOrderNoteTypeLocalized = obj as WorkOrderNoteTypeLocalized;

            if (workOrderNoteTypeLocalized == null)
            {
                return false;
            }

            // Captions are ignored here, so two instances with the same type are equal even if
            // they were built separately.
            return workOrderNoteTypeLocalized.WorkOrderNoteType == WorkOrderNoteType;
        }

        public override int GetHashCode()
        {
            // Hashes the type alone to stay consistent with Equals.
            return WorkOrderNoteType.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Constructor takes a <see cref="WorkOrderNoteType"/>
        /// </summary>
        /// <param name="workOrderNoteType">The specified work order note type</param>
        /// <param name="metadataId">The metadata id of the localized caption</param>
        public WorkOrderNoteTypeLocalized(WorkOrderNoteType workOrderNoteType,int metadataId)
        {
            WorkOrderNoteType = workOrderNoteType;
            // The metadata id selects the label, and the enum's name is passed along with it. The
            // caption is read once here and never refreshed.
            _caption = TDE.AddIns[HelpDeskAddIn.Key]
                    .Localizer.GetLabelLocalized(metadataId, workOrderNoteType.ToString());
        }
       
        /// <summary>
        /// Returns a <see cref="WorkOrderNoteTypeLocalized"/>
        /// </summary>
        /// <param name="workOrderNoteType">The <see cref="WorkOrderNoteType"/> to convert</param>
        public static WorkOrderNoteTypeLocalized GetLocalizedWorkOrderNote(WorkOrderNoteType workOrderNoteType)
        {
            // For example, WorkOrderNoteType.Technician returns TechnicianNote, the same instance
            // on every call.
            switch (workOrderNoteType)
            {
                case WorkOrderNoteType.Issue:
                    {
                        return IssueDescription;
                    }

                case WorkOrderNoteType.Resolution:
                    {
                        return Resolution;
                    }
                case WorkOrderNoteType.Technician:
                    {
                        return TechnicianNote;
                    }
                case WorkOrderNoteType.EmailMessage:
                    {
                        return EmailMessage;
                    }
            }

            // Any value not matched above falls back to the issue description instance.
            return IssueDescription;
        }
    }

    /// <summary>
    /// Adds no members to List and serves as the type of the two static note type lists.
    /// </summary>
    public class WorkOrderNoteTypeCollection : List<WorkOrderNoteTypeLocalized>
    {
         
    }

}
