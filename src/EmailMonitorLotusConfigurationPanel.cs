/*
 * Edits a LotusEmailConfiguration. The designer binds the server, user name and password text
 * boxes to it through a BindingSource. BindPanelToData points that source at the instance given to
 * the constructor, and PostBindPanelToData then subscribes to its PropertyChanged event so that
 * edits mark the parent form dirty. The Test Login button validates the fields, opens a Notes
 * session with the typed password and the typed server's mail database, and shows the inbox entry
 * count and Notes version. Save calls SaveChanges on the instance, and Dispose removes the event
 * handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Domino;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// A Configuration Panel used to configure the Lotus server settings of the Help Desk Email Monitor.
    /// </summary>
    public partial class EmailMonitorLotusConfigurationPanel : BrariVanPanel
    {
        #region Data Members

        /// <summary>
        /// The instance being edited; binding, dirty tracking, Save and Dispose all use it.
        /// </summary>
        private LotusEmailConfiguration _lotusEmailConfiguration;
        private string _connectionSucceededMessage;
        private string _connectionSucceededCaption;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new EmailMonitorLotusConfigurationPanel instance for the given parent.
        /// </summary>
        /// <param name="brariVanForm">The parent form for this configuration panel.</param>
        /// <param name="lotusEmailConfiguration">The LotusEmailConfiguration instance being configured.</param>
        public EmailMonitorLotusConfigurationPanel(BrariVanForm brariVanForm, LotusEmailConfiguration lotusEmailConfiguration)
            : base(brariVanForm)
        {
            InitializeComponent();

            _lotusEmailConfiguration = lotusEmailConfiguration;
            // Used as a format string: the inbox entry count is argument 0 and the trimmed Notes
            // version is argument 1.
            _connectionSucceededMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(7433);
            _connectionSucceededCaption = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(7432);
        }

        #endregion

        #region Panel Overrides

        /// <summary>
        /// Bind the ConfigurationPanel to the underlying LotusEmailConfiguration instance.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // Replaces the designer's type-only DataSource with the live instance, so the bound
            // text boxes read and write its properties.
            lotusSettingsBindingSource.DataSource = _lotusEmailConfiguration;
        }

        /// <summary>
        /// Subscribes to changes made to the LotusEmailConfiguration instance.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            // The bindings use OnValidation, so a value reaches the instance when its text box
            // validates; the resulting property change then marks the form dirty.
            _lotusEmailConfiguration.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
        }

        #endregion

        #region IConfigurationPanel Implementation

        /// <summary>
        /// Saves any changes to the LotusEmailConfiguration instance back to the configuration database.
        /// </summary>
        /// <returns>true if changes were saved, false otherwise.</returns>
        public bool Save()
        {
            _lotusEmailConfiguration.SaveChanges();

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Any exception while opening the session, directory, mail database or inbox view is
        /// wrapped in a HelpDeskModuleException with ErrorTestingLotusNotes. The wait cursor stays
        /// on until the success dialog closes.
        /// </summary>
        private void TestLotusConfiguration(string notesServer, string notesUser, string notesPassword)
        {
            using (WaitCursor cursor = new WaitCursor())
            {
                NotesSession session;
                NotesView inbox;
                try
                {
                    session = new NotesSessionClass();
                    session.Initialize(notesPassword);
                    session.ConvertMime = false;
                    NotesDbDirectory dir = session.GetDbDirectory(notesServer);
                    NotesDatabase mailDb = dir.OpenMailDatabase();
                    // Opens the inbox view by its Notes view name.
                    inbox = mailDb.GetView("($Inbox)");
                }
                catch (Exception ex)
                {
                    throw new HelpDeskModuleException(ex, HelpDeskModuleErrorCode.ErrorTestingLotusNotes);
                }

                int messageCount = 0;
                // If GetView returns null, the dialog reports 0 messages.
                if (inbox != null)
                {
                    messageCount = inbox.EntryCount;
                }

                TDE.ShowDialog(string.Format(_connectionSucceededMessage, messageCount, session.NotesVersion.Trim()), _connectionSucceededCaption);
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ParentBrariVanForm.IsDirty = true;
        }

        #endregion

        #region Event Handlers

        private void testLoginButton_Click(object sender, EventArgs e)
        {
            // The button has CausesValidation set to false, so clicking it does not validate the
            // fields by itself; ValidateChildren runs validation explicitly before the test
            // starts.
            if (this.ValidateChildren())
            {
                TestLotusConfiguration(serverNameLabeledTextBox.Text, userNameLabeledTextBox.Text, passwordLabeledTextBox.Text);
            }
            else
            {
                // On invalid input the test is skipped and the form shows its validation errors.
                ParentBrariVanForm.ShowValidationErrorDialog();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_lotusEmailConfiguration != null)
                {
                    // A new delegate for the same target and method compares equal, so this
                    // removes the handler added in PostBindPanelToData.
                    _lotusEmailConfiguration.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
                }

                if (components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }
        }
    }
}
