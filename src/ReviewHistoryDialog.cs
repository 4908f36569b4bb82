/*
 * Shows the note history of a Decision in a detail list, with the reviewer's name, and lets the
 * user respond to an information request or reassign the reviewer. The caller sets Decision before
 * the form binds. PreBindFormToData configures the list and buttons, BindFormToData loads the
 * notes and reviewer name, and PostBindFormToData hooks the grid display-text and RFC change
 * events, which OnHandleDestroyed unhooks. Each button handler runs a change-management command
 * with the current decision as its argument, then reloads the notes and recomputes which buttons
 * are enabled. _canModifyWorkOrder and _decision are shared by all of these steps.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region Using
    using System;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Business.ChangeManagement;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.BOM.ChangeManagement;
    #endregion

    /// <summary>
    /// Summary description for ReviewHistoryDialog.
    /// </summary>
    public partial class ReviewHistoryDialog : BrariVanDialog
    {
        #region Properties
        /// <summary>
        /// Must be non-null by the time BindFormToData runs, which reads _decision.Notes directly.
        /// OnRFCChange may replace the instance behind this property.
        /// </summary>
        public Decision Decision
        {
            get { return _decision; }
            set { _decision = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReviewHistoryDialog"/> class.
        /// </summary>
        /// <param name="canModifyWorkOrder">if set to <c>true</c> [can modify work order].</param>
        public ReviewHistoryDialog(bool canModifyWorkOrder)
        {
            InitializeComponent();

            // Gates both the respond and change-reviewer buttons in SetButtonsState.
            _canModifyWorkOrder = canModifyWorkOrder;
        }
        #endregion

        /// <summary>
        /// Fields are cleared first so that a second call does not add them twice. Each note shows
        /// its category as the summary, created date and author as info, and its text as the
        /// description. BuildView applies these settings.
        /// </summary>
        private void InitializeDetailControl()
        {
            historyDetailList.ClearFields();

            historyDetailList.SummaryFields.AddField("LocalizedCategory", string.Empty);
            historyDetailList.InfoFields.AddField("CreatedDate");
            historyDetailList.InfoFields.AddField("CreatedBy");
            historyDetailList.DescriptionFields.AddField("Text");

            historyDetailList.ShowInfoFieldHeaders = false;
            historyDetailList.ShowDescriptionFieldHeaders = false;
            historyDetailList.ShowDescriptionInDetail = false;
            historyDetailList.ShowSortHeader = false;
            historyDetailList.ShowInfoSpacer = false;

            historyDetailList.InfoFieldHeaderBackColor = ProfessionalColors.ToolStripPanelGradientEnd;
            historyDetailList.SummaryBackColor = ProfessionalColors.ToolStripPanelGradientBegin;
            historyDetailList.BuildView();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // The RFC event lives on the add-in's shared module, so without removal the closed
            // dialog would keep receiving RFC changes.
            this.historyDetailList.View.CustomColumnDisplayText -= new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(View_CustomColumnDisplayText);
            HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChange -= OnRFCChange;
        }

        protected override void PreBindFormToData()
        {
            base.PreBindFormToData();

            InitializeDetailControl();
            SetButtonsState();
            // The dialog is used for viewing, so only cancel and help remain on the button bar.
            this.dialogButtonBar.AcceptButton.Visible = false;
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();

            historyDetailList.SetDataSource(_decision.Notes);
            // Yields null when there is no decision or no reviewer, leaving the box empty.
            this.reviewerTextBox.Text = _decision == null ? null : _decision.DecisionReviewer == null ? null : this._decision.DecisionReviewer.FullName;
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Both handlers are attached after the data is first bound and are removed in
            // OnHandleDestroyed.
            this.historyDetailList.View.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(View_CustomColumnDisplayText);

            // hook up the RFC events to keep current
            HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChange += OnRFCChange;
        }

        /// <summary>
        /// Handles the CustomColumnDisplayText event of the View control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs"/> instance containing the event data.</param>
        void View_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // get the row - which will always be a decision note - no need to test
            if (e.Column.FieldName == "CreatedDate")
            {
                // Only the CreatedDate column is rewritten, using the note's own ToString(). Other
                // columns, and rows with no note, keep the grid's text.
                DecisionNote note = (DecisionNote)e.Column.View.GetRow(e.RowHandle);

                if (note != null)
                {
                    e.DisplayText = note.CreatedDate.ToString();
                }
            }
        }

        #region UI Event Handlers
        private void changeReviewerButton_Click(object sender, EventArgs e)
        {
            // The command's Result is the newly assigned User. A null or non-User result leaves
            // the box, list and buttons unchanged.
            User user = ExecuteCommand(HelpDeskAddIn.Instance.ChangeManagementModule.Commands["ReassignDecisionReviewerCommand"]) as User;

            if (user == null)
            {
                return;
            }

            this.reviewerTextBox.Text = user.FullName;

            // The notes are reloaded and the buttons recomputed after the reviewer is reassigned.
            this.historyDetailList.SetDataSource(_decision.Notes);
            SetButtonsState();
        }

        private void respondButton_Click(object sender, EventArgs e)
        {
            // The command result is ignored, so the list and buttons are refreshed whether or not
            // a response was made.
            ExecuteCommand(HelpDeskAddIn.Instance.ChangeManagementModule.Commands["RespondToInformationRequestCommand"]);

            this.historyDetailList.SetDataSource(_decision.Notes);
            SetButtonsState();
        }

        private void reviewerTextBox_HyperLinkDoubleClick(object sender, EventArgs e)
        {
            User user = this._decision.DecisionReviewer;
            // The cast requires that the "OpenUser" command be an OpenUserCommand. The reviewer is
            // passed both as its User property and as the single argument.
            OpenUserCommand command = (OpenUserCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenUser"];
            command.User = user;

            ExecuteCommand(command, user);
        }

        private void OnHelpButton(object sender, EventArgs e)
        {
            Help();
        }
        #endregion

        #region Private Instance Methods
        private void OnRFCChange(object sender, RequestForChangeEventArgs e)
        {
            // Refreshes only when the changed RFC has the same Id as the decision's RFC. The list
            // is not rebound here.
            if (e.RFC != null && 
                _decision != null &&
                e.RFC.Id == _decision.RequestForChange.Id)
            {
                this._decision = ChangeManagementCommon.GetUpToDateDecision(this._decision);
            }
        }

        private void SetButtonsState()
        {
            if(Decision != null)
            {
                // Responding is allowed only while the decision is waiting for information and the
                // user may modify the work order.
                respondButton.Enabled = (Decision.Status == DecisionStatusType.RequestInformation && _canModifyWorkOrder);
                
                // Reassignment needs an undecided decision, an RFC that is neither decided nor
                // closed, the modify flag, and authorization for ReassignDecisionReviewer. If
                // Decision is null, both buttons keep their designer state.
                changeReviewerButton.Enabled = (!Decision.IsDecided &&
                                                !Decision.RequestForChange.IsDecided &&
                                                Decision.RequestForChange.Status != RequestForChangeStatusType.Closed &&
                                                _canModifyWorkOrder &&
                                                TDE.Security.IsAuthorizedForExecution(ChangeManagementSecurableOperations.ReassignDecisionReviewer));
            }
        }

        private object ExecuteCommand(BrariVan.Application.Framework.AOM.ApplicationCommand command)
        {
            // Uses the current decision as the command's only argument.
            return ExecuteCommand(command, this._decision);
        }

        private object ExecuteCommand(BrariVan.Application.Framework.AOM.ApplicationCommand command, object argument)
        {
            // Set the Command's argument(s).
            command.ArgumentList = new System.Collections.ArrayList();
            // The argument list is replaced on every call, so arguments from an earlier run never
            // carry over. The command executes with this dialog as owner, and its Result is
            // returned.
            command.ArgumentList.Add(argument);

            // Execute the Command.
            command.Execute(this);

            // Return the result.
            return command.Result;
        }
        #endregion

        #region Private Instance Variables
        private bool _canModifyWorkOrder;
        private Decision _decision;
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
