namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
    partial class HelpDeskNavigationBar {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
			this.components = new System.ComponentModel.Container();
			this.helpDeskBrowseNavBar = new DevExpress.XtraNavBar.NavBarControl();
			((System.ComponentModel.ISupportInitialize)(this.helpDeskBrowseNavBar)).BeginInit();
			this.SuspendLayout();
			// 
			// helpDeskBrowseNavBar
			// 
			this.helpDeskBrowseNavBar.ActiveGroup = null;
			this.helpDeskBrowseNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpDeskBrowseNavBar.Location = new System.Drawing.Point(0, 0);
			this.helpDeskBrowseNavBar.Name = "helpDeskBrowseNavBar";
			this.helpDeskBrowseNavBar.Size = new System.Drawing.Size(181, 439);
			this.helpDeskBrowseNavBar.TabIndex = 0;
			this.helpDeskBrowseNavBar.Text = "navBarControl1";
			this.helpDeskBrowseNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
			// 
			// NavigationBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.helpDeskBrowseNavBar);
			this.Name = "NavigationBar";
			this.Size = new System.Drawing.Size(181, 439);

			this.ConsolidateMetadataIds();

			((System.ComponentModel.ISupportInitialize)(this.helpDeskBrowseNavBar)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion

        private DevExpress.XtraNavBar.NavBarControl helpDeskBrowseNavBar;
    }
}
