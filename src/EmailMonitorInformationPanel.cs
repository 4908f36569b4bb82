/*
 * Shows a warning icon, a description label and a "learn more" link, and the link opens a support
 * article chosen by ArticleID. The description text is a placeholder until the owning code sets
 * the public informationLabel, and the article ID keeps its default of 0 until ArticleID is
 * assigned. The link handler builds the article URL through HelpConfiguration and opens it. Save
 * and Cancel are empty because nothing is edited.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using  BrariVan.Application.Framework.WinForms ;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Panel showing information about the e-mail monitor configuration.
	/// </summary>
	public class EmailMonitorInformationPanel : BrariVanConfigurationPanel , IConfigurationPanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private BrariVanGroupBox informationGroupBox;
		private TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Spans both table rows in column 0 and shows the configuration warning image at its
		/// natural size.
		/// </summary>
		private PictureBox pictureBox1;
		/// <summary>
		/// Public so that the owning code can replace the runtime placeholder text directly.
		/// </summary>
		public BrariVanLabel informationLabel;
		/// <summary>
		/// Sits in column 1, row 1, below the description, and raises
		/// linkLabelLearnMore_LinkClicked.
		/// </summary>
		private BrariVanLinkLabel learnMoreLinkLabel;


		#region Variables

		/// <summary>
		/// Read only by the link handler and passed to it as 0 if never set.
		/// </summary>
		private int _articleID;

		#endregion


		#region Properties

		/// <summary>
		/// Gets or sets the _articleID.
		/// </summary>
		public int ArticleID
		{
			get { return _articleID; }
			set { _articleID = value; }
		}

		#endregion




		#region Constructor/Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="EmailMonitorInformationPanel"/> class.
		/// </summary>
		public EmailMonitorInformationPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#endregion

		#region IConfigurationPanel Members

		/// <summary>
		/// Save any changes that were passed into form
		/// </summary>
		public void Save()
		{
		}

		/// <summary>
		/// Cancel any changes that were passed into form
		/// </summary>
		public void Cancel()
		{
		}


		/// <summary>
		/// Get panel name.
		/// </summary>
		string IConfigurationPanel.Name
		{
			get
			{
				// Returns the control's Name, which InitializeComponent sets to
				// "EmailMonitorInformationPanel".
				return this.Name;
			}
		}

		#endregion






		#region Private Methods


		/// <summary>
		/// Handles the LinkClicked event of the linkLabelLearnMore control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		private void linkLabelLearnMore_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// The URL is built from the current article ID and handed to Process.Start, which
			// opens it with the system's associated handler.
			System.Diagnostics.Process.Start( HelpConfiguration.GetSupportArticleURL( _articleID ) );
		}


		/// <summary>
		/// Dispose of an instance.
		/// </summary>
		/// <param name="disposing">Disposing?</param>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so the null check is required.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            MetadataLeaf brariVanMetadata1 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata2 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata3 = new MetadataLeaf();
            this.informationGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.informationLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.learnMoreLinkLabel = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.informationGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Controls.Add( this.tableLayoutPanel1 );
            this.informationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationGroupBox.Location = new System.Drawing.Point( 0, 0 );
            this.informationGroupBox.Margin = new System.Windows.Forms.Padding( 0 );
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Padding = new System.Windows.Forms.Padding( 10, 10, 5, 10 );
            this.informationGroupBox.Size = new System.Drawing.Size( 415, 140 );
            this.informationGroupBox.TabIndex = 0;
            this.informationGroupBox.TabStop = false;
            this.informationGroupBox.Text = "Current Configuration";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Controls.Add( this.informationLabel, 1, 0 );
            this.tableLayoutPanel1.Controls.Add( this.pictureBox1, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.learnMoreLinkLabel, 1, 1 );
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 10, 23 );
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 0 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 400, 107 );
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // informationLabel
            // 
            this.informationLabel.AutoSize = true;
            this.informationLabel.CausesValidation = false;
            this.informationLabel.IsRequired = false;
            this.informationLabel.Location = new System.Drawing.Point( 78, 5 );
            this.informationLabel.Margin = new System.Windows.Forms.Padding( 10, 5, 5, 0 );
            this.informationLabel.Name = "informationLabel";
            this.informationLabel.Size = new System.Drawing.Size( 130, 13 );
            this.informationLabel.TabIndex = 1;
            this.informationLabel.Text = "(description set at runtime)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.Configuration_Warning;
            this.pictureBox1.Location = new System.Drawing.Point( 10, 5 );
            this.pictureBox1.Margin = new System.Windows.Forms.Padding( 10, 5, 10, 0 );
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel1.SetRowSpan( this.pictureBox1, 2 );
            this.pictureBox1.Size = new System.Drawing.Size( 48, 48 );
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // learnMoreLinkLabel
            // 
            this.learnMoreLinkLabel.AutoSize = true;
            this.learnMoreLinkLabel.CausesValidation = false;
            this.learnMoreLinkLabel.Location = new System.Drawing.Point( 78, 28 );
            this.learnMoreLinkLabel.Margin = new System.Windows.Forms.Padding( 10, 10, 5, 0 );
            this.learnMoreLinkLabel.Name = "learnMoreLinkLabel";
            this.learnMoreLinkLabel.Size = new System.Drawing.Size( 224, 13 );
            this.learnMoreLinkLabel.TabIndex = 2;
            this.learnMoreLinkLabel.TabStop = true;
            this.learnMoreLinkLabel.Text = "Learn more about configuring your connection";
            this.learnMoreLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelLearnMore_LinkClicked );
            // 
            // EmailMonitorInformationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.informationGroupBox );
            brariVanMetadata1.ComponentName = "groupBoxInformation";
            brariVanMetadata1.Id = 6801;
            brariVanMetadata1.ThisComponent = this.informationGroupBox;
            brariVanMetadata2.ComponentName = "labelInformation";
            brariVanMetadata2.Id = -1;
            brariVanMetadata2.ThisComponent = this.informationLabel;
            brariVanMetadata3.ComponentName = "linkLabelLearnMore";
            brariVanMetadata3.Id = 6803;
            brariVanMetadata3.ThisComponent = this.learnMoreLinkLabel;
            this.MetadataIds.Add( brariVanMetadata1 );
            this.MetadataIds.Add( brariVanMetadata2 );
            this.MetadataIds.Add( brariVanMetadata3 );
            this.Name = "EmailMonitorInformationPanel";
            this.Size = new System.Drawing.Size( 415, 140 );
            // BrariVan! Code
            this.ConsolidateMetadataIds();
            this.informationGroupBox.ResumeLayout( false );
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout( false );

		}
		#endregion

		#endregion





	}
}
