namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// Metadata ids of the controls of the note preview dialog (EmailMessagePreviewDialog): the
  /// title over its memo for each kind of note, its Private check box and its buttons. They
  /// follow the dialog's own labels (HelpDeskDialogLabel, 8547 to 8553) and come before those of
  /// the e-mail message dialog (8564 and up).
  /// </summary>
  public static class HelpDeskDialogId
  {
    /// <summary>Memo title while an e-mail message is being written.</summary>
    public const int EmailMessagePreviewDialogEmailTitle = 8554;
    /// <summary>Memo title while a text message is being written.</summary>
    public const int EmailMessagePreviewDialogSMSTitle = 8555;

    /// <summary>Memo title of a sent e-mail note.</summary>
    public const int NotePreviewDialogTitleEmail = 8556;
    /// <summary>Memo title of an e-mail approval notification.</summary>
    public const int EmailMessagePreviewDialogTitleEmailApproval = 8557;
    /// <summary>Memo title of an e-mail system notification.</summary>
    public const int EmailMessagePreviewDialogTitleEmailSystem = 8558;
    /// <summary>Memo title of a text message approval notification.</summary>
    public const int EmailMessagePreviewDialogTitleSMSApproval = 8559;
    /// <summary>Memo title of a text message system notification.</summary>
    public const int EmailMessagePreviewDialogTitleSMSSystem = 8560;

    public const int NotePreviewDialogPrivateCheckBox = 8561;
    public const int EmailMessagePreviewDialogOkButton = 8562;
    public const int EmailMessagePreviewDialogCancelButton = 8563;
  }
}
