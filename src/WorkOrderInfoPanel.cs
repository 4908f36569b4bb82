/*
 * Shows a two-pane panel: the upper pane holds a 128×128 picture box and eight link labels, and
 * the lower pane holds a work order grid under a "Work Order History" header. Derived panels
 * supply the content by overriding virtual hooks for the image repository, image path and id,
 * default image, link text, grid view key and grid filter; the base versions return null or -1 and
 * only clear the links. UpdatePanel is the single refresh path and passes the same data object to
 * the image loader, the link builder and the grid filter in turn. Each header has an expand and a
 * collapse icon. Clicking either one flips its pane, and a matching Show*Icon method then re-syncs
 * which icon of the pair is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using BrariVan.Utility.Common;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.HelpDesk;

using BrariVan.Framework.ErrorHandling;

using Log = BrariVan.Utility.Common.Logging.Log;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Info panel showing an image, links and the work order history of an object.
	/// </summary>
	public class WorkOrderInfoPanel : BrariVanPanel
    {
		#region Private Members

        /// <summary>
        /// Returned by the default GetImageId, so unless a subclass overrides it this value is
        /// passed to GetImage as the image id.
        /// </summary>
        protected const int UnknownImageId = -1;

        // Icon (*.ico) file naming suffix 
        private const String IconFileExtension = ".ico";

        // Associate work order.
        protected WorkOrder _workOrder;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each expand/collapse pair sits at the same spot (415,0) in its header, so exactly one of
        /// the pair must be visible; ShowProperInfoPanelIcon and ShowProperGridPanelIcon keep that
        /// true.
        /// </summary>
        private System.Windows.Forms.Panel expandInfoIconPanel;
        private System.Windows.Forms.Panel collapseInfoIconPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanPictureBox pictureBox;
        private System.Windows.Forms.Panel expandGridIconPanel;
        private System.Windows.Forms.Panel collapseGridIconPanel;
        private System.Windows.Forms.SplitContainer gridSplitContainer;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link2;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link3;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link4;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link6;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link7;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link1;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link5;
        protected BrariVan.Application.Framework.WinForms.BrariVanLinkLabel link8;
        protected BrariVan.Application.Framework.WinForms.BrariVanLabel noDataToDisplayLabel;
        protected BrariVan.Application.Framework.WinForms.BrariVanGroupControl infoHeader;
        protected BrariVan.Application.Framework.WinForms.BrariVanGroupControl gridHeader;
        private WorkOrderGridPanel workOrderGridPanel;

		#endregion

		#region Constructors

        /// <summary>
		/// Default constructor.
		/// </summary>
		public WorkOrderInfoPanel()
		{
            // This path does not set _workOrder or the grid view key, so _workOrder stays null.
            InitializeComponent();
		}

        /// <summary>
		/// Constructor for creating this Panel as an internal Panel of a BrariVan hosted <see cref="Form"/>.
		/// </summary>
        /// <param name="parentBrariVanForm">The parent BrariVan Form which the business object is associated.</param>
        public WorkOrderInfoPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Throws InvalidCastException if the parent's editable object is not a WorkOrder; a
            // null object is stored as null.
            _workOrder = (WorkOrder) ParentEditableObject;

            // GetGridViewKey is virtual and called from the base constructor, so a subclass
            // override runs before that subclass's own constructor body and cannot rely on fields
            // that body sets.
            workOrderGridPanel.GridViewKey = GetGridViewKey();

            //Add Work Order's context menu items
            workOrderGridPanel.ContextMenuCommandNames.AddRange(new String[] { "OpenWorkOrder", "EmailRequestor", "NotifyTechnician"});
		}

		/// <summary>
		/// This methods gets executed right after the Panel is initialized.
		/// </summary>
		/// <remarks>It can be overriden to perform customized pre-binding action.</remarks>
		protected override void PreBindPanelToData()
		{
			// Base setup runs first; the icon sync then matches the initial layout, where both
			// panes are shown and so both collapse icons appear.
			base.PreBindPanelToData();

            ShowProperInfoPanelIcon();
            ShowProperGridPanelIcon();
		}

		#endregion

        #region Protected Property

        /// <summary>
        /// Name of the image repository the images are loaded from.
        /// </summary>
        protected virtual String ImageRepositoryName
        {
            get
            {
                // Null is passed straight to AdministrationAddIn.GetImage as the repository name.
                return null;
            }
        }

        /// <summary>
        /// Image shown when no image could be loaded.
        /// </summary>
        protected virtual Image DefaultImage
        {
            get
            {
                // When left null, a missing or failed image leaves the picture box empty.
                return null;
            }
        }

        #endregion

		#region Protected Methods

        /// <summary>
        /// Key used to select the grid view configuration. It is read once, in the BrariVanForm
        /// constructor only.
        /// </summary>
        protected virtual String GetGridViewKey()
        {
            return null;
        }

        /// <summary>
        /// Gets the work order grid filter for the object.
        /// </summary>
        /// <param name="dataObject">The object to get the grid filter from.</param>
        /// <returns>The grid filter for the object.</returns>
        protected virtual String GetGridViewFilter(object dataObject)
        {
            // The result is passed unchanged to WorkOrderGridPanel.UpdateGridFilter.
            return null;
        }

		/// <summary>
		/// Gets the image path of the object.
		/// </summary>
		/// <param name="dataObject">The object to get the image path from.</param>
		/// <returns>The image path of the object.</returns>
		virtual protected String GetImagePath(object dataObject)
		{
			// A null or empty path makes LoadImage skip the repository call and fall back to
			// DefaultImage.
			return null;
		}

		/// <summary>
		/// Gets the id of the image of the object.
		/// </summary>
		/// <param name="dataObject">The object to get the image id from.</param>
		/// <returns>The image id of the object.</returns>
		protected virtual int GetImageId(object dataObject)
		{
			return UnknownImageId;
		}

		/// <summary>
		/// Build the links to be used on the info panel. Subclass should override this method.
		/// </summary>
		/// <param name="dataObject">The object to build the links from.</param>
		protected virtual void BuildLinks(object dataObject)
		{
			// Clears text and links on all eight labels, including the designer placeholders "Link
			// 1".."Link 8". Overrides should call this first so text from a previously shown
			// object does not remain before they append with AppendText.
			foreach (BrariVanLinkLabel brariVanLinkLabel in new BrariVanLinkLabel[] { link1, link2, link3, link4, link5, link6, link7, link8 })
			{
				brariVanLinkLabel.Links.Clear();
				brariVanLinkLabel.Text = String.Empty;
			}
		}

		#endregion

		#region Private Methods

        /// <summary>
        /// Both icons of a pair route to the same toggle, because the click only flips the current
        /// state.
        /// </summary>
        private void expandInfoIconPanel_Click(object sender, EventArgs e)
        {
            OnInfoIconPanelClick(sender, e);
        }

        private void collapseInfoIconPanel_Click(object sender, EventArgs e)
        {
            OnInfoIconPanelClick(sender, e);
        }

        private void expandGridIconPanel_Click(object sender, EventArgs e)
        {
            OnGridIconPanelClick(sender, e);
        }

        private void collapseGridIconPanel_Click(object sender, EventArgs e)
        {
            OnGridIconPanelClick(sender, e);
        }

        /// <summary>
        /// Toggle the info panel.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Args.</param>
        private void OnInfoIconPanelClick(object sender, EventArgs e)
        {
            // Collapsing Panel1 hides the image and links and gives the whole split container to
            // the grid pane.
            gridSplitContainer.Panel1Collapsed = !gridSplitContainer.Panel1Collapsed;
            ShowProperInfoPanelIcon();
        }

        /// <summary>
        /// Toggle the grid panel.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Args.</param>
        private void OnGridIconPanelClick(object sender, EventArgs e)
        {
            // Hiding clears the Fill docking and sets the height to 0. Showing restores Fill so
            // the grid fills Panel2 below gridHeader.
            workOrderGridPanel.Visible = !workOrderGridPanel.Visible;

            if (workOrderGridPanel.Visible)
            {
                workOrderGridPanel.Dock = DockStyle.Fill;
            }
            else
            {
                workOrderGridPanel.Dock = DockStyle.None;
                workOrderGridPanel.Height = 0;
            }

            ShowProperGridPanelIcon();
        }

        /// <summary>
        /// Toggle the info panel's icons.
        /// </summary>
        private void ShowProperInfoPanelIcon()
        {
            // The collapse icon shows while the pane is open and the expand icon shows while it is
            // collapsed.
            collapseInfoIconPanel.Visible = !gridSplitContainer.Panel1Collapsed;
            expandInfoIconPanel.Visible = gridSplitContainer.Panel1Collapsed;
        }

        /// <summary>
        /// Toggle the grid panel's icons.
        /// </summary>
        private void ShowProperGridPanelIcon()
        {
            collapseGridIconPanel.Visible = workOrderGridPanel.Visible;
            expandGridIconPanel.Visible = !workOrderGridPanel.Visible;
        }

		/// <summary>
		/// Load image from the image server.
		/// </summary>
		/// <param name="dataObject">The object to load the image from.</param>
		private void LoadImage(object dataObject)
		{
			String path = GetImagePath(dataObject);
			int id = GetImageId(dataObject);

			// A null or empty path skips the fetch entirely and sets no image.
			if (ValueUtility.IsNotEmptyOrNullString(path))
			{
				try
				{
					// Any exception from GetImage is caught and logged at debug level, and the
					// image is cleared so the default-image branch below takes over.
					pictureBox.Image = AdministrationAddIn.Instance.GetImage(ImageRepositoryName, id, path);
				}
				catch
				{
                    pictureBox.Image = null;
                    Log.Debug("Cannot retrieve image from {0}.", path);
				}
			}
			else
			{
				pictureBox.Image = null;
			}

			// Reached with null after a failed fetch, an empty path, or a null returned by
			// GetImage.
			if (pictureBox.Image == null)
			{
				pictureBox.Image = DefaultImage;

				pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			}
			else
			{
				// Check to see if we're loading an icon.
				if (pictureBox.Image.RawFormat.Equals(ImageFormat.Icon)
					|| (path != null && path.ToLower().EndsWith(IconFileExtension)))
				{
					// Icons are drawn at their own size and centered in the 128×128 box instead of
					// being scaled. Detection uses the decoded format or a case-insensitive ".ico"
					// suffix, so "Pump.ICO" lowercases to "pump.ico" and matches.
					pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
				}
				else
				{
					// Zoom scales other images to fit the box while keeping their aspect ratio.
					pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
				}
			}
		}

		#endregion

		#region Protected Methods

        /// <summary>
        /// Appending a text to the link label.
        /// </summary>
        /// <param name="linkLabel">The link label to append the text to.</param>
        /// <param name="text">The text to append.</param>
        protected void AppendText(BrariVanLinkLabel linkLabel, String text)
        {
            // Adds plain text with no link and no empty check; a null text leaves the label
            // unchanged.
            linkLabel.Text += text;
        }

		/// <summary>
		/// Appending a text to the link label.
		/// </summary>
		/// <param name="linkLabel">The link label to append the text to.</param>
		/// <param name="text">The text to append.</param>
		/// <param name="isLink">Flag indicates whether to add the text as a link.</param>
		/// <param name="linkData">The data to be associated with the link.</param>
		protected void AppendText(BrariVanLinkLabel linkLabel, String text, bool isLink, object linkData)
		{
			// Null or empty text is ignored, so no zero-length link is ever added.
			if (ValueUtility.IsNotEmptyOrNullString(text))
			{
				linkLabel.Text += text;

				if (isLink)
				{
					// The link start is computed after appending. For example, Text "Site: " (6
					// chars) plus "Pump A" (6) gives length 12, so the start is 12−6=6 with length
					// 6, covering only the new text; linkData is carried on the Link.
					linkLabel.Links.Add(new LinkLabel.Link(linkLabel.Text.Length - text.Length, text.Length, linkData));
				}
			}
		}

		/// <summary>
		/// Append a separator in the link label.
		/// </summary>
		/// <param name="linkLabel">The link label to append the separator to.</param>
		protected void AppendSeparator(BrariVanLinkLabel linkLabel)
		{
			// Uses the two-argument overload, so the separator is never a link.
			this.AppendText(linkLabel, " - ");
		}


		/// <summary>
		/// Update the image, the links and the work order grid.
		/// </summary>
		/// <param name="dataObject">The object to update the panel with.</param>
		protected void UpdatePanel(object dataObject)
		{
			// Image first, then links, then the grid filter; the same dataObject is handed to
			// GetImagePath/GetImageId, BuildLinks and GetGridViewFilter.
			LoadImage(dataObject);
			BuildLinks(dataObject);
			workOrderGridPanel.UpdateGridFilter(GetGridViewFilter(dataObject));
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on explicit disposal; base.Dispose must
			// still run afterwards in both cases.
			if (disposing && (components != null)) components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Method for initializing the Panel and its controls.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataContainer gridMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer internalMenuStripMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer internalMenuStripLinkableContainer = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link8MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link7MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link6MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link5MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link4MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link3MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link2MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf link1MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf pictureBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf noDataToDisplayLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer workOrderGridPanelMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf gridHeaderMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf infoHeaderMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.link8 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.link7 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.link6 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.link5 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.link4 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.link3 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.link2 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.link1 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.pictureBox = new BrariVan.Application.Framework.WinForms.BrariVanPictureBox();
            this.noDataToDisplayLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.gridHeader = new BrariVan.Application.Framework.WinForms.BrariVanGroupControl();
            this.expandGridIconPanel = new System.Windows.Forms.Panel();
            this.collapseGridIconPanel = new System.Windows.Forms.Panel();
            this.infoHeader = new BrariVan.Application.Framework.WinForms.BrariVanGroupControl();
            this.expandInfoIconPanel = new System.Windows.Forms.Panel();
            this.collapseInfoIconPanel = new System.Windows.Forms.Panel();
            this.gridSplitContainer = new System.Windows.Forms.SplitContainer();
            this.workOrderGridPanel = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.WorkOrderGridPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeader)).BeginInit();
            this.gridHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoHeader)).BeginInit();
            this.infoHeader.SuspendLayout();
            this.gridSplitContainer.Panel1.SuspendLayout();
            this.gridSplitContainer.Panel2.SuspendLayout();
            this.gridSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // link8
            // 
            this.link8.AutoSize = true;
            this.link8.Location = new System.Drawing.Point(138, 136);
            this.link8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link8.Name = "link8";
            this.link8.Size = new System.Drawing.Size(36, 13);
            this.link8.TabIndex = 8;
            this.link8.TabStop = true;
            this.link8.Text = "Link 8";
            // 
            // link7
            // 
            this.link7.AutoSize = true;
            this.link7.Location = new System.Drawing.Point(138, 118);
            this.link7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link7.Name = "link7";
            this.link7.Size = new System.Drawing.Size(36, 13);
            this.link7.TabIndex = 6;
            this.link7.TabStop = true;
            this.link7.Text = "Link 7";
            // 
            // link6
            // 
            this.link6.AutoSize = true;
            this.link6.Location = new System.Drawing.Point(138, 100);
            this.link6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link6.Name = "link6";
            this.link6.Size = new System.Drawing.Size(36, 13);
            this.link6.TabIndex = 5;
            this.link6.TabStop = true;
            this.link6.Text = "Link 6";
            // 
            // link5
            // 
            this.link5.AutoSize = true;
            this.link5.Location = new System.Drawing.Point(138, 82);
            this.link5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link5.Name = "link5";
            this.link5.Size = new System.Drawing.Size(36, 13);
            this.link5.TabIndex = 7;
            this.link5.TabStop = true;
            this.link5.Text = "Link 5";
            // 
            // link4
            // 
            this.link4.AutoSize = true;
            this.link4.Location = new System.Drawing.Point(138, 64);
            this.link4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link4.Name = "link4";
            this.link4.Size = new System.Drawing.Size(36, 13);
            this.link4.TabIndex = 4;
            this.link4.TabStop = true;
            this.link4.Text = "Link 4";
            // 
            // link3
            // 
            this.link3.AutoSize = true;
            this.link3.Location = new System.Drawing.Point(138, 46);
            this.link3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link3.Name = "link3";
            this.link3.Size = new System.Drawing.Size(36, 13);
            this.link3.TabIndex = 3;
            this.link3.TabStop = true;
            this.link3.Text = "Link 3";
            // 
            // link2
            // 
            this.link2.AutoSize = true;
            this.link2.Location = new System.Drawing.Point(138, 28);
            this.link2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link2.Name = "link2";
            this.link2.Size = new System.Drawing.Size(36, 13);
            this.link2.TabIndex = 2;
            this.link2.TabStop = true;
            this.link2.Text = "Link 2";
            // 
            // link1
            // 
            this.link1.AutoSize = true;
            this.link1.Location = new System.Drawing.Point(138, 10);
            this.link1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.link1.Name = "link1";
            this.link1.Size = new System.Drawing.Size(36, 13);
            this.link1.TabIndex = 0;
            this.link1.TabStop = true;
            this.link1.Text = "Link 1";
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(0, 10);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(0, 5, 10, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBox.Size = new System.Drawing.Size(128, 128);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // noDataToDisplayLabel
            // 
            this.noDataToDisplayLabel.AutoSize = true;
            this.noDataToDisplayLabel.IsRequired = false;
            this.noDataToDisplayLabel.Location = new System.Drawing.Point(152, 69);
            this.noDataToDisplayLabel.Name = "noDataToDisplayLabel";
            this.noDataToDisplayLabel.Size = new System.Drawing.Size(95, 13);
            this.noDataToDisplayLabel.TabIndex = 9;
            this.noDataToDisplayLabel.Text = "No data to display.";
            // 
            // gridHeader
            // 
            this.gridHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gridHeader.CausesValidation = false;
            this.gridHeader.Controls.Add(this.expandGridIconPanel);
            this.gridHeader.Controls.Add(this.collapseGridIconPanel);
            this.gridHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridHeader.Location = new System.Drawing.Point(0, 0);
            this.gridHeader.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gridHeader.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridHeader.Margin = new System.Windows.Forms.Padding(0);
            this.gridHeader.Name = "gridHeader";
            this.gridHeader.Size = new System.Drawing.Size(438, 20);
            this.gridHeader.TabIndex = 4;
            this.gridHeader.Text = "Work Order History";
            // 
            // expandGridIconPanel
            // 
            this.expandGridIconPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expandGridIconPanel.BackColor = System.Drawing.Color.Transparent;
            this.expandGridIconPanel.BackgroundImage = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CollapsableGroupBox_Expand;
            this.expandGridIconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandGridIconPanel.Location = new System.Drawing.Point(415, 0);
            this.expandGridIconPanel.Name = "expandGridIconPanel";
            this.expandGridIconPanel.Size = new System.Drawing.Size(23, 20);
            this.expandGridIconPanel.TabIndex = 1;
            this.expandGridIconPanel.Click += new System.EventHandler(this.expandGridIconPanel_Click);
            // 
            // collapseGridIconPanel
            // 
            this.collapseGridIconPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.collapseGridIconPanel.BackColor = System.Drawing.Color.Transparent;
            this.collapseGridIconPanel.BackgroundImage = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CollapsableGroupBox_Collapse;
            this.collapseGridIconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.collapseGridIconPanel.Location = new System.Drawing.Point(415, 0);
            this.collapseGridIconPanel.Name = "collapseGridIconPanel";
            this.collapseGridIconPanel.Size = new System.Drawing.Size(23, 20);
            this.collapseGridIconPanel.TabIndex = 0;
            this.collapseGridIconPanel.Click += new System.EventHandler(this.collapseGridIconPanel_Click);
            // 
            // infoHeader
            // 
            this.infoHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.infoHeader.CausesValidation = false;
            this.infoHeader.Controls.Add(this.expandInfoIconPanel);
            this.infoHeader.Controls.Add(this.collapseInfoIconPanel);
            this.infoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoHeader.Location = new System.Drawing.Point(0, 0);
            this.infoHeader.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.infoHeader.LookAndFeel.UseDefaultLookAndFeel = false;
            this.infoHeader.Margin = new System.Windows.Forms.Padding(0);
            this.infoHeader.Name = "infoHeader";
            this.infoHeader.Size = new System.Drawing.Size(438, 20);
            this.infoHeader.TabIndex = 4;
            this.infoHeader.Text = "Information";
            // 
            // expandInfoIconPanel
            // 
            this.expandInfoIconPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expandInfoIconPanel.BackColor = System.Drawing.Color.Transparent;
            this.expandInfoIconPanel.BackgroundImage = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CollapsableGroupBox_Expand;
            this.expandInfoIconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandInfoIconPanel.Location = new System.Drawing.Point(415, 0);
            this.expandInfoIconPanel.Name = "expandInfoIconPanel";
            this.expandInfoIconPanel.Size = new System.Drawing.Size(23, 20);
            this.expandInfoIconPanel.TabIndex = 1;
            this.expandInfoIconPanel.Click += new System.EventHandler(this.expandInfoIconPanel_Click);
            // 
            // collapseInfoIconPanel
            // 
            this.collapseInfoIconPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.collapseInfoIconPanel.BackColor = System.Drawing.Color.Transparent;
            this.collapseInfoIconPanel.BackgroundImage = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.CollapsableGroupBox_Collapse;
            this.collapseInfoIconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.collapseInfoIconPanel.Location = new System.Drawing.Point(415, 0);
            this.collapseInfoIconPanel.Name = "collapseInfoIconPanel";
            this.collapseInfoIconPanel.Size = new System.Drawing.Size(23, 20);
            this.collapseInfoIconPanel.TabIndex = 0;
            this.collapseInfoIconPanel.Click += new System.EventHandler(this.collapseInfoIconPanel_Click);
            // 
            // gridSplitContainer
            // 
            this.gridSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.gridSplitContainer.IsSplitterFixed = true;
            this.gridSplitContainer.Location = new System.Drawing.Point(0, 20);
            this.gridSplitContainer.Name = "gridSplitContainer";
            this.gridSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // gridSplitContainer.Panel1
            // 
            this.gridSplitContainer.Panel1.AutoScroll = true;
            this.gridSplitContainer.Panel1.Controls.Add(this.link8);
            this.gridSplitContainer.Panel1.Controls.Add(this.link7);
            this.gridSplitContainer.Panel1.Controls.Add(this.link6);
            this.gridSplitContainer.Panel1.Controls.Add(this.link5);
            this.gridSplitContainer.Panel1.Controls.Add(this.link4);
            this.gridSplitContainer.Panel1.Controls.Add(this.link3);
            this.gridSplitContainer.Panel1.Controls.Add(this.link2);
            this.gridSplitContainer.Panel1.Controls.Add(this.link1);
            this.gridSplitContainer.Panel1.Controls.Add(this.pictureBox);
            this.gridSplitContainer.Panel1.Controls.Add(this.noDataToDisplayLabel);
            // 
            // gridSplitContainer.Panel2
            // 
            this.gridSplitContainer.Panel2.Controls.Add(this.workOrderGridPanel);
            this.gridSplitContainer.Panel2.Controls.Add(this.gridHeader);
            this.gridSplitContainer.Size = new System.Drawing.Size(438, 512);
            this.gridSplitContainer.SplitterDistance = 156;
            this.gridSplitContainer.TabIndex = 7;
            // 
            // workOrderGridPanel
            // 
            this.workOrderGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workOrderGridPanel.Location = new System.Drawing.Point(0, 20);
            gridMetadataContainer.ComponentName = "grid";
            internalMenuStripMetadataContainer.ComponentName = "internalMenuStrip";
            internalMenuStripLinkableContainer.ComponentName = null;
            internalMenuStripLinkableContainer.Id = -1;
            internalMenuStripMetadataContainer.MetadataIds.Add(internalMenuStripLinkableContainer);
            gridMetadataContainer.MetadataIds.Add(internalMenuStripMetadataContainer);
            this.workOrderGridPanel.MetadataIds.Add(gridMetadataContainer);
            this.workOrderGridPanel.Name = "workOrderGridPanel";
            this.workOrderGridPanel.Size = new System.Drawing.Size(438, 332);
            this.workOrderGridPanel.TabIndex = 6;
            this.workOrderGridPanel.ConsolidateMetadataIds();
            // 
            // WorkOrderInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridSplitContainer);
            this.Controls.Add(this.infoHeader);
            link8MetadataLeaf.ComponentName = "link8";
            link8MetadataLeaf.Id = -1;
            link8MetadataLeaf.ThisComponent = this.link8;
            link7MetadataLeaf.ComponentName = "link7";
            link7MetadataLeaf.Id = -1;
            link7MetadataLeaf.ThisComponent = this.link7;
            link6MetadataLeaf.ComponentName = "link6";
            link6MetadataLeaf.Id = -1;
            link6MetadataLeaf.ThisComponent = this.link6;
            link5MetadataLeaf.ComponentName = "link5";
            link5MetadataLeaf.Id = -1;
            link5MetadataLeaf.ThisComponent = this.link5;
            link4MetadataLeaf.ComponentName = "link4";
            link4MetadataLeaf.Id = -1;
            link4MetadataLeaf.ThisComponent = this.link4;
            link3MetadataLeaf.ComponentName = "link3";
            link3MetadataLeaf.Id = -1;
            link3MetadataLeaf.ThisComponent = this.link3;
            link2MetadataLeaf.ComponentName = "link2";
            link2MetadataLeaf.Id = -1;
            link2MetadataLeaf.ThisComponent = this.link2;
            link1MetadataLeaf.ComponentName = "link1";
            link1MetadataLeaf.Id = -1;
            link1MetadataLeaf.ThisComponent = this.link1;
            pictureBoxMetadataLeaf.ComponentName = "pictureBox";
            pictureBoxMetadataLeaf.Id = -1;
            pictureBoxMetadataLeaf.ThisComponent = this.pictureBox;
            noDataToDisplayLabelMetadataLeaf.ComponentName = "noDataToDisplayLabel";
            noDataToDisplayLabelMetadataLeaf.Id = -1;
            noDataToDisplayLabelMetadataLeaf.ThisComponent = this.noDataToDisplayLabel;
            workOrderGridPanelMetadataContainer.ComponentName = "WorkOrderGridPanel";
            workOrderGridPanelMetadataContainer.MetadataIds.Add(gridMetadataContainer);
            workOrderGridPanelMetadataContainer.ThisComponent = this.workOrderGridPanel;
            gridHeaderMetadataLeaf.ComponentName = "gridHeader";
            gridHeaderMetadataLeaf.Id = -1;
            gridHeaderMetadataLeaf.ThisComponent = this.gridHeader;
            infoHeaderMetadataLeaf.ComponentName = "infoHeader";
            infoHeaderMetadataLeaf.Id = -1;
            infoHeaderMetadataLeaf.ThisComponent = this.infoHeader;
            this.MetadataIds.Add(link8MetadataLeaf);
            this.MetadataIds.Add(link7MetadataLeaf);
            this.MetadataIds.Add(link6MetadataLeaf);
            this.MetadataIds.Add(link5MetadataLeaf);
            this.MetadataIds.Add(link4MetadataLeaf);
            this.MetadataIds.Add(link3MetadataLeaf);
            this.MetadataIds.Add(link2MetadataLeaf);
            this.MetadataIds.Add(link1MetadataLeaf);
            this.MetadataIds.Add(pictureBoxMetadataLeaf);
            this.MetadataIds.Add(noDataToDisplayLabelMetadataLeaf);
            this.MetadataIds.Add(workOrderGridPanelMetadataContainer);
            this.MetadataIds.Add(gridHeaderMetadataLeaf);
            this.MetadataIds.Add(infoHeaderMetadataLeaf);
            this.Name = "WorkOrderInfoPanel";
            this.Size = new System.Drawing.Size(438, 532);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeader)).EndInit();
            this.gridHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoHeader)).EndInit();
            this.infoHeader.ResumeLayout(false);
            this.gridSplitContainer.Panel1.ResumeLayout(false);
            this.gridSplitContainer.Panel1.PerformLayout();
            this.gridSplitContainer.Panel2.ResumeLayout(false);
            this.gridSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
