/*
 * Integrates the Solutions module into the technician client. On initialization it checks
 * authorization to decide whether it is visible, and it registers search items, commands, menu
 * items, an explorer and admin configuration panels. Solutions and topics are loaded, opened and
 * unlocked through the help desk service, using a short-lived database session per call. It can
 * also copy attachments between work orders and solutions. Separately, InitializeReports reads
 * connection and file settings from a configuration section and loads Crystal Reports documents
 * into a static dictionary that is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls.Common;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Inventory;
using BrariVan.Business.Reporting;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public sealed class SolutionsModule : ApplicationModule
	{
		public static readonly string Key = typeof(SolutionsModule).FullName;
		private const Int32 NameMetadataIdValue = 1872;
		private const Int32 MenuNameMetadataIdValue = 1871;
		private const Int32 SolutionsLandingPanelTitleMetaDataID = 6883; 

		private SolutionModuleEvents _moduleEvents;

		#region Report Configuration
		/// <summary>
		/// Keyed by report name from the ReportsList parameter. Because the dictionary is static,
		/// every instance of the module sees the same reports.
		/// </summary>
		static Dictionary<string, ReportDocument> _reports = new Dictionary<string, ReportDocument>();

		public static Dictionary<string, ReportDocument> Reports
		{
			get { return _reports; }
		}

		#region string constants

		private readonly string ConnectionInfoConfigurationParameterName = "ConnectionInfo";
		private readonly string UserIdConfigurationAttributeName = "userId";
		private readonly string PasswordConfigurationAttributeName = "password";
		private readonly string ServerNameConfigurationAttributeName = "serverName";
		private readonly string DatabaseConfigurationAttributeName = "database";
		private readonly string LocationConfigurationParameterName = "Location";
		private readonly string ReportsListConfigurationParameterName = "ReportsList";
		private readonly string FileNameConfigurationAttributeName = "fileName";
		#endregion

		/// <summary>
		/// These are the defaults for report location and database logon. InitializeReports
		/// replaces each one only when the matching attribute or parameter is present, so a partial
		/// configuration keeps the defaults for the rest.
		/// </summary>
		private string _reportsLocation = @"T:\Reports\";
		private string _reportUserID = @"report_user";
		private string _reportPassword = "<report-password>";
		private string _reportServerName = @"reports.example\INSTANCE";
		private string _reportDatabaseName = "ReportsDatabase";

		/// <summary>
		/// Loads the report file, then applies the same logon to the main report and to each
		/// subreport, since the logon is set per document.
		/// </summary>
		private ReportDocument LoadReport(string fileName)
		{
			ReportDocument reportDocument = new ReportDocument();
			reportDocument.Load(fileName);

			SetConnectionInfo(reportDocument);

			foreach (ReportDocument sReport in reportDocument.Subreports)
			{
				SetConnectionInfo(sReport);
			}

			return reportDocument;
		}

		/// <summary>
		/// Sets the logon in two ways: through SetDatabaseLogon on the document, and as
		/// ConnectionInfo applied to each table's LogOnInfo. SQL authentication is used
		/// (IntegratedSecurity false) with the stored user ID and password.
		/// </summary>
		private void SetConnectionInfo(ReportDocument reportDocument)
		{
			reportDocument.SetDatabaseLogon(_reportUserID, _reportPassword, _reportServerName, _reportDatabaseName);
			ConnectionInfo cInfo = new ConnectionInfo();
			cInfo.UserID = _reportUserID;
			cInfo.Password = _reportPassword;
			cInfo.ServerName = _reportServerName;
			cInfo.DatabaseName = _reportDatabaseName;
			cInfo.IntegratedSecurity = false;

			foreach (Table curTable in reportDocument.Database.Tables)
			{
				TableLogOnInfo tableInfo = curTable.LogOnInfo;
				tableInfo.ConnectionInfo = cInfo;
				curTable.ApplyLogOnInfo(tableInfo);
			}
		}

		/// <summary>
		/// A null section raises NullReferenceException. A missing ConnectionInfo parameter, a
		/// listed report with no parameter, or a report parameter with no fileName attribute raises
		/// InvalidOperationException. That happens as soon as it is found, so reports earlier in
		/// the list stay in Reports.
		/// </summary>
		internal void InitializeReports(ConfigurationSection reportsSection)
		{
			if (reportsSection == null)
			{
				throw new NullReferenceException("Cannot initialize reports: 'Reports' configuration section is null");
			}

			ConfigurationParameter parameter = reportsSection.GetParameter(ConnectionInfoConfigurationParameterName);
			if (parameter == null)
			{
				// This helper always throws, so execution never reaches the dereference of
				// parameter below when it is null.
				ThrowInvalidReportsConfigurationSectionParameter(ConnectionInfoConfigurationParameterName);
			}

			ParameterAttribute attribute = parameter.GetAttribute(UserIdConfigurationAttributeName);
			if (attribute != null)
			{
				_reportUserID = attribute.Value;
			}

			attribute = parameter.GetAttribute(PasswordConfigurationAttributeName);
			if (attribute != null)
			{
				_reportPassword = attribute.Value;
			}

			attribute = parameter.GetAttribute(ServerNameConfigurationAttributeName);
			if (attribute != null)
			{
				_reportServerName = attribute.Value;
			}

			attribute = parameter.GetAttribute(DatabaseConfigurationAttributeName);
			if (attribute != null)
			{
				_reportDatabaseName = attribute.Value;
			}

			var location = reportsSection.GetStringParameter(LocationConfigurationParameterName);
			if (location != null)
			{
				_reportsLocation = location.Value;
			}

			// If ReportsList is absent or is not a list parameter, the cast yields null and no
			// reports are loaded. The connection settings are still updated.
			var reportsListParameter = reportsSection.GetParameter(ReportsListConfigurationParameterName) as ListConfigurationParameter;

			if (reportsListParameter != null)
			{
				foreach (var reportName in reportsListParameter.Value)
				{
					// Each name in the list must also exist as its own parameter in the same
					// section, and that parameter carries the fileName attribute.
					var reportParameter = reportsSection.GetParameter(reportName);

					if (reportParameter == null)
					{
						ThrowInvalidReportsConfigurationSectionParameter(reportName);
					}

					var reportFileAttribute = reportParameter.GetAttribute(FileNameConfigurationAttributeName);

					if (reportFileAttribute == null)
					{
						ThrowInvalidReportsConfigurationSectionParameter(FileNameConfigurationAttributeName);
					}

					// The path is plain concatenation, so Location must end with a separator; for
					// example, C:\R\ plus x.rpt gives C:\R\x.rpt. Dictionary.Add throws if the
					// same report name is added twice, including on a second call of this method.
					ReportDocument reportDocument = LoadReport(_reportsLocation + reportFileAttribute.Value);
					_reports.Add(reportName, reportDocument);
				}
			}
		}

		private void ThrowInvalidReportsConfigurationSectionParameter(string reportSectionParameter)
		{
			throw new InvalidOperationException("Cannot initialize reports: configuration parameter is null. Parameter: [" + reportSectionParameter + "]");
		}

		#endregion

		#region Constructors

		public SolutionsModule(ApplicationAddIn addIn)
			: base(Key, addIn)
		{ 
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets name metadata id (see: IMetadataItem).
		/// </summary>
		public override Int32 NameMetadataId
		{
			get { return NameMetadataIdValue; }
		}

		/// <summary>
		/// Gets menu name metadata id.
		/// </summary>
		public override Int32 MenuNameMetadataId
		{
			get { return MenuNameMetadataIdValue; }
		}

		/// <summary>
		/// Created lazily on first access. DisposeCore disposes it and clears the field, so a later
		/// access creates a fresh instance.
		/// </summary>
		public SolutionModuleEvents Events
		{
			get
			{
				if (_moduleEvents == null)
				{
					_moduleEvents = new SolutionModuleEvents();
				}
				return _moduleEvents;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Visibility depends on permission to view work orders, and search items are added only
		/// when the module is visible. The admin console subscription is made either way and is
		/// removed in DisposeCore.
		/// </summary>
		protected override void InitializeCore()
		{
			IsVisible = TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ViewWorkOrder);
			if (IsVisible)
			{
				LoadEntitySearchItems();
			}

			AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad += Events_AdministrationConsoleLoad;
		}

		private void Events_AdministrationConsoleLoad(object sender, EventArgs e)
		{
			RegisterConfigurationPanels();
		}

		/// <summary>
		/// Builds the Solutions landing panel with the print output panel as its child, then
		/// attaches it under the existing module root panel. It runs each time the administration
		/// console loads.
		/// </summary>
		private void RegisterConfigurationPanels()
		{
			ConfigurationPanelDescriptor solutionsConfigurationPanelDescriptor = new ConfigurationPanelDescriptor(SolutionsConfigurationPanelFactory.Instance, "SolutionsLandingConfigurationPanel",
				SolutionsLandingPanelTitleMetaDataID, BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.solutions_16_16x16);

			solutionsConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(SolutionPrintOutputConfigurationPanel.GetDescriptor());

			ConfigurationPanelDescriptor moduleRootPanelDescriptor = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];
			moduleRootPanelDescriptor.ChildConfigurationPanelDescriptors.Add(solutionsConfigurationPanelDescriptor);
		}

		private void LoadEntitySearchItems()
		{
			EntitySearchItems.Add(SolutionsSearchItems.CreateSolutionsSearchItem(this, true));
		}

		/// <summary>
		/// Menu and click handlers later look these commands up by key, for example NewTopic and
		/// NewSolution.
		/// </summary>
		protected override void LoadCommands()
		{
			Commands.Add(new ShowSolutionPreviewCommand(this));
			Commands.Add(new OpenSolutionCommand(this));
			Commands.Add(new NewSolutionCommand(this));
			Commands.Add(new SearchSolutionsCommand(this));
			Commands.Add(new DeleteSolutionCommand(this));
			Commands.Add(new PrintSolutionCommand(this));
			Commands.Add(new GetSolutionFromDataRowCommand(this));
			Commands.Add(new NewTopicCommand(this));
			Commands.Add(new DeleteTopicCommand(this));
			Commands.Add(new OpenTopicCommand(this));
			Commands.Add(new SetSolutionStateCommand(this));
		}
		#endregion

		/// <summary>
		/// Adds File &gt; New &gt; Topic (Ctrl+T) and File &gt; New &gt; Solution (Ctrl+Shift+S).
		/// Each menu item is tied to its command through a CommandObserver. The command and
		/// observer are stored under a key that combines the console identifier and the command
		/// name, so each console gets its own entries.
		/// </summary>
		public override void AddCommonMenuItems(CommandBarCollection commandBars)
		{
			MainMenuBar mainMenu = (MainMenuBar)commandBars[CommandBarName.MainMenuBar];
			MenuBarItem fileMenu = mainMenu["File"];
			MenuBarItem fileNewMenu = fileMenu["File.New"];

			// File | New | Topic
            MenuBarItem fileNewTopic = fileNewMenu.Add("File.NewTopic", 1897, BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.newtopic_16_16x16);
			fileNewTopic.Click += newTopic_Click;
			fileNewTopic.ShortcutKeys = Keys.T | Keys.Control;

			ApplicationCommand command = Commands["NewTopic"];
			CommandObserver commandObserver = new CommandObserver(command);
			commandObserver.Add(fileNewTopic.CommandObserver);

			string commandKey = FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewTopic");
			MenuItemsCommands.Add(commandKey, command);
			MenuItemsCommandObservers.Add(commandKey, commandObserver);

			// Common menu | File | New | Solution
            MenuBarItem fileNewSolution = fileNewMenu.Add("File.NewSolution", 1898, BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.newsolution_16_16x16);
			fileNewSolution.Click += newSolution_Click;
			fileNewSolution.ShortcutKeys = Keys.S | Keys.Shift | Keys.Control;

			command = Commands["NewSolution"];
			commandObserver = new CommandObserver(command);
			commandObserver.Add(fileNewSolution.CommandObserver);

			commandKey = FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewSolution");
			MenuItemsCommands.Add(commandKey, command);
			MenuItemsCommandObservers.Add(commandKey, commandObserver);
		}

		private void newTopic_Click(object sender, EventArgs e)
		{
			// The key is rebuilt from the console that is active at click time, so the command
			// registered for that console is the one that runs.
			string commandKey = FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewTopic");
			MenuItemsCommands[commandKey].Execute(null);
		}

		private void newSolution_Click(object sender, EventArgs e)
		{
			// Passes the current topic of the active explorer so the new solution can be placed
			// under it. The as-cast yields null when the active explorer is not a
			// SolutionsExplorer.
			SolutionCommandExecutionEventArgs args = new SolutionCommandExecutionEventArgs("NewSolution", null, SolutionsCommon.GetCurrentTopic(TDE.ActiveExplorer as SolutionsExplorer));

			string commandKey = FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewSolution");
			MenuItemsCommands[commandKey].Execute(null, args);
		}

		#region RegisterSecureableOperations()

		public override void RegisterSecureableOperations()
		{
		}

		#endregion

		#region CreateExplorer()

		public override IExplorer CreateExplorer(CommandBarCollection commandBars)
		{
			// Returns no explorer when InitializeCore found the user unauthorized.
			if (!IsVisible)
				return null;

			SolutionsExplorer explorer = new SolutionsExplorer(this, commandBars);
			return explorer;
		}

		#endregion

		#region CreateNavigationBarItem()

		public override NavigationBarItem CreateNavigationBarItem()
		{
			return new NavigationBarItem(this, BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties.Resources.solutions_24_24x24);
		}

		#endregion

		#region DisposeCore()

		/// <summary>
		/// Removes the admin console handler that InitializeCore added, so the administration
		/// module no longer calls into this instance after disposal.
		/// </summary>
		protected override void DisposeCore()
		{
			AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -= Events_AdministrationConsoleLoad;

			if (_moduleEvents != null)
			{
				_moduleEvents.Dispose();
				_moduleEvents = null;
			}
		}

		#endregion

		#region Solutions


		public Solution NewSolution(KnowledgeBaseType topic)
		{
			return NewSolution(topic, (ResolutionWorkOrderNote)null);
		}

		/// <summary>
		/// With a resolution note, the solution takes its summary from the note's work order and
		/// its description from the note text, and that work order's attachments are queued for
		/// copying. Without a note, only the topic is set.
		/// </summary>
		public Solution NewSolution(KnowledgeBaseType topic, ResolutionWorkOrderNote note)
		{
			Solution solution = new Solution();
			solution.KnowledgeBaseType = topic;

			if (note != null)
			{				
				// WO summary and description
				solution.Summary = note.Parent.Summary;
				solution.Description = note.Text;

				//  attachments
				WorkOrder workOrder = note.Parent;
				CopyWorkOrderAttachmentsToSolution(solution, workOrder);	
			}

			return solution;
		}

		/// <summary>
		/// Only attachments with a nonzero Id are copied; one with Id 0 is skipped. Each copy
		/// carries the source URI and the IsCopied flag rather than content, and it gets the
		/// current user and time as both creator and last modifier.
		/// </summary>
		public void CopyWorkOrderAttachmentsToSolution(Solution solution, WorkOrder workOrder)
		{
			foreach (BaseAttachment attachment in workOrder.Attachments)
			{
				if (attachment.Id != 0)
				{
					SolutionAttachment copiedAttachment = new SolutionAttachment();
					copiedAttachment.Size = attachment.Size;
					copiedAttachment.Name = attachment.Name;
					copiedAttachment.LastModifiedDate = DateTime.Now;
					copiedAttachment.LastModifiedBy = TDE.Session.PrincipalName;
					copiedAttachment.CreationDate = DateTime.Now;
					copiedAttachment.CreatedBy = TDE.Session.PrincipalName;
					copiedAttachment.IsCopied = true;
					copiedAttachment.CopyFromURI = attachment.URI;
					solution.Attachments.Add(copiedAttachment);
				}
			}
		}

		public void CopySolutionAttachmentsToWorkOrder(WorkOrder workOrder, Solution solution)
		{
			// This list of existing names is built once, before the loop, and passed to
			// GetUniqueFileName for every copied attachment.
			List<string> currentAttachmentNames = workOrder.Attachments.Select(li => li.Name).ToList();

			foreach (BaseAttachment attachment in solution.Attachments)
			{
				if (attachment.Id != 0)
				{
					WorkOrderAttachment copiedAttachment = new WorkOrderAttachment();
					copiedAttachment.Size = attachment.Size;
					copiedAttachment.Name = FileSystemUtility.GetUniqueFileName(attachment.Name, currentAttachmentNames);
					copiedAttachment.LastModifiedDate = DateTime.Now;
					copiedAttachment.LastModifiedBy = TDE.Session.PrincipalName;
					copiedAttachment.CreationDate = DateTime.Now;
					copiedAttachment.CreatedBy = TDE.Session.PrincipalName;
					copiedAttachment.IsCopied = true;
					copiedAttachment.CopyFromURI = attachment.URI;
					workOrder.Attachments.Add(copiedAttachment);
				}
			}
		}

		/// <summary>
		/// A null solution raises a SolutionsModuleException. If an editor for this solution Id is
		/// already open, it is brought forward instead of opening a second one.
		/// </summary>
		public void OpenSolution(Solution solution)
		{
			if (solution == null)
				throw new SolutionsModuleException(SolutionsModuleErrorCode.OpenSolution);

			IEditor editor = TDE.FindOpenedEditor(SolutionDetailWindow.BuildIdentifier(solution.Id));
			if (editor != null)
			{
				editor.Activate();
				return;
			}

			SolutionEntity entity = new SolutionEntity(solution, EditableObjectChangeType.Edit);
			entity.Activate();
		}

		/// <summary>
		/// The no-selection Id is silently ignored. Otherwise an already open editor is activated,
		/// and the solution is loaded from the database only when none is open.
		/// </summary>
		public void OpenSolution(Int32 solutionId)
		{
			if (solutionId == SolutionsCommon.NoSolutionSelectedId)
				return;

			IEditor editor = TDE.FindOpenedEditor(SolutionDetailWindow.BuildIdentifier(solutionId));
			if (editor != null)
			{
				editor.Activate();
				return;
			}

			Solution solution = GetSolution(solutionId);
			SolutionEntity entity = new SolutionEntity(solution, EditableObjectChangeType.Edit);
			entity.Activate();
		}

		public Solution GetSolution(Int32 solutionId)
		{
			Solution solution;
			// Connect returns the session that the using block disposes. The finally block still
			// closes the session when the service call throws. The solution is detached from the
			// session before the session ends, and that detached object is returned.
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					solution = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetSolution(session, solutionId, true);
					session.Detach(solution);
				}
			}
			finally
			{
				session.Close();
			}
			return solution;
		}

		private KnowledgeBaseType GetTopic(Int32 topicId)
		{
			KnowledgeBaseType topic;

			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					topic = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetKnowledgeBaseType(session, topicId, true);
					session.Detach(topic);
				}
			}
			finally
			{
				session.Close();
			}
			return topic;
		}

		public DialogResult NewTopic(KnowledgeBaseType topic)
		{
			return OpenTopic(topic, EditableObjectChangeType.New);
		}

		public DialogResult OpenTopic(KnowledgeBaseType topic)
		{
			return OpenTopic(topic, EditableObjectChangeType.Edit);
		}

		/// <summary>
		/// A null topic returns Cancel without showing a dialog. Otherwise the dialog runs modally,
		/// and its result is returned for both new and edit modes.
		/// </summary>
		public DialogResult OpenTopic(KnowledgeBaseType topic, EditableObjectChangeType changeType)
		{
			if (topic == null)
				return DialogResult.Cancel;

			TopicDetailDialog dialog = new TopicDetailDialog(topic, changeType);
			return dialog.ShowDialog();
		}

		/// <summary>
		/// Loads the topic in its own session and opens it for editing. If the load yields null,
		/// the result is Cancel.
		/// </summary>
		public DialogResult OpenTopic(Int32 topicId)
		{
			KnowledgeBaseType topic = GetTopic(topicId);
			return OpenTopic(topic);
		}

		/// <summary>
		/// Releases the lock on the solution through the help desk service, in a session that is
		/// opened and closed for this call alone.
		/// </summary>
		public void Unlock(Solution solution)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockSolution(session, solution);
				}
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>
		/// Works the same way as the solution overload, but calls the topic unlock service.
		/// </summary>
		public void Unlock(KnowledgeBaseType topic)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockKnowledgeBaseType(session, topic);
				}
			}
			finally
			{
				session.Close();
			}
		}

		#endregion
	}
}
