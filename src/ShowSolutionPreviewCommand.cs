using System;
using System.Data;
using System.Text;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Represents an action that displays the HTML preview in its designated pane.
    /// </summary>
    [CommandHandler("ShowSolutionPreview")]
    public sealed class ShowSolutionPreviewCommand : SolutionCommand
    {
        #region Fields

        /// <summary>
        /// This static field acts as the default label names for this preview if a configuration is not set
        /// </summary>
        public static readonly string DefaultSolutionPreviewNativeLabelNames = "SOLUTION.SUMMARY;SOLUTION.DETAIL;SOLUTION.LASTUPDATED";

        /// <summary>
        /// This static field acts as a default queries for this preview is a configuration is not set
        /// </summary>
        public static readonly string DefaultSolutionPreviewQueries = "SELECT SUMMARY, DETAIL, LASTUPDATED FROM SOLUTION WHERE SOLUTIONID = {0}";

        /// <summary>
        /// The query count.
        /// </summary>
        /// <remarks>
        /// Main Solution Preview is always has 1 query
        /// </remarks>
        public const int DefaultQueryCount = 1;

        /// <summary>
        /// The DataSet name for Solution Main Preview
        /// </summary>
        public static readonly string SolutionSectionName = "solution";

        /// <summary>
        /// The configuration name of the preview pane.
        /// </summary>
        public static readonly string BrariVanApplicationPreviewPane = "BrariVan.Application.TechnicianClient.PreviewPane";

        /// <summary>
        /// The name of the solution grid.
        /// </summary>
        public static readonly string SolutionGridName = "_solutionGrid";

        /// <summary>
        /// The solution preview section name in the XML that represents the main preview.
        /// </summary>
        public static readonly string SolutionPreviewSectionName = "solutionPreview";

        /// <summary>
        /// The name of the table in the Solution Preview DataSet
        /// </summary>
        public static readonly string SolutionPreviewTable1 = "SOLUTION";

        /// <summary>
        /// The main solution preview template file name.
        /// </summary>
        public static readonly string SolutionPreviewTemplateName = "SolutionPreview.xsl";

        /// <summary>
        /// The lock.
        /// </summary>
        private object _executionLock;

        /// <summary>
        /// The result.
        /// </summary>
        private String _rawHTML;

        /// <summary>
        /// A utility to help get and format output meant for the preview pane
        /// </summary>
        private PreviewHelper _previewHelper;

        /// <summary>
        /// The currently used localization strings.
        /// </summary>
        private String _localizationStrings;

        /// <summary>
        /// The currently used table names.
        /// </summary>
        private String[] _tables;

        /// <summary>
        /// The unformatted query.
        /// </summary>
        private StringBuilder _unformattedQueryStrings;

        /// <summary>
        /// The cached XSL string that stores the active XSL.
        /// </summary>
        private String _xslString;

        /// <summary>
        /// Indicates if the template is translated
        /// </summary>
        private bool _isTranslated;

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return SolutionsModuleErrorCode.ShowSolutionPreview;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is enabling prerequisite met.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is enabling prerequisite met; otherwise, <c>false</c>.
        /// </value>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool prerequisiteMet = false;

                // The preview needs exactly one selected solution; multiple selections disable it.
                if (SelectedSolutionsCount == 1)
                {
                    prerequisiteMet = true;
                }
                return prerequisiteMet;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowSolutionPreviewCommand"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        public ShowSolutionPreviewCommand(ApplicationModule module)
            : base(module)
        {
            _executionLock = new object();
            _rawHTML = String.Empty;
            _unformattedQueryStrings = new StringBuilder();
            _previewHelper = new PreviewHelper();

            // Configuration supplies tables, queries and label names together; if it is missing,
            // all three fall back to the defaults below.
            if (!_previewHelper.GetConfigurationData(
                    BrariVanApplicationPreviewPane, SolutionSectionName, SolutionPreviewSectionName,
                    ref _tables, ref _unformattedQueryStrings, ref _localizationStrings) )
            {
                // Basically, here we are duplicating what the configuration might state - but needed in the event that it is not set.
                _unformattedQueryStrings.Append(DefaultSolutionPreviewQueries);
                // The table array has one entry per query, and the default set has a single query.
                _tables = new String[DefaultQueryCount]; // Just 1 query
                _tables[0] = SolutionPreviewTable1;
                _localizationStrings = DefaultSolutionPreviewNativeLabelNames;
            }

            // Loaded once per instance; an empty template makes every run render an error instead
            // of a preview.
            _xslString = _previewHelper.GetXSLTemplate(SolutionPreviewTemplateName);
        }

        #region AOM Override methods

        /// <summary>
        /// Authorizes the command before it is run.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// The pre-execute action
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Arguments containing event-specific data.</param>
        protected override void PreExecuteAction(object sender, CommandExecutionEventArgs args)
        {
            // The template is translated lazily on the first run and at most once per instance,
            // since a clone reloads it untranslated.
            base.PreExecuteAction(sender, args);

            // If not translated, then translate the template
            if (!_isTranslated && !ValueUtility.IsEmptyOrNullString(_xslString))
            {
                _xslString = _previewHelper.TranslateXSLTemplate(HelpDeskAddIn.Instance.Localizer, _xslString, _localizationStrings);
                _isTranslated = true;
            }
        }

        /// <summary>
        /// Ensures the command logic.
        /// </summary>
        /// <param name="sender">The object that raised this event.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Result starts true and is set to false on every path that reaches rendering; it
            // stays true on the blank-preview return.
            Result = true;

            BrariVan.Utility.Common.Stopwatch watch = BrariVan.Utility.Common.Stopwatch.Instance;

            // Serializes runs so the shared raw HTML and renderer are not used by two executions
            // at once.
            lock (_executionLock)
            {
                // An sanity check - let not errors or exceptions propagate to this level
                if (SolutionGrid == null)
                {
                    throw new HelpDeskAddInException(
                        BrariVan.Framework.ErrorHandling.ErrorCode.NullObjectParameter, 
                        SolutionGridName);
                }

                // Nothing selected - bad enabler or missing something?
                if (SelectedSolutionsCount == 0)
                {
                    // An empty selection clears the pane instead of keeping a stale preview.
                    SolutionGrid.HtmlRenderer.RenderBlankPreview();
                    return;
                }

                if (!ValueUtility.IsEmptyOrNullString(_xslString))
                {
                    using (WaitCursor cursor = new WaitCursor())
                    {
                        try
                        {
                            _previewHelper.SetActiveRenderer(SolutionGrid, RenderType.RenderAFrame);
                            // Format the SQL query with the current solution id
                            string sqlString = String.Format(_unformattedQueryStrings.ToString(), SelectedSolutionId);
                            BrariVan.Utility.Common.Stopwatch queryWatch = BrariVan.Utility.Common.Stopwatch.Instance;

                            // Execute the query, get result
                            DataSet previewData = null;
                            // The session is opened before the try so the finally block can always
                            // close it.
                            DBSession session = DBSession.OpenNew(TDE.Credentials);

                            try
                            {
                                using (session = session.Connect())
                                {
                                    previewData = _previewHelper.GetDatasetForPreview(session, sqlString, _tables);
                                }
                            }
                            finally
                            {
                                session.Close();
                            }

                            // Apply the result to the XSLT, and push it to the window for rendering
                            if ((SolutionGrid.HtmlRenderer != null) && (previewData != null))
                            {
                                BrariVan.Utility.Common.Stopwatch transformWatch = BrariVan.Utility.Common.Stopwatch.Instance;
                                if (!ValueUtility.IsEmptyOrNullString(_xslString))
                                {
                                    _rawHTML = _previewHelper.TransformDataSet(previewData, _xslString);
                                }
                                // The timings are appended to the HTML before it is pushed to the
                                // pane.
                                _previewHelper.AddRenderTimingsToHTML(queryWatch, transformWatch, watch, ref _rawHTML);
                                _previewHelper.RenderPreview(SolutionGrid, _rawHTML);
                            }

                            Result = false;
                        }
                        catch (Exception ex)
                        {
                            // Errors are shown in the preview pane and logged rather than thrown.
                            RenderErrorMessage(ex);
                            Result = false;
                        }
                    }
                }
                else
                {
                    // A missing template is reported with the template file name as the message.
                    RenderErrorMessage(new Exception(SolutionPreviewTemplateName));
                    Result = false;
                }
            }
        }

        /// <summary>
        /// Renders the error message.
        /// </summary>
        /// <param name="ex">The ex.</param>
        private void RenderErrorMessage(Exception ex)
        {
            // The message is rendered in the solution grid's pane before logging.
            _previewHelper.RenderPreview(SolutionGrid, ex.Message);
            Log.Error(ex);
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Gets the clone.
        /// </summary>
        /// <returns>ApplicationCommand.</returns>
        public override object Clone()
        {
            // A clone reruns the constructor, so it reloads configuration and the template
            // untranslated.
            ShowSolutionPreviewCommand command = new ShowSolutionPreviewCommand(Module);
            CloneProperties(command);
            return command;
        }
        #endregion
    }
}
