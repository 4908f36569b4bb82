namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    partial class SolutionsExplorerStandardToolStripPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripSplitButton newToolStripSplitButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton printToolStripButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton helpToolStripButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStrip solutionsToolStrip;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem newTopicMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem newSolutionMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripDropDownButton setStateToolStripSplitButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem setPublicStateMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem setPrivateStateMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf422_13697367702054881281 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf423_3817290983838046209 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf424_2883680220484424705 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf425_1707643002944866305 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf426_11404847731110873089 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf427_3998651977938683905 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer432_14823975404299155462 = new BrariVan.Application.Framework.WinForms.MetadataContainer();

            this.newToolStripSplitButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripSplitButton();
            this.newSolutionMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.newTopicMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.openToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.deleteToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.printToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.helpToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.setStateToolStripSplitButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripDropDownButton();
            this.setPrivateStateMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.setPublicStateMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.solutionsToolStrip = new BrariVan.Application.Framework.WinForms.BrariVanToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.solutionsToolStrip)).BeginInit();
            this.solutionsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // newToolStripSplitButton
            // 
            this.newToolStripSplitButton.DefaultItem = this.newSolutionMenuItem;
            this.newToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTopicMenuItem,
            this.newSolutionMenuItem});
            this.newToolStripSplitButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.newsolution_16_16x16;
            this.newToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripSplitButton.Name = "newToolStripSplitButton";
            this.newToolStripSplitButton.SaveSettings = false;
            this.newToolStripSplitButton.SettingsKey = "SolutionsExplorerStandardToolStripPanel.newToolStripSplitButton";
            this.newToolStripSplitButton.Size = new System.Drawing.Size(110, 22);
            this.newToolStripSplitButton.Text = "New Solution";
            // 
            // newSolutionMenuItem
            // 
            this.newSolutionMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.newsolution_16_16x16;
            this.newSolutionMenuItem.Name = "newSolutionMenuItem";
            this.newSolutionMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newSolutionMenuItem.Text = "New Solution";
            // 
            // newTopicMenuItem
            // 
            this.newTopicMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.newtopic_16_16x16;
            this.newTopicMenuItem.Name = "newTopicMenuItem";
            this.newTopicMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newTopicMenuItem.Text = "New Topic";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Open_16x16;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "Edit";
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.delete;
            this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deleteToolStripButton.Text = "Delete";
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Printer;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Print Solution";
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Help;
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            // 
            // setStateToolStripSplitButton
            // 
            this.setStateToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setPrivateStateMenuItem,
            this.setPublicStateMenuItem});
            this.setStateToolStripSplitButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.SetSolutionState_16x16;
            this.setStateToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setStateToolStripSplitButton.Name = "setStateToolStripSplitButton";
            this.setStateToolStripSplitButton.Size = new System.Drawing.Size(128, 22);
            this.setStateToolStripSplitButton.Text = "Set Solution State";
            this.setStateToolStripSplitButton.Version = 1;
            // 
            // setPrivateStateMenuItem
            // 
            this.setPrivateStateMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.ElementDisabled;
            this.setPrivateStateMenuItem.Name = "setPrivateStateMenuItem";
            this.setPrivateStateMenuItem.Size = new System.Drawing.Size(110, 22);
            this.setPrivateStateMenuItem.Text = "Private";
            // 
            // setPublicStateMenuItem
            // 
            this.setPublicStateMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Element;
            this.setPublicStateMenuItem.Name = "setPublicStateMenuItem";
            this.setPublicStateMenuItem.Size = new System.Drawing.Size(110, 22);
            this.setPublicStateMenuItem.Text = "Public";
            // 
            // solutionsToolStrip
            // 
            this.solutionsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.solutionsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripSplitButton,
            this.openToolStripButton,
            this.toolStripSeparator1,
            this.deleteToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator2,
            this.setStateToolStripSplitButton,
            this.toolStripSeparator3,
            this.helpToolStripButton});
            this.solutionsToolStrip.Location = new System.Drawing.Point(0, 0);
            metadataLeaf422_13697367702054881281.ComponentName = null;
            metadataLeaf422_13697367702054881281.Id = -1;
            metadataLeaf422_13697367702054881281.ThisComponent = this.newToolStripSplitButton;
            metadataLeaf423_3817290983838046209.ComponentName = null;
            metadataLeaf423_3817290983838046209.Id = 568;
            metadataLeaf423_3817290983838046209.ThisComponent = this.openToolStripButton;
            metadataLeaf424_2883680220484424705.ComponentName = null;
            metadataLeaf424_2883680220484424705.Id = 571;
            metadataLeaf424_2883680220484424705.ThisComponent = this.deleteToolStripButton;
            metadataLeaf425_1707643002944866305.ComponentName = null;
            metadataLeaf425_1707643002944866305.Id = 569;
            metadataLeaf425_1707643002944866305.ThisComponent = this.printToolStripButton;
            metadataLeaf426_11404847731110873089.ComponentName = null;
            metadataLeaf426_11404847731110873089.Id = 584;
            metadataLeaf426_11404847731110873089.ThisComponent = this.helpToolStripButton;
            metadataLeaf427_3998651977938683905.ComponentName = null;
            metadataLeaf427_3998651977938683905.Id = 8391;
            metadataLeaf427_3998651977938683905.ThisComponent = this.setStateToolStripSplitButton;
            this.solutionsToolStrip.MetadataIds.Add(metadataLeaf422_13697367702054881281);
            this.solutionsToolStrip.MetadataIds.Add(metadataLeaf423_3817290983838046209);
            this.solutionsToolStrip.MetadataIds.Add(metadataLeaf424_2883680220484424705);
            this.solutionsToolStrip.MetadataIds.Add(metadataLeaf425_1707643002944866305);
            this.solutionsToolStrip.MetadataIds.Add(metadataLeaf426_11404847731110873089);
            this.solutionsToolStrip.MetadataIds.Add(metadataLeaf427_3998651977938683905);
            this.solutionsToolStrip.Name = "solutionsToolStrip";
            this.solutionsToolStrip.SettingsKey = "SolutionsToolbar.toolStripContainer.solutionsToolStrip";
            this.solutionsToolStrip.Size = new System.Drawing.Size(391, 25);
            this.solutionsToolStrip.TabIndex = 0;
            this.solutionsToolStrip.Text = "Standard Toolbar";
            this.solutionsToolStrip.ToolStripMetadataId = 535;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // SolutionsExplorerStandardToolStripPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.solutionsToolStrip);
            metadataContainer432_14823975404299155462.ComponentName = "solutionsToolStrip";
            metadataContainer432_14823975404299155462.MetadataIds.Add(metadataLeaf422_13697367702054881281);
            metadataContainer432_14823975404299155462.MetadataIds.Add(metadataLeaf423_3817290983838046209);
            metadataContainer432_14823975404299155462.MetadataIds.Add(metadataLeaf424_2883680220484424705);
            metadataContainer432_14823975404299155462.MetadataIds.Add(metadataLeaf425_1707643002944866305);
            metadataContainer432_14823975404299155462.MetadataIds.Add(metadataLeaf426_11404847731110873089);
            metadataContainer432_14823975404299155462.MetadataIds.Add(metadataLeaf427_3998651977938683905);
            metadataContainer432_14823975404299155462.ThisComponent = this.solutionsToolStrip;
            this.MetadataIds.Add(metadataContainer432_14823975404299155462);
            this.Name = "SolutionsExplorerStandardToolStripPanel";
            this.Size = new System.Drawing.Size(441, 47);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.solutionsToolStrip)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.solutionsToolStrip)).EndInit();
            this.solutionsToolStrip.ResumeLayout(false);
            this.solutionsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
