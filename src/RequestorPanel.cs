/*
 * Shows a work order's requestor in the shared work-order info panel. BindPanelToData fills the
 * panel from the requestor, then subscribes to changes of the requestor's User property and to
 * user changes from the administration module, and either one redraws the panel. Dispose removes
 * both handlers. The panel's data object is either a User or a Requestor, and each override
 * branches on which it is: it finds the image id and path, the history grid filter and the link
 * text for that object. Clicking the name opens the user record, and clicking the address runs the
 * email-requestor command.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using System.Windows.Forms;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [System.ComponentModel.DesignerCategory("Code")]
    internal class RequestorPanel : WorkOrderInfoPanel
    {
        /// <summary>
        /// Matches requestors that have neither user nor id, by the name alone; single quotes in
        /// the name are doubled before formatting.
        /// </summary>
        private const string TasksFilterByRequestorNameFormat = "REQUEST='{0}'";
        /// <summary>
        /// Used both for a linked user's id and for a requestor's own id.
        /// </summary>
        private const string TasksFilterByRequestorIdFormat = "USERID={0}";
        private const string UserRepositoryName = "UserRepository";
        private const string UserPropertyName = "User";
        private const string GridViewKeyValue = "RequestorWOInfo";

        /// <summary>
        /// These metadata ids are applied in the form constructor to the header, empty label and
        /// grid header that come from the base panel.
        /// </summary>
        private const int RequestorInformationHeaderMetadataId = 7366;
        private const int NoDataToDisplayLabelMetadataId = 7367;
        private const int WorkOrderHistoryHeaderMetadataId = 7368;

        #region Constructors

        /// <summary>
        /// Attaches no metadata ids or link handlers, unlike the constructor that takes a form.
        /// </summary>
        public RequestorPanel()
        {
        }

        public RequestorPanel(BrariVanForm parentBrariVanForm)
            :base(parentBrariVanForm)
        {
            this.SetMetadataId(this.infoHeader, RequestorInformationHeaderMetadataId);
            this.SetMetadataId(this.noDataToDisplayLabel, NoDataToDisplayLabelMetadataId);
            this.SetMetadataId(this.gridHeader, WorkOrderHistoryHeaderMetadataId);
            this.link1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnUserLinkClicked);
            this.link6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnEmailLinkClicked);
        }

        #endregion

        #region Methods

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            // The panel is filled before the handlers are attached, so the first draw does not
            // depend on an event.
            this.UpdatePanel(_workOrder.Requestor);
            _workOrder.Requestor.PropertyChanged += new PropertyChangedEventHandler(OnRequestorPropertyChanged);
            AdministrationAddIn.Instance.AdministrationModule.Events.UserChange += new EventHandler<UserChangeEventArgs>(OnUserChanged);
        }

        private void OnUserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Other mouse buttons are ignored.
            if (e.Button == MouseButtons.Left)
                this.OpenRequestor();
        }

        private void OnEmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string email = (string)e.Link.LinkData;
                // The link data is the email address stored in BuildLinksByUser; a value without
                // "@" leaves the click with no effect.
                if (email != null && email.Contains("@"))
                {
                    ApplicationCommand command = new EmailRequestorCommand(HelpDeskAddIn.Instance.HelpDeskModule);
                    command.ApplicationWindow = TDE.ActiveWindow as IWindow;
                    command.Execute(null);
                }
            }
        }

        private void OnUserChanged(object sender, UserChangeEventArgs e)
        {
            // The redraw uses the changed User from the event, and only when it is the requestor's
            // user; an event for any other user, or a requestor with no user, is ignored.
            if (_workOrder.Requestor.User != null &&
                _workOrder.Requestor.User.Id == e.User.Id)
                UpdatePanel(e.User);
        }

        private void OnRequestorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to other requestor properties do not redraw the panel.
            if (e.PropertyName == UserPropertyName)
                UpdatePanel(_workOrder.Requestor);
        }

        protected override string ImageRepositoryName
        {
            get { return UserRepositoryName; }
        }

        protected override Image DefaultImage
        {
            get { return Properties.Resources.DefaultUserImage; }
        }

        protected override string GetGridViewKey()
        {
            return GridViewKeyValue;
        }

        /// <summary>
        /// Any other object type gives a null filter.
        /// </summary>
        protected override string GetGridViewFilter(object dataObject)
        {
            string filter = null;

            if (dataObject is User)
                filter = GetGridViewFilterByUser((User)dataObject);
            else if (dataObject is Requestor)
                filter = GetGridViewFilterByRequestor((Requestor)dataObject);

            return filter;
        }

        protected override int GetImageId(object dataObject)
        {
            // Stays -1 when there is no user behind the object, such as a requestor known only by
            // name.
            int id = -1;

            if (dataObject is User)
                id = ((User)dataObject).Id;
            else if (dataObject is Requestor)
            {
                Requestor requestor = (Requestor)dataObject;
                if (requestor.User != null)
                    id = requestor.User.Id;
            }

            return id;
        }

        protected override string GetImagePath(object dataObject)
        {
            string imagePath = null;

            if (dataObject is User)
                imagePath = ((User)dataObject).ImagePath;
            else if (dataObject is Requestor)
            {
                Requestor requestor = (Requestor)dataObject;
                if (requestor.User != null)
                    imagePath = requestor.User.ImagePath;
            }

            return imagePath;
        }

        protected override void BuildLinks(object dataObject)
        {
            // Hidden before the base call and shown again only when neither branch produced any
            // text.
            this.noDataToDisplayLabel.Visible = false;
            base.BuildLinks(dataObject);

            bool display = false;
            User user = dataObject as User;
            if (user != null)
                display = BuildLinksByUser(user);
            else
                display = BuildLinksByRequestor((Requestor)dataObject);
            // BuildLinksByUser always reports content, so the label can appear only for a
            // requestor with no user and no name.
            this.noDataToDisplayLabel.Visible = !display;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the same two handlers that BindPanelToData attached.
                _workOrder.Requestor.PropertyChanged -= new PropertyChangedEventHandler(OnRequestorPropertyChanged);
                AdministrationAddIn.Instance.AdministrationModule.Events.UserChange -= new EventHandler<UserChangeEventArgs>(OnUserChanged);
            }

            base.Dispose(disposing);
        }

        private string GetGridViewFilterByRequestor(Requestor requestor)
        {
            // The filter is chosen in order: linked user, then requestor id, then name. A
            // requestor with no user, a null id and the name O'Neil gives REQUEST='O''Neil', and
            // one with id 42 gives USERID=42.
            string filter = null;
            if (requestor != null)
            {
                User user = requestor.User;
                if (user != null)
                    filter = GetGridViewFilterByUser(user);
                else if (requestor.Id != null)
                    filter = string.Format(TasksFilterByRequestorIdFormat, requestor.Id);
                else if (!string.IsNullOrEmpty(requestor.Name))
                    filter = string.Format(TasksFilterByRequestorNameFormat, requestor.Name.Replace("'", "''"));
            }

            return filter;
        }

        private string GetGridViewFilterByUser(User user)
        {
            return string.Format(TasksFilterByRequestorIdFormat, user.Id);
        }

        private bool BuildLinksByRequestor(Requestor requestor)
        {
            // False for a null requestor, or for one with no user and an empty name, which shows
            // the no-data label.
            bool hasResult = false;
            if (requestor != null)
            {
                User user = requestor.User;
                if (user != null)
                    hasResult = BuildLinksByUser(user);
                else if (!string.IsNullOrEmpty(requestor.Name))
                {
                    AppendText(this.link1, requestor.Name);
                    hasResult = true;
                }
            }

            return hasResult;
        }

        private bool BuildLinksByUser(User user)
        {
            // The name is passed with true and null link data, unlike the email link, which
            // carries its address as data for OnEmailLinkClicked.
            AppendText(this.link1, user.FullName, true, null);
            if (ValueUtility.IsNotEmptyOrNullString(user.EmployeeId))
                AppendText(this.link1, " (" + user.EmployeeId + ")");
            AppendText(this.link2, user.Title);
            if (user.Location != null)
                AppendText(this.link3, user.Location.Name);
            if (user.Department != null)
                AppendText(this.link4, user.Department.Name);
            if (user.DepartmentNumber != null)
            {
                // A separator is added only before the department number, after any department
                // name already in link4.
                AppendSeparator(this.link4);
                AppendText(this.link4, user.DepartmentNumber.Number);
            }
            AppendText(this.link5, user.Phone.Number);
            // Fax is joined to the phone on link5 only when it is not empty, for example "555-0100
            // / 555-0199".
            if (ValueUtility.IsNotEmptyOrNullString(user.Fax.Number))
            {
                AppendText(this.link5, " / ");
                AppendText(this.link5, user.Fax.Number);
            }
            AppendText(this.link6, user.Email.Address, true, user.Email.Address);
            // Links 7 and 8 show the first and second character-type user-defined fields.
            AppendText(this.link7, (string)user.UserDefinedFields[UserDefinedFieldType.Character][0].Value);
            AppendText(this.link8, (string)user.UserDefinedFields[UserDefinedFieldType.Character][1].Value);

            return true;
        }

        private void OpenRequestor()
        {
            // If no "OpenUser" command is registered, the click does nothing.
            OpenUserCommand command = (OpenUserCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenUser"];
            if (command != null)
            {
                command.InfoObject = GetUserInfo();
                command.Execute(this);
            }
        }

        private UserInfo GetUserInfo()
        {
            UserInfo userInfo = null;
            // A requestor without a linked user gives null, and the command then runs with a null
            // InfoObject.
            if (_workOrder.Requestor.User != null)
            {
                // Opens a session with the current credentials and connects it, then fetches the
                // info by user id; the finally block closes the session even when the fetch
                // throws.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        userInfo = AdministrationAddIn.Instance.AdministrationModule.Service.GetUserInfo(dbSession, _workOrder.Requestor.User.Id);
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }

            return userInfo;
        }

        #endregion
    }
}
