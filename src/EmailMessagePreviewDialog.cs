/*
 * Shows a work order note's message in a read-only rich text preview. One constructor takes
 * ready-made text and hides the Private checkbox and the OK button. The other builds the text from
 * the note, putting a header of date, addresses and subject before system and approval
 * notifications, and can disable editing. Both open clicked http, https or mailto links with
 * Process.Start. The note is kept in a field and attached to the binding source in BindFormToData,
 * so the Private checkbox edits its IsPrivate, and OK saves through SaveAndClose.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Text;
    using System.Windows.Forms;

    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM.HelpDesk;

    public class EmailMessagePreviewDialog : BrariVanDialog {

        //
		// Fields
		//

        private WorkOrderNote _workOrderNote;

        //
        // Constructor
        //

        /// <summary>
        /// Constructs the Notification Message Preview Dialog to be used in the Creation of an Email.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="workOrderNote"></param>
        public EmailMessagePreviewDialog( string message, WorkOrderNote workOrderNote )
        {
			// Must run first: every control used below is created inside InitializeComponent.
			this.InitializeComponent();

			_workOrderNote = workOrderNote;

            // Hide the private checkbox and the OK button
            privateCheckBox.Visible = false;
			this.okButton.Visible = false;
            this.SetMetadataId( this.cancelButton, HelpDeskDialogId.EmailMessagePreviewDialogOkButton );					

			// The link handler is attached only when the memo exposes an inner TextBox; otherwise
			// links in the preview do nothing.
			if ( this.emailMessageMemo.TextBox != null )
			{
				this.emailMessageMemo.TextBox.LinkClicked += new LinkClickedEventHandler( this.OnRichTextBoxLinkClicked );
			}

            // The caller's text is shown as given, with no header or template added.
            this.emailMessageMemo.Text = message;

            // The title and the title label's metadata id depend on whether the note is a text
            // message or an e-mail.
            if( workOrderNote.IsTextMessage )
            {
                this.Text = this.Localizer.GetLabelLocalized( (int)HelpDeskDialogLabel.NotePreviewSMSMessageDialogTitle );
                this.SetMetadataId( this.emailMessageMemoTitleLabel, HelpDeskDialogId.EmailMessagePreviewDialogSMSTitle );                
            }
            else
            {                
                this.Text = this.Localizer.GetLabelLocalized( (int)HelpDeskDialogLabel.NotePreviewEmailMessageDialogTitle );
                this.SetMetadataId( this.emailMessageMemoTitleLabel, HelpDeskDialogId.EmailMessagePreviewDialogEmailTitle );
            }
        }

        public EmailMessagePreviewDialog( WorkOrderNote workOrderNote, bool readOnly )
        {
            this.InitializeComponent();

            _workOrderNote = workOrderNote;

          

            if ( this.emailMessageMemo.TextBox != null )
            {
                this.emailMessageMemo.TextBox.LinkClicked += new LinkClickedEventHandler( this.OnRichTextBoxLinkClicked );
            }

            // Read Only mode (edit is not supported), disable OK button and make Private read-only
			if ( readOnly )
			{
				// In read-only mode the Private box and OK are disabled, so Cancel is the only way
				// to close through the buttons.
				this.privateCheckBox.Enabled = false;
				this.okButton.Enabled = false;
			}

			// sent emails (system notifications) retain the original message headers and sent date, then the Message Preview template
			// all other types show only the person's message
			if ( workOrderNote.MessageNoteState == MessageNoteState.SystemNotification ||
                workOrderNote.MessageNoteState == MessageNoteState.ApprovalNotification )
			{
				// The text is the header, a blank line, the note text, a blank line, then the
				// template text; any other note state shows the note text alone.
				string membersText = this.BuildSentMessageHeader( workOrderNote );
                StringBuilder sb = new StringBuilder( membersText );
					
				sb.AppendLine( string.Empty );
                sb.AppendLine( workOrderNote.Text );
				sb.AppendLine( string.Empty );
                sb.AppendLine( workOrderNote.MessageTemplateText );

                this.emailMessageMemo.Text = sb.ToString();
			}
			else
			{
                this.emailMessageMemo.Text = workOrderNote.Text;
			}

            // If no case below matches, for example an SMS note in the Sent state, idSeriesId
            // stays -1 and is passed on as is.
            int titleLocalizationId = -1;
            int idSeriesId = -1;

            if ( workOrderNote.IsTextMessage )
            {
                titleLocalizationId = 8547;

                switch ( workOrderNote.MessageNoteState )
                {
					case MessageNoteState.ApprovalNotification:
						idSeriesId = HelpDeskDialogId.EmailMessagePreviewDialogTitleSMSApproval;
						break;

					case MessageNoteState.SystemNotification:
                        idSeriesId = HelpDeskDialogId.EmailMessagePreviewDialogTitleSMSSystem;
                        break;
                }
            }
            else
            {                
                titleLocalizationId = 8548;

                switch ( workOrderNote.MessageNoteState )
                {
                    case MessageNoteState.Sent:
                        idSeriesId = HelpDeskDialogId.NotePreviewDialogTitleEmail; 
                        break;

                    case MessageNoteState.ApprovalNotification:
                        idSeriesId = HelpDeskDialogId.EmailMessagePreviewDialogTitleEmailApproval; 
                        break;

                    case MessageNoteState.SystemNotification:
                        idSeriesId = HelpDeskDialogId.EmailMessagePreviewDialogTitleEmailSystem; 
                        break;
                }
            }

            // Overwrites the default title set in InitializeComponent.
            this.Text = this.Localizer.GetLabelLocalized( titleLocalizationId );
			this.SetMetadataId( this.emailMessageMemo, idSeriesId );
			
        }

        //
        // Methods.
        //

        protected override void BindFormToData()
        {
            base.BindFormToData();

            // Replaces the type-only DataSource set in InitializeComponent with the real note, so
            // the Checked binding on privateCheckBox reads and writes that note's IsPrivate.
            this.woNoteBindingSource.DataSource = _workOrderNote ;
        }

        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            // Prompts only when the form is dirty; the shouldAlwaysPromptToSaveNew argument is not
            // used.
            return this.IsDirty;
        }

        /// <summary>
        /// Each localized label is used as a format string with one value. The date line appears
        /// only when MessageSentDate has a value, labelled scheduled for approvals and sent
        /// otherwise; the To line is always present; Cc appears only when non-empty; Subject is
        /// left out for text messages.
        /// </summary>
        private string BuildSentMessageHeader( WorkOrderNote workOrderNote )
        {
            StringBuilder sb = new StringBuilder();

            if ( workOrderNote.MessageSentDate != null )
            {
                if ( workOrderNote.MessageNoteState == MessageNoteState.ApprovalNotification )
                {
                    sb.AppendLine( string.Format( this.Localizer.GetLabelLocalized( (int)HelpDeskDialogLabel.NotePreviewDialogScheduledDate ),
                                                  workOrderNote.MessageSentDate.Value ) );
                }
                else
                {
                    sb.AppendLine( string.Format( this.Localizer.GetLabelLocalized( (int)HelpDeskDialogLabel.NotePreviewDialogSentDate ),
                                                  workOrderNote.MessageSentDate.Value ) );

                }
            }

            sb.AppendLine( string.Format( this.Localizer.GetLabelLocalized( (int)HelpDeskDialogLabel.NotePreviewDialogToAddress ),
                                          workOrderNote.ToAddress ) ); 

            if ( !string.IsNullOrEmpty( workOrderNote.CcAddress ) )
            {
                sb.AppendLine( string.Format( this.Localizer.GetLabelLocalized( (int)HelpDeskDialogLabel.NotePreviewDialogCcAddress ),
                                              workOrderNote.CcAddress ) ); 
            }

            if ( !workOrderNote.IsTextMessage )
            {
                sb.AppendLine( string.Format( this.Localizer.GetLabelLocalized( (int)HelpDeskDialogLabel.NotePreviewDialogSubject ),
                                              workOrderNote.MessageSubject ) );
            }

            return sb.ToString();
        }


		#region Event Handlers 

        private void EmailMessagePreviewDialog_Shown( object sender, EventArgs e )
        {
            // Runs once the dialog is shown and clears any selection, so the whole memo is not
            // shown highlighted.
            if ( this.emailMessageMemo.TextBox != null )
            {
                // deselect the text in the memo
                this.emailMessageMemo.TextBox.SelectionLength = 0;
            }
        } 

        private void OnRichTextBoxLinkClicked( object sender, LinkClickedEventArgs e )
		{
            // Instruct Windows to launch the browser and navigate to the link.
            Uri uri;
            // Relative or malformed link text fails TryCreate, and other schemes fail
            // IsWebOrMailLink, so such clicks do nothing.
            if ( Uri.TryCreate( e.LinkText, UriKind.Absolute, out uri ) && IsWebOrMailLink( uri ) )
            {
                Process.Start( uri.AbsoluteUri );
            }
        }

        private static bool IsWebOrMailLink( Uri uri )
        {
            return uri.Scheme == Uri.UriSchemeHttp ||
                   uri.Scheme == Uri.UriSchemeHttps ||
                   uri.Scheme == Uri.UriSchemeMailto;
        }

		private void okButton_Click( object sender, EventArgs e )
		{
			this.SaveAndClose();
		}

		private void cancelButton_Click( object sender, EventArgs e )
		{
			this.CancelAndClose();
		}

		#endregion

        #region Windows Forms Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
		{
			// Disposes only the designer's component container, which owns the binding source; the
			// base dispose handles the rest.
			if ( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();			

			MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
			MetadataLeaf metadataLeaf3 = new MetadataLeaf();
			MetadataLeaf metadataLeaf4 = new MetadataLeaf();
			this.emailMessageMemoTitleLabel = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
			this.emailMessageMemo = new BrariVan.Application.Framework.WinForms.BrariVanRichTextBox();
			this.privateCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this.woNoteBindingSource = new System.Windows.Forms.BindingSource( this.components );
			this.okButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.cancelButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			( (System.ComponentModel.ISupportInitialize)( this.woNoteBindingSource ) ).BeginInit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();

			// 
			// emailMessageMemoTitleLabel
			// 
			this.emailMessageMemoTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.emailMessageMemoTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.emailMessageMemoTitleLabel.IsRequired = false;			
			this.emailMessageMemoTitleLabel.Padding = new System.Windows.Forms.Padding( 2, 0, 0, 5 );
			this.emailMessageMemoTitleLabel.Location = new System.Drawing.Point( 0, 0 );
            this.emailMessageMemoTitleLabel.Name = "emailMessageMemoTitleLabel";
			this.emailMessageMemoTitleLabel.Size = new System.Drawing.Size( 448, 26 );
			this.emailMessageMemoTitleLabel.TabIndex = 0;
            this.emailMessageMemoTitleLabel.ApplyColon = true;
			this.emailMessageMemoTitleLabel.Text = "Below is your e-mail message text merged with the Manual Notification template";
			
			// 
			// emailMessageMemo
			// 
			this.emailMessageMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailMessageMemo.Location = new System.Drawing.Point( 0, 0 );
			this.emailMessageMemo.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 6 );
			this.emailMessageMemo.Name = "emailMessageMemo";            
			this.emailMessageMemo.ReadOnly = true;
			this.emailMessageMemo.Size = new System.Drawing.Size( 566, 432 );
			this.emailMessageMemo.TabIndex = 1;
			this.emailMessageMemo.Text = "";
			
			// 
			// privateCheckBox
			// 
			this.privateCheckBox.AutoSize = true;
			this.privateCheckBox.CausesDirty = true;
			this.privateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.woNoteBindingSource, "IsPrivate", true));
			this.privateCheckBox.Location = new System.Drawing.Point( 6, 470 );
			this.privateCheckBox.Margin = new System.Windows.Forms.Padding( 6, 6, 3, 3 );			
			this.privateCheckBox.Name = "privateCheckBox";
            this.privateCheckBox.TabIndex = 2;
			this.privateCheckBox.Size = new System.Drawing.Size( 59, 17 );			
			this.privateCheckBox.Text = "Private";
			this.privateCheckBox.UseVisualStyleBackColor = true;			

			// 
			// woNoteBindingSource
			// 			
			this.woNoteBindingSource.DataSource = typeof( BrariVan.Core.BOM.HelpDesk.WorkOrderNote );
			
			// 
			// okButton
			// 
			this.okButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( System.Windows.Forms.AnchorStyles.Right ) );
			this.okButton.AutoSize = true;
			this.okButton.CausesValidation = false;
            this.okButton.Location = new System.Drawing.Point( 407, 470 );
			this.okButton.Margin = new System.Windows.Forms.Padding( 3, 6, 6, 3 );			
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size( 75, 23 );
            this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);

            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( System.Windows.Forms.AnchorStyles.Right ) );
			this.cancelButton.AutoSize = true;
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 494, 470 );
			this.cancelButton.Margin = new System.Windows.Forms.Padding( 6, 6, 3, 3 );
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
			
			// 
			// tableLayoutPanel1
			// 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.Controls.Add( this.privateCheckBox, 0, 0 );
			this.tableLayoutPanel1.Controls.Add( this.okButton, 1, 0 );
			this.tableLayoutPanel1.Controls.Add( this.cancelButton, 2, 0 );
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;			
			this.tableLayoutPanel1.AutoSize = true;			
			this.tableLayoutPanel1.Location = new System.Drawing.Point( 10, 10 );
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );			
			this.tableLayoutPanel1.Size = new System.Drawing.Size( 572, 496 );
			this.tableLayoutPanel1.TabIndex = 0;

			// 
			// EmailMessagePreviewDialog
			// 
            this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size( 592, 516 );
			this.Controls.Add( this.emailMessageMemo );
			this.Controls.Add( this.emailMessageMemoTitleLabel );
			this.Controls.Add( this.tableLayoutPanel1 );            
                        
            metadataLeaf1.ComponentName = "emailMessageMemo";
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.emailMessageMemo;
            metadataLeaf2.ComponentName = "privateCheckBox";
            metadataLeaf2.Id = HelpDeskDialogId.NotePreviewDialogPrivateCheckBox;
            metadataLeaf2.ThisComponent = this.privateCheckBox;
            metadataLeaf3.ComponentName = "okButton";
            metadataLeaf3.Id = HelpDeskDialogId.EmailMessagePreviewDialogOkButton;
            metadataLeaf3.ThisComponent = this.okButton;
            metadataLeaf4.ComponentName = "cancelButton";
            metadataLeaf4.Id = HelpDeskDialogId.EmailMessagePreviewDialogCancelButton;
            metadataLeaf4.ThisComponent = this.cancelButton;

            this.MetadataIds.Add( metadataLeaf1 );
            this.MetadataIds.Add( metadataLeaf2 );
            this.MetadataIds.Add( metadataLeaf3 );
            this.MetadataIds.Add( metadataLeaf4 );            
			this.MinimumSize = new System.Drawing.Size( 455, 355 );
			this.Name = "EmailMessagePreviewDialog";
			this.Padding = new System.Windows.Forms.Padding( 10 );
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "E-mail Notification Message Preview";
            this.Shown += new EventHandler( EmailMessagePreviewDialog_Shown );

			( (System.ComponentModel.ISupportInitialize)( this.woNoteBindingSource ) ).EndInit();
			this.tableLayoutPanel1.ResumeLayout( false );
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout( false );

		}
		#endregion

        #region Component Definitions
        private System.ComponentModel.IContainer components;
        private BrariVanResizableLabel emailMessageMemoTitleLabel;
        private BrariVanRichTextBox emailMessageMemo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton okButton;
        private BrariVanCheckBox privateCheckBox;        
        private BrariVanButton cancelButton;
        /// <summary>
        /// Holds the type WorkOrderNote at design time and the actual note after BindFormToData.
        /// </summary>
        private System.Windows.Forms.BindingSource woNoteBindingSource;
        #endregion
    }
}
