namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// Labels that the note preview dialog (EmailMessagePreviewDialog) reads by id: its titles and
  /// the header lines of a sent message. The header lines are format strings whose {0} takes the
  /// date, the addresses or the subject.
  /// </summary>
  public enum HelpDeskDialogLabel
  {
    /// <summary>Title of the dialog for a text message (the same label as the title of an opened text message note).</summary>
    NotePreviewSMSMessageDialogTitle = 8547,
    /// <summary>Title of the dialog for an e-mail message (the same label as the title of an opened e-mail note).</summary>
    NotePreviewEmailMessageDialogTitle = 8548,
    NotePreviewDialogSentDate = 8549,
    /// <summary>Approval notifications show their date as scheduled rather than sent.</summary>
    NotePreviewDialogScheduledDate = 8550,
    NotePreviewDialogToAddress = 8551,
    NotePreviewDialogCcAddress = 8552,
    NotePreviewDialogSubject = 8553
  }
}
