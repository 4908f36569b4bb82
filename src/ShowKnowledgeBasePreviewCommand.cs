/*
 * Updates the HTML preview of a knowledge base grid from the grid's selected row. Data is expected
 * to be the grid. With no row selected the preview is blanked; otherwise the row's ViewSolutionUrl
 * value is loaded into the grid's HTML renderer.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    ///<summary>
    /// Used to update the preview html when the selected knowledge base changes
    ///</summary>
    /// <LastReviewedDate>05/03/2012</LastReviewedDate>
    /// <keywords>knowledgebasepreview,AOM</keywords>
    [CommandHandler("ShowKnowledgeBasePreview")]
    public class ShowKnowledgeBasePreviewCommand : ApplicationCommand
    {
        #region Properties

        private string SelectedKnowledgeBaseUrl
        {
            get
            {
                // When Data is not a grid, the URL is the empty string.
                if (Data is BrariVanGrid)
                {
                    return (string)((BrariVanGrid)Data).SelectedValue("ViewSolutionUrl");
                }

                return String.Empty;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        public ShowKnowledgeBasePreviewCommand(ApplicationModule module)
            : base(module)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Updates the html preview
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Result stays true when the preview is blanked and becomes false only after a URL has
            // been assigned.
            Result = true;

            BrariVanGrid grid = Data as BrariVanGrid;

            if (!grid.IsRowSelected)
            {
                grid.HtmlRenderer.RenderBlankPreview();
                return;
            }

            // The Uri constructor throws on a value that is not a valid absolute URI, including an
            // empty string; in that case Result stays true.
            Uri uri = new Uri(SelectedKnowledgeBaseUrl);

            grid.HtmlRenderer.URL = uri;

            Result = false;
        }

        /// <summary>
        /// Clones this command
        /// </summary>
        public override object Clone()
        {
            ShowKnowledgeBasePreviewCommand cloneCommand = new ShowKnowledgeBasePreviewCommand(Module);
            CloneProperties(cloneCommand);
            return cloneCommand;
        }

        /// <summary>
        /// Returns the error code to be used for exceptions.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.ShowKnowledgeBasePreviewError; }
        }
        #endregion
    }
}
