/*
 * Renders an HTML preview of the one selected request for change into the request-for-change grid.
 * The constructor loads the query text, table names and label names from the preview-pane
 * configuration, falling back to built-in defaults, and loads an XSL template. PreExecuteAction
 * localizes that template once per instance. ExecuteCore then fills the queries with the selected
 * id, fetches a DataSet, transforms it through the template and renders the HTML with timing data.
 * Failures are shown as message text in the preview and logged rather than rethrown.
 */
using System.Data;
using System.Text;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Business.ChangeManagement;
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Command to show a preview
	/// </summary>
	[CommandHandler("ShowRequestForChangePreviewCommand")]
	public class ShowRequestForChangePreviewCommand : RequestForChangeCommand
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of a ShowRequestForChangePreviewCommand.
		/// </summary>
		/// <param name="module">
		/// The ChangeManagementModule that is parent to the new ShowRequestForChangePreviewCommand instance.
		/// </param>
		public ShowRequestForChangePreviewCommand(ApplicationModule module) : base(module)
		{
			_previewHelper = new PreviewHelper();

			// GetConfigurationData fills the table names, query text and label names through ref
			// parameters; when it returns false, the built-in defaults below are used instead.
			if (!_previewHelper.GetConfigurationData(BrariVanApplicationPreviewPane, RequestForChangeSectionName,
				RequestForChangePreviewSectionName, ref _tables, ref _unformattedQueryStrings,
				ref _localizationStrings))
			{
				// Set up defaults to work off for old config files
				_unformattedQueryStrings.Append(DefaultRequestForChangePreviewQueries);

				// The array has DefaultQueryCount + 1 = 5 slots; only indexes 1 to 4 are assigned,
				// so index 0 stays null.
				this._tables = new string[DefaultQueryCount + 1];
				this._tables[1] = RequestForChangePreviewTable1;
				this._tables[2] = RequestForChangePreviewTable2;
				this._tables[3] = RequestForChangePreviewTable3;
				this._tables[4] = RequestForChangePreviewTable4;

				// This semicolon-separated list is later passed to TranslateXSLTemplate in
				// PreExecuteAction.
				_localizationStrings = DefaultRequestForChangePreviewNativeLabelNames;
			}

			// The template is loaded once per instance; if it comes back empty, ExecuteCore
			// renders an error instead of a preview.
			_xslString = _previewHelper.GetXSLTemplate(RequestForChangePreviewTemplateName);
		}

		#endregion

		#region Variables

		/// <summary>
		/// Sets the size of the fallback table-name array built in the constructor.
		/// </summary>
		public const int DefaultQueryCount = 4;
		/// <summary>
		/// Makes concurrent ExecuteCore calls on the same instance run one at a time, so _rawHTML
		/// and the renderer are not written by two runs at once.
		/// </summary>
		private readonly object _executionLock = new object();

        /// <summary>
        /// Holds the HTML from the latest run and is overwritten on each successful transform.
        /// </summary>
        private string _rawHTML = string.Empty;
        /// <summary>
        /// The constructor appends the default queries here, and ExecuteCore formats this text anew
        /// on every run without changing it.
        /// </summary>
        private readonly StringBuilder _unformattedQueryStrings = new StringBuilder();
		private readonly PreviewHelper _previewHelper;

		private string _localizationStrings;
		private string[] _tables;
		private string _xslString;

        /// <summary>
        /// Set after the first translation so the already-localized template is not translated
        /// again.
        /// </summary>
        private bool _isTranslated;

        // Generic strings
        public static readonly string DefaultRequestForChangePreviewNativeLabelNames =
            "APPROVER_NAME;" +
            "APPROVER_STATUS;" +
            "APPROVER_COMMENTS;" +
            "VCHANGE_REQUEST.REQUEST;" +
            "VCHANGE_REQUEST.STATUS;" +
            "VCHANGE_REQUEST.DECISIONDUEDATE;" +
            "VCHANGE_REQUEST.DECISIONCOMPLETIONDATE;" +
            "VCHANGE_REQUEST.ASSIGNEDTECHNICIAN;" +
            "VCHANGE_REQUEST.POLICYNAME;" +
            "VCHANGE_REQUEST.WOID;" +
            "VCHANGE_REQUEST.TYPE;" +
            "VCHANGE_REQUEST.SUBTYPE;" +
            "VCHANGE_REQUEST.CATEGORY;" +
            "VCHANGE_REQUEST.CREATEDATE;" +
            "VCHANGE_REQUEST.TASK_DEPT;" +
            "VCHANGE_REQUEST.TASK_LOCATION;" +
            "VCHANGE_REQUEST.PRIORITY;" +
            "VCHANGE_REQUEST.TASK;" +
            "VCHANGE_REQUEST.WORKFLOWTYPENAME_LOCAL;" +
            "VCHANGEREQUESTDECISIONNOTES.DECISIONID;" +
            "VCHANGEREQUESTDECISIONNOTES.DECISIONNOTECATEGORYNAME_LOCAL;" +
            "VCHANGEREQUESTDECISIONNOTES.NOTETEXT;" +
            "VCHANGEREQUESTDECISIONNOTES.CREATEDATE;" +
            "VCHANGEREQUESTDECISIONNOTES.CREATEDBY;" +
            "VCHANGEREQUESTDECISIONNOTES.SORTSEQUENCE;" +
            "VCHANGEREQUESTDECISIONNOTES.REVIEWERFULLNAME";

        /// <summary>
        /// Each {0} is replaced by the selected request-for-change id through string.Format in
        /// ExecuteCore; the statements are separated by semicolons within one string.
        /// </summary>
        public static readonly string DefaultRequestForChangePreviewQueries =
            "SELECT CHANGEREQUESTID, REQUEST, STATUS, DECISIONDUEDATE, DECISIONCOMPLETIONDATE, ASSIGNEDTECHNICIAN, POLICYNAME, WOID, TYPE, SUBTYPE, CATEGORY, CREATEDATE, TASK_DEPT, TASK_LOCATION, PRIORITY, TASK, WORKFLOWTYPENAME_LOCAL, CHANGEREQUESTSTATUSID FROM VCHANGE_REQUEST " +
            "WHERE CHANGEREQUESTID = {0};" +
            "SELECT D.REVIEWERFULLNAME, DS.DECISIONSTATUSNAME_LOCAL " +
              "FROM DECISION D JOIN DECISIONSTATUS DS ON D.DECISIONSTATUSID = DS.DECISIONSTATUSID " +
              "WHERE D.CHANGEREQUESTID = {0} ORDER BY D.SORTSEQUENCE;" +
            "SELECT DECISIONID, DECISIONNOTECATEGORYNAME_LOCAL, NOTETEXT, CREATEDATE, CREATEDBY, SORTSEQUENCE, REVIEWERFULLNAME " +
              "FROM VCHANGEREQUESTDECISIONNOTES " +
              "WHERE DECISIONID IN (SELECT DECISIONID FROM DECISION WHERE CHANGEREQUESTID = {0} ) " +
              "ORDER BY SORTSEQUENCE, CREATEDATE DESC";


        // BrariVanApplicationPreviewPane metadata
        public static readonly string RequestForChangeSectionName = "requestForChange";
		/// <summary>
		/// These names locate the configuration section read by GetConfigurationData.
		/// </summary>
		public static readonly string BrariVanApplicationPreviewPane = "BrariVan.Application.TechnicianClient.PreviewPane";
		public static readonly string RequestForChangeGridName = "_rfcGrid";

        // Preview stuff.
        public static readonly string RequestForChangePreviewSectionName = "requestForChangePreview";
        /// <summary>
        /// These four names are the fallback table names handed to GetDatasetForPreview.
        /// </summary>
        public static readonly string RequestForChangePreviewTable1 = "vCHANGE_REQUEST";
        public static readonly string RequestForChangePreviewTable2 = "Decision";
        public static readonly string RequestForChangePreviewTable3 = "vChangeRequestDecisionNotesNames";
        public static readonly string RequestForChangePreviewTable4 = "vChangeRequestDecisionNotes";
        public static readonly string RequestForChangePreviewTemplateName = "RequestForChangePreview.xsl";

		#endregion

		#region Properties

        /// <summary>
        /// Is the Enabling precondition of the command met.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            // The command is enabled only when exactly one request for change is selected; zero or
            // two or more disable it.
            get
            {
                var result = false;
                if (SelectedRequestForChangesCount == 1)
                {
                    result = true;
                }
                return result;
            }
        }

		/// <summary>
		/// Gets the error code.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
			get { return ChangeManagementModuleErrorCode.ShowRequestForChangePreviewError; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines whether the current Operator or Group is authorized to perform the ShowRequestForChangePreviewCommand.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			ValidateAdministratorAuthorizationOrOperation(ChangeManagementSecurableOperations.ViewRequestForChange);
		}

        /// <summary>
        /// Perform any pre-execute action.
        /// </summary>
        /// <param name="sender">
        /// The source of the execution.
        /// </param>
        /// <param name="args">
        /// A CommandExecutionEventArgs object that contains both a flag indicating whether the command was canceled and a reference to the UI.
        /// </param>
        protected override void PreExecuteAction(object sender, CommandExecutionEventArgs args)
        {
            base.PreExecuteAction(sender, args);
            // Translation runs on the first execution that has a non-empty template, and the
            // result replaces the stored template for every later run.
            if (!_isTranslated && !ValueUtility.IsEmptyOrNullString(_xslString))
            {
                _xslString = _previewHelper.TranslateXSLTemplate(HelpDeskAddIn.Instance.Localizer, _xslString,
                    _localizationStrings);
                _isTranslated = true;
            }
        }

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="sender">
		/// The source of the execution.
		/// </param>
		/// <param name="args">
		/// A CommandExecutionEventArgs object that contains both a flag indicating whether the command was canceled and a reference to the UI.
		/// </param>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
		    lock(_executionLock)
			{
				// Result stays true only on the path that renders a blank preview; every other
				// completed path sets it to false.
				Result = true;

				// Started first so the total time covers the whole execution; it is passed to
				// AddRenderTimingsToHTML as the overall timer.
				Stopwatch stopwatch = Stopwatch.Instance;

				// A missing grid throws outside the try block, so this error is not turned into a
				// rendered message.
				if (RequestForChangeGrid == null)
				{
					throw new HelpDeskAddInException(ErrorCode.NullObjectParameter, RequestForChangeGridName);
				}

				// With nothing selected, the preview is cleared and no query runs.
				if (SelectedRequestForChangesCount == 0)
				{
                    RequestForChangeGrid.HtmlRenderer.RenderBlankPreview();
                    return;
				}

                if (!ValueUtility.IsEmptyOrNullString(_xslString))
                {
                    using (new WaitCursor())
                    {
                        try
                        {
                            _previewHelper.SetActiveRenderer(RequestForChangeGrid, RenderType.Html);

                            // Only the first selected id is used; for example, an id of 42 turns
                            // every {0} into 42 in all statements.
                            string queryString = string.Format(_unformattedQueryStrings.ToString(),
                                SelectedRequestForChangeIds[0]);
                            Stopwatch dataRetrievalStopwatch = Stopwatch.Instance;

                            DataSet dataSetForPreview;
                            // A new session is opened for each preview and closed in the finally
                            // block even when the fetch throws.
                            var session = DBSession.OpenNew(TDE.Credentials);
                            try
                            {
                                using (session = session.Connect())
                                {
                                    dataSetForPreview = _previewHelper.GetDatasetForPreview(session, queryString, _tables);
                                }
                            }
                            finally
                            {
                                session.Close();
                            }

							// If the renderer or the DataSet is null, nothing is rendered and the
							// previous preview stays visible.
							if (RequestForChangeGrid.HtmlRenderer != null && dataSetForPreview != null)
							{
								Stopwatch xsltStopwatch = Stopwatch.Instance;
								if (!ValueUtility.IsEmptyOrNullString(_xslString))
								{
									_rawHTML = _previewHelper.TransformDataSet(dataSetForPreview, _xslString);
								}

								// Appends the data-retrieval, XSLT and total timings to the HTML
								// before it is shown.
								_previewHelper.AddRenderTimingsToHTML(dataRetrievalStopwatch, xsltStopwatch, stopwatch, ref _rawHTML);
								_previewHelper.RenderPreview(RequestForChangeGrid, _rawHTML);
							}
                            Result = false;
						}
						catch (Exception e)
						{
							// Any failure during fetch, transform or rendering is shown in the
							// preview pane and logged instead of propagating.
							RenderErrorMessage(e);
							Result = false;
						}
					}
				}
				else
				{
					// When there is no template, the template file name becomes the message shown
					// in the preview.
					RenderErrorMessage(new Exception(RequestForChangePreviewTemplateName));
					Result = false;
				}
			}
		}

        private void RenderErrorMessage(Exception ex)
		{
			// Only the message text is shown in the preview; the full exception goes to the log.
			_previewHelper.RenderPreview(RequestForChangeGrid, ex.Message);
            Log.Error(ex);
		}

		/// <summary>
		/// Clones the command.
		/// </summary>
		/// <returns>
		/// A new instance of the ShowRequestForChangePreviewCommand class.
		/// </returns>
		public override object Clone()
		{
		    // The new instance reruns the constructor, so configuration and template are reloaded
		    // and translation happens again on its first run.
		    var command = new ShowRequestForChangePreviewCommand(Module);
		    CloneProperties(command);
		    return command;
		}

		#endregion
	}
}
