/*
 * Lets the user build an ordered list of change reviewers. A user chosen in the search box is
 * appended by the add button as a ChangeReviewer with the next order number. The list box shows
 * the Reviewers collection, and the up, down and delete buttons reorder it or remove entries.
 * After each add or delete, the reviewers' user IDs are written into the search's exclusion
 * collection and into a NOT IN filter, so users already named cannot be picked again. Handlers are
 * attached in the constructor and detached when the handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class UserPicker : BrariVanPanel
    {
        #region Constructors

        public UserPicker()
        {
            InitializeComponent();

            userSearchLookUpEdit.LookUpEdit.Properties.AllowShowAll = false;

            BindEvents();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public UserInfo SelectedUser
        {
            get
            {
                return userSearchLookUpEdit.SelectedItem as UserInfo;
            }
        }

        [Browsable(false)]
        public ChangeReviewerCollection Reviewers
        {
            get
            {
                // Reading never returns null, even after null is assigned through the setter,
                // because a fresh empty collection is created here on the next read.
                if (_reviewers == null)
                {
                    _reviewers = new ChangeReviewerCollection();
                }

                return _reviewers;
            }

            set
            {
                _reviewers = value;
            }
        }

        #endregion

        #region Methods

        protected override void BindPanelToData()
        {
            // Nothing is bound unless TDE.IsRunning, and the buttons then keep their designer
            // state. BindUserInfos must run before BindReviewers, because UpdateUserFilters reads
            // the SearchAttributes dictionary that BindUserInfos installs.
            if (TDE.IsRunning)
            {
                base.BindPanelToData();

                BindUserInfos();
                BindReviewers();
                SetButtonsEnableState();
            }
        }

        #endregion

        #region Event Handlers

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            UnBindEvents();
        }

        private void OnMoveUp(object sender, EventArgs e)
        {
            // Index -1 means no selection and index 0 is already the top, so only indexes from 1
            // upward can move.
            if (userListBox.SelectedIndex > 0)
            {
                SwapPositionWithAdjacent(userListBox.SelectedIndex, TopItem);
            }
        }

        private void OnMoveDown(object sender, EventArgs e)
        {
            // The last item cannot move down. With three reviewers, only indexes 0 and 1 pass this
            // check.
            if (userListBox.SelectedIndex >= 0 && userListBox.SelectedIndex < Reviewers.Count - 1)
            {
                SwapPositionWithAdjacent(userListBox.SelectedIndex, BottomItem);
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            SetButtonsEnableState();
        }

        private void OnUserSelectedChanged(object sender, EventArgs e)
        {
            // The add button stays enabled only while the search box holds a value.
            addReviewerButton.Enabled = !userSearchLookUpEdit.IsEmpty;
        }

        private void OnAddReviewer(object sender, EventArgs e)
        {
            if (SelectedUser != null)
            {
                // The new order follows the last item's Order rather than the count. If the last
                // Order is 4, the new reviewer gets 5. An empty list starts at 1.
                int order = Reviewers.Count > 0 ? Reviewers[Reviewers.Count - 1].Order + 1 : 1;

                ChangeReviewer reviewer = new ChangeReviewer(SelectedUser.FullName, order);
                // The session is opened only to convert the picked UserInfo into the reviewer's
                // User, and the using block closes it right after.
                using (DBSession dbSession = ParentBrariVanForm.DBSession.Connect())
                {
                    reviewer.User = AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, SelectedUser);
                }

                Reviewers.Add(reviewer);

                userSearchLookUpEdit.Clear();

                UpdateUserFilters();
                SetButtonsEnableState();
            }
        }

        private void OnDeleteReviewer(object sender, EventArgs e)
        {
            if (userListBox.SelectedIndex >= 0)
            {
                // The list box is bound to Reviewers, so the selected item is the ChangeReviewer
                // to remove.
                ChangeReviewer reviewerToRemove = userListBox.SelectedItem as ChangeReviewer;

                Reviewers.Remove(reviewerToRemove);

                UpdateUserFilters();
            }
        }

        private void UpdateUserFilters()
        {
            // Do not allow users already named as reviewers to be selected again.
            IdCollection usersToRemoveFromResult = (IdCollection)userSearchLookUpEdit.SearchAttributes[SearchUsersCommand.UserIdsToRemoveFromResult];
            // The collection is emptied and rebuilt from the whole current list, so a deleted
            // reviewer's user becomes selectable again.
            usersToRemoveFromResult.Clear();
            foreach (ChangeReviewer reviewer in Reviewers)
            {
                usersToRemoveFromResult.Add(reviewer.User.Id);
            }

            // An empty exclusion list clears the filter completely. Otherwise the filter hides
            // every row whose UserID is in the collection, matching the IDs also passed in the
            // search attributes.
            userSearchLookUpEdit.LookUpEdit.Properties.FilterOperator = usersToRemoveFromResult.Count == 0 ? null : new NotOperator(new InOperator("UserID", usersToRemoveFromResult));
        }

        #endregion

        #region General

        private void BindEvents()
        {
            userSearchLookUpEdit.EditValueChanged += OnUserSelectedChanged;
            deleteButton.Click += OnDeleteReviewer;
            moveDownButton.Click += OnMoveDown;
            moveUpButton.Click += OnMoveUp;
            userListBox.SelectedIndexChanged += OnSelectionChanged;
            addReviewerButton.Click += OnAddReviewer;
        }

        private void UnBindEvents()
        {
            userSearchLookUpEdit.EditValueChanged -= OnUserSelectedChanged;
            deleteButton.Click -= OnDeleteReviewer;
            moveDownButton.Click -= OnMoveDown;
            moveUpButton.Click -= OnMoveUp;
            userListBox.SelectedIndexChanged -= OnSelectionChanged;
            addReviewerButton.Click -= OnAddReviewer;
        }

        private void SetButtonsEnableState()
        {
            // These are the same bounds that OnMoveDown, OnMoveUp and OnDeleteReviewer check, so
            // an enabled button always passes its handler's test.
            moveDownButton.Enabled = userListBox.SelectedIndex >= 0 && userListBox.SelectedIndex < Reviewers.Count - 1;
            moveUpButton.Enabled = userListBox.SelectedIndex > 0;
            deleteButton.Enabled = userListBox.SelectedIndex >= 0;
        }

        private void BindUserInfos()
        {
            // Retrieve matching requester names.
            userSearchLookUpEdit.EntitySearchItem = AdministrationSearchItems.RequestorEntitySearchItem.Clone();
            userSearchLookUpEdit.EntitySearchItem.EntitySearchMetadata = ChangeManagementSearchMetadata.PolicyReviewerSearchMetadataIds;

            // This is a new dictionary with one empty IdCollection, the only entry that
            // UpdateUserFilters reads and casts.
            userSearchLookUpEdit.SearchAttributes = new Dictionary<string, object>(1) { { SearchUsersCommand.UserIdsToRemoveFromResult, new IdCollection() } };
        }

        private void BindReviewers()
        {
            // The list box shows the live collection, so Add, Remove and the index swaps appear in
            // it directly.
            userListBox.DataSource = Reviewers;
                
            UpdateUserFilters();
        }

        /// <summary>
        /// Swaps two neighbouring items and also their Order values, so that Order keeps following
        /// list position. Moving index 2 (Order 3) up swaps it with index 1 (Order 2): the moved
        /// reviewer ends at index 1 with Order 2, and the other ends at index 2 with Order 3.
        /// </summary>
        private void SwapPositionWithAdjacent(int currentIndex, int adjacentIndexOffset)
        {
            ChangeReviewer adjacentReviewer = Reviewers[currentIndex + adjacentIndexOffset];
            ChangeReviewer currentReviewer = Reviewers[currentIndex];
            Reviewers[currentIndex] = adjacentReviewer;
            Reviewers[currentIndex + adjacentIndexOffset] = currentReviewer;

            int order = Reviewers[currentIndex].Order;
            Reviewers[currentIndex].Order = Reviewers[currentIndex + adjacentIndexOffset].Order;
            Reviewers[currentIndex + adjacentIndexOffset].Order = order;

            // Selection follows the moved reviewer. The change raises SelectedIndexChanged, which
            // refreshes the button states.
            userListBox.SelectedIndex = currentIndex + adjacentIndexOffset;
        }

        #endregion

        #region IDisposable members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private constants

        /// <summary>
        /// These offsets are added to the selected index: -1 moves toward the top and +1 toward the
        /// bottom.
        /// </summary>
        private const int TopItem = -1;
        private const int BottomItem = 1;

        #endregion

        #region Private fields

        private ChangeReviewerCollection _reviewers;

        #endregion
                
    }
}
