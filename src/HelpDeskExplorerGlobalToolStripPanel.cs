/*
 * Wraps one global toolbar for the help desk explorer and exposes it through ToolStrip. The
 * toolbar keeps its layout under its own settings key. It is registered as a metadata container so
 * that its settings can be loaded during initialization. Only administrators may customize it.
 */
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    internal class HelpDeskExplorerGlobalToolStripPanel : BrariVanToolStripPanel
    {
        private System.ComponentModel.IContainer components;
        private BrariVanToolStrip globalToolStrip;

        internal HelpDeskExplorerGlobalToolStripPanel()
        {
            InitializeComponent();
        }

        public override BrariVanToolStrip ToolStrip
        {
            get { return globalToolStrip; }
        }

        protected override bool CanCustomize()
        {
            // Customization depends on the current user's administrator status, checked each time
            // this is called.
            return TDE.Security.IsAdministrator();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.globalToolStrip = new BrariVan.Application.Framework.WinForms.BrariVanToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.globalToolStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // globalToolStrip
            // 
            this.globalToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.globalToolStrip.IsGlobal = true;
            this.globalToolStrip.Location = new System.Drawing.Point(0, 0);
            this.globalToolStrip.Name = "globalToolStrip";
            this.globalToolStrip.SettingsKey = "HelpDeskToolbar.toolStripContainer.globalToolStrip";
            this.globalToolStrip.Size = new System.Drawing.Size(41, 25);
            this.globalToolStrip.TabIndex = 0;
            this.globalToolStrip.ToolStripMetadataId = 6427;
            // 
            // HelpDeskExplorerGlobalToolStripPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.globalToolStrip);
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataContainer("globalToolStrip", this.globalToolStrip));
            this.Name = "HelpDeskExplorerGlobalToolStripPanel";
            this.Size = new System.Drawing.Size(183, 46);
            this.ConsolidateMetadataIds();
            this.globalToolStrip.LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.globalToolStrip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
