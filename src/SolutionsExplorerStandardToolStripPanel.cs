/*
 * Connects a solutions toolbar to the SolutionsExplorer it is given, so that the explorer's
 * commands and handlers act on the toolbar's controls. The constructor builds the designer
 * controls, registers them as observers of the explorer's named commands and hooks their Click
 * events to the explorer's handlers. Dispose undoes both steps with the same command keys and
 * handlers before dropping the explorer reference. Public and Private state choices both run one
 * shared command and differ only in the state they pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    internal partial class SolutionsExplorerStandardToolStripPanel :
                           BrariVanToolStripPanel
    {
        /// <summary>
        /// Shared by every method here; it is set in the constructor and cleared only in Dispose.
        /// </summary>
        private SolutionsExplorer _solutionsExplorer = null;

        // METHODS

        internal SolutionsExplorerStandardToolStripPanel(SolutionsExplorer SolutionsExplorer)
        {
            _solutionsExplorer = SolutionsExplorer;

            // The explorer must be stored and the controls created before the next two calls,
            // because both read the explorer and the controls.
            InitializeComponent();
            SetUpCommands(true);
            SetUpEventHandlers(true);
        }

        /// <summary>
        /// Adds the toolbar controls to the explorer's per-command observer lists when doAdd is
        /// true and removes them when it is false, using the same keys. The SetSolutionState list
        /// gets three controls: the drop-down button and both of its menu items.
        /// </summary>
        private void SetUpCommands(bool doAdd)
        {
            if (doAdd)
            {
                _solutionsExplorer.ExplorerCommandObservers["NewSolution"].Add(newToolStripSplitButton);
                _solutionsExplorer.ExplorerCommandObservers["Edit"].Add(openToolStripButton);
                _solutionsExplorer.ExplorerCommandObservers["Delete"].Add(deleteToolStripButton);
                _solutionsExplorer.ExplorerCommandObservers["PrintSolution"].Add(printToolStripButton);
                _solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Add(setStateToolStripSplitButton);
                _solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Add(setPrivateStateMenuItem);
                _solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Add(setPublicStateMenuItem);
            }
            else
            {
                _solutionsExplorer.ExplorerCommandObservers["NewSolution"].Remove(newToolStripSplitButton);
                _solutionsExplorer.ExplorerCommandObservers["Edit"].Remove(openToolStripButton);
                _solutionsExplorer.ExplorerCommandObservers["Delete"].Remove(deleteToolStripButton);
                _solutionsExplorer.ExplorerCommandObservers["PrintSolution"].Remove(printToolStripButton);
                _solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Remove(setStateToolStripSplitButton);
                _solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Remove(setPrivateStateMenuItem);
                _solutionsExplorer.ExplorerCommandObservers["SetSolutionState"].Remove(setPublicStateMenuItem);
            }
        }

        /// <summary>
        /// The split button has no Click handler of its own here; the designer makes
        /// newSolutionMenuItem its default item.
        /// </summary>
        private void SetUpEventHandlers(bool doAdd)
        {
            if (doAdd)
            {
                newTopicMenuItem.Click           += new EventHandler(_solutionsExplorer.OnNewTopic);
                newSolutionMenuItem.Click        += new EventHandler(_solutionsExplorer.OnNewSolution);
                openToolStripButton.Click        += new EventHandler(_solutionsExplorer.OnOpen);
                printToolStripButton.Click       += new EventHandler(_solutionsExplorer.OnPrint);
                helpToolStripButton.Click        += new EventHandler(_solutionsExplorer.OnHelp);
                deleteToolStripButton.Click      += new EventHandler(_solutionsExplorer.OnDelete);
                setPrivateStateMenuItem.Click    += new EventHandler(setPrivateStateMenuItem_Click);
                setPublicStateMenuItem.Click     += new EventHandler(setPublicStateMenuItem_Click);
            }
            else
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method, so this must run while the field still holds the explorer used when
                // subscribing.
                newTopicMenuItem.Click           -= new EventHandler(_solutionsExplorer.OnNewTopic);
                newSolutionMenuItem.Click        -= new EventHandler(_solutionsExplorer.OnNewSolution);
                openToolStripButton.Click        -= new EventHandler(_solutionsExplorer.OnOpen);
                printToolStripButton.Click       -= new EventHandler(_solutionsExplorer.OnPrint);
                helpToolStripButton.Click        -= new EventHandler(_solutionsExplorer.OnHelp);
                deleteToolStripButton.Click      -= new EventHandler(_solutionsExplorer.OnDelete);
                setPrivateStateMenuItem.Click    -= new EventHandler(setPrivateStateMenuItem_Click);
                setPublicStateMenuItem.Click     -= new EventHandler(setPublicStateMenuItem_Click);
            }
        }
 
        protected override void ApplyMetadata()
        {
            // The flag makes metadata apply only once, however often the base class calls this.
            if (IsMetadataApplied == false)
            {
                // The split button and the New Solution item get the same identifier.
                _solutionsExplorer.Form.ApplyMetadata(newToolStripSplitButton, 1898);
                _solutionsExplorer.Form.ApplyMetadata(newSolutionMenuItem    , 1898);
                _solutionsExplorer.Form.ApplyMetadata(newTopicMenuItem       , 1897);
                _solutionsExplorer.Form.ApplyMetadata(setPublicStateMenuItem , 8392);
                _solutionsExplorer.Form.ApplyMetadata(setPrivateStateMenuItem, 8393);

                IsMetadataApplied = true;
            }
        }

        public override BrariVanToolStrip ToolStrip
        {
            get { return solutionsToolStrip; }
        }

        /// <summary>
        /// Order matters: unsubscribing needs the explorer, so the field is nulled only after
        /// commands and handlers are detached.
        /// </summary>
        public void Dispose()
        {
            base.CleanupPanelResources();

            SetUpCommands(false);
            SetUpEventHandlers(false);
            _solutionsExplorer = null;

            base.Dispose();
        }

        private void setPrivateStateMenuItem_Click(object sender, EventArgs e)
        {
            // Both state items run the same SetSolutionState command, which observes all three
            // state controls; only the state in the arguments tells Private from Public.
            _solutionsExplorer.ExplorerCommands["SetSolutionState"].Execute(null, new SetSolutionStateCommandExecutionEventArgs(SolutionStateType.Private));
        }

        private void setPublicStateMenuItem_Click(object sender, EventArgs e)
        {
            _solutionsExplorer.ExplorerCommands["SetSolutionState"].Execute(null, new SetSolutionStateCommandExecutionEventArgs(SolutionStateType.Public));
        }
    }
}
