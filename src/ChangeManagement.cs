/*
 * Wraps change management Decision objects for display and exposes them as a list. DecisionWrapper
 * passes the reviewer name and status through from its Decision. It also builds one text block
 * from all of the decision's notes, using a localized format string that is fetched once and
 * cached for every instance. DecisionWrapperCollection builds one wrapper per decision, in the
 * source collection's order. It gives read access through both the generic and the non-generic
 * list interfaces, all backed by one private List.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class DecisionWrapper
    {
        /// <summary>
        /// Passed to the default localizer to fetch the per-note format string, which NotesAsString
        /// fills with four arguments.
        /// </summary>
        private const int DecisionNoteFormatMetadataId = 7122;
        /// <summary>
        /// Contains no braces, so passing it through AppendFormat leaves it unchanged. It goes only
        /// between consecutive notes, never before the first or after the last.
        /// </summary>
        private const string DecisionNoteSeparatorLine = "\r\n________________________________________________________\r\n\r\n";
        private Decision _decision;
        /// <summary>
        /// Static cache shared by all wrappers. It stays null until DecisionNoteFormat first runs,
        /// and is fetched again on later reads for as long as the lookup returns null.
        /// </summary>
        private static string _decisionNoteFormat;
        
        public Decision Decision 
        {
            get { return _decision; }
            set { _decision = value;}
        }

        public string DecisionReviewerFullName 
        {
            get { return Decision.DecisionReviewerFullName;} 
        }

        public string LocalizedStatus 
        {
            get { return Decision.LocalizedStatus;}
        }

        public string NotesAsString 
        {
            // Returns an empty string when Decision is null, its Notes is null, or Notes is empty.
            // With two notes the result is note 0 formatted, then the separator, then note 1
            // formatted.
            get 
            {
                StringBuilder notesString = new StringBuilder();

                if (Decision != null && Decision.Notes != null)
                {
                    for (int i = 0; i < Decision.Notes.Count; ++i)
				    {
                        DecisionNote note = Decision.Notes[i];

                        if (i > 0)
                        {
                            notesString.AppendFormat(DecisionNoteSeparatorLine);
                        }

                        // The arguments fill the format's {0} category, {1} created date, {2}
                        // creator and {3} text. A format that uses an index above {3} makes
                        // AppendFormat throw FormatException.
                        notesString.AppendFormat(DecisionNoteFormat, note.LocalizedCategory, note.CreatedDate, note.CreatedBy, note.Text);
				    
                    }
                }

                return notesString.ToString();
            }
        }

        private static string DecisionNoteFormat
        {
            get
            {
                if (_decisionNoteFormat == null)
                {
                    _decisionNoteFormat = Localization.GetDefaultLocalizer().GetLabelLocalized(DecisionNoteFormatMetadataId);
                }

                return _decisionNoteFormat;
            }
        }

        public DecisionWrapper(Decision decision)
        {
            _decision = decision;
        }
    }

    public class DecisionWrapperCollection : IList<DecisionWrapper>, IList
    {
        /// <summary>
        /// Single backing store for every interface view; both indexers and both enumerators read
        /// from it.
        /// </summary>
        private List<DecisionWrapper> _decisionWrappers = new List<DecisionWrapper>();

        public DecisionWrapperCollection()
        {
            
        }

        /// <summary>
        /// Wraps each decision in enumeration order, so wrapper i matches the i-th decision
        /// enumerated.
        /// </summary>
        public DecisionWrapperCollection(DecisionCollection decisionCollection)
        {
            foreach (Decision currentDecision in decisionCollection)
            {
                _decisionWrappers.Add(new DecisionWrapper(currentDecision));
            }
        }

        #region IList Members

        public int Add(object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Contains(object value)
        {
            // value must be a DecisionWrapper or null, or the cast throws InvalidCastException.
            // Matching uses reference equality, since DecisionWrapper does not override Equals.
            return _decisionWrappers.Contains((DecisionWrapper)value);
        }

        public int IndexOf(object value)
        {
            return _decisionWrappers.IndexOf((DecisionWrapper)value);
        }

        public void Insert(int index, object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsFixedSize
        {
            get { return true; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public void Remove(object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RemoveAt(int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object this[int index]
        {
            get
            {
                return _decisionWrappers[index];
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        #region ICollection Members

        public void CopyTo(Array array, int index)
        {
            // The cast requires array to be a DecisionWrapper[]; an object[] or any other array
            // type throws InvalidCastException before anything is copied.
            _decisionWrappers.CopyTo((DecisionWrapper[])array, index);
        }

        public int Count
        {
            get { return _decisionWrappers.Count; }
        }

        public bool IsSynchronized
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public object SyncRoot
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Uses the list's own enumerator, which throws if the list changes during enumeration.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _decisionWrappers.GetEnumerator();
        }

        #endregion


        #region IList<Decision> Members

        public int IndexOf(DecisionWrapper decision)
        {
            return _decisionWrappers.IndexOf(decision);
        }

        public void Insert(int index, DecisionWrapper decision)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Explicit implementation, so typed access goes through an IList&lt;DecisionWrapper&gt;
        /// reference, while the public indexer returns object.
        /// </summary>
        DecisionWrapper IList<DecisionWrapper>.this[int index]
        {
            get
            {
                return _decisionWrappers[index];
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        #region ICollection<Decision> Members

        public void Add(DecisionWrapper decision)
        {
            _decisionWrappers.Add(decision);
        }

        public bool Contains(DecisionWrapper decision)
        {
            return _decisionWrappers.Contains(decision);
        }

        public void CopyTo(DecisionWrapper[] array, int arrayIndex)
        {
            _decisionWrappers.CopyTo(array, arrayIndex);
        }

        public bool Remove(DecisionWrapper decision)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IEnumerable<Decision> Members

        IEnumerator<DecisionWrapper> IEnumerable<DecisionWrapper>.GetEnumerator()
        {
            return _decisionWrappers.GetEnumerator();
        }

        #endregion
    }   
}
