using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// User interface panel for managing the rules that keep received e-mails from being converted into work orders.
	/// </summary>
	/// <seealso cref="BrariVan.Business.HelpDesk.RulesConfiguration"/>
	public partial class RulesConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		/// <summary>
		/// Localized through HelpDeskAddIn's localizer, unlike the tab titles below, which go
		/// through AdministrationAddIn's localizer.
		/// </summary>
		private const int _panelTitleMetadataId = 1466;
		private const int _panelHelpContextId = 1010; // topic ID from HelpDesk.chm
		private const int _rulesSendersPanelTitleMetadataId = 1473; // Senders
		private const int _rulesSubjectsPanelTitleMetadataId = 1477; // Subjects
		private const int _rulesBodyPanelTitleMetadataId = 1471; // Body
		/// <summary>
		/// The three child panels are created in BuildTabs and are never replaced, so Save and
		/// IsDirty can use them without null checks once the constructor has returned.
		/// </summary>
		private RulesBodyConfigurationPanel _bodyRulesConfigurationPanel; 
		private RulesSendersConfigurationPanel _senderRulesConfigurationPanel;
		private RulesSubjectsConfigurationPanel _subjectsRulesConfigurationPanel;
		private RulesConfiguration _rulesConfiguration;

		#region Construction

		/// <summary>
		/// An initialized default instance of <see cref="RulesConfigurationPanel"/>.
		/// </summary>
		public RulesConfigurationPanel()
		{
			InitializeComponent();

			Name = "EMailMonitorRulesConfigurationPanel";
			_helpContextId = _panelHelpContextId;
			_largeImage = Properties.Resources._12___rules.ToBitmap();
			_smallIcon = Properties.Resources._12___rules_small_icon;
			// The title comes from the localizer at construction time, so it keeps the language
			// that was active when the panel was built.
			_title = HelpDeskAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetadataId);

			// This must run after InitializeComponent, because it adds pages to the tab control
			// that the designer creates.
			BuildTabs();
		}

		/// <summary>
		/// Static method to obtain a descriptor of an configuration panel.
		/// </summary>
		/// <returns>The descriptor.</returns>
		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			// The name passed here must match the Name set in the constructor, or the descriptor
			// will not line up with the panel the factory builds.
			return new ConfigurationPanelDescriptor(HelpDeskConfigurationPanelFactory.Instance, "EMailMonitorRulesConfigurationPanel", _panelTitleMetadataId, Properties.Resources._12___rules_small_icon);
        }

        void BuildTabs()
        {
            //Create instance for Rules Sender panel
            _senderRulesConfigurationPanel = new RulesSendersConfigurationPanel();
            // Create instance for Rules Subject panel
            _subjectsRulesConfigurationPanel = new RulesSubjectsConfigurationPanel();
            // Create instance for Rules Body panel
            _bodyRulesConfigurationPanel = new RulesBodyConfigurationPanel();

            // Event
            _senderRulesConfigurationPanel.PanelChanged += ConfigurationPanelChanged;
            // The children raise their own PanelChanged events. Without these subscriptions, edits
            // made in a tab would never reach this panel's parent.
            _subjectsRulesConfigurationPanel.PanelChanged += ConfigurationPanelChanged;
            _bodyRulesConfigurationPanel.PanelChanged += ConfigurationPanelChanged;

            BrariVanTabPage sendersRulesTabPage = new BrariVanTabPage(AdministrationAddIn.Instance.Localizer.GetLocalizedString(_rulesSendersPanelTitleMetadataId), "sendersRulesTabPage", _senderRulesConfigurationPanel);
            BrariVanTabPage subjectsRulesTabPage = new BrariVanTabPage(AdministrationAddIn.Instance.Localizer.GetLocalizedString(_rulesSubjectsPanelTitleMetadataId), "subjectsRulesTabPage", _subjectsRulesConfigurationPanel);
            BrariVanTabPage bodyRulesTabPage = new BrariVanTabPage(AdministrationAddIn.Instance.Localizer.GetLocalizedString(_rulesBodyPanelTitleMetadataId), "bodyRulesTabPage", _bodyRulesConfigurationPanel);

            // Pages are added in this order, so the tabs appear as senders, subjects, body, and
            // the senders tab is selected first.
            _rulesConfigurationBrariVanTabControl.AddPage(sendersRulesTabPage, true);
            _rulesConfigurationBrariVanTabControl.AddPage(subjectsRulesTabPage, true);
            _rulesConfigurationBrariVanTabControl.AddPage(bodyRulesTabPage, true);
            _rulesConfigurationBrariVanTabControl.SelectedTabPage = sendersRulesTabPage;
            // The designer sets ShowTabHeader to false. It is turned on only after the pages
            // exist.
            _rulesConfigurationBrariVanTabControl.ShowTabHeader = true;
        }

        /// <summary>
        /// Responsible of reacting to any changes made on the child panels
        /// e.g. when the text of a textbox changes inside a child panel.
        /// </summary>
        /// <param name="panelChangedEventArgs"></param>
        void ConfigurationPanelChanged(PanelChangedEventArgs panelChangedEventArgs)
        {
            // BrariVanConfigurationPanel does not by default propogate events from its children.
            DoPanelChanged(panelChangedEventArgs.PanelChangeType);
        }

		#endregion Construction

		#region Data Bind

		/// <summary>
		/// Gets an instance of type RulesConfiguration to bind to for panel data management..
		/// </summary>
		/// <remarks>
		/// <para>This instance is retrieved by using <see cref="ConfigurationManager.RulesConfiguration"/>.</para>
		/// <para>Called from OnWorkControlLoad just before BindPanelToData().</para>
		/// </remarks>
		/// <seealso cref="ConfigurationManager.RulesConfiguration"/>
		protected override void PreBindPanelToData()
		{
			// The configuration must be fetched here, before BindPanelToData uses it as the
			// binding source.
			base.PreBindPanelToData();
			_rulesConfiguration = global::BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.RulesConfiguration;
		}

		/// <summary>
		/// Binds the UI controls to the appropriate data properties of an instance of <see cref="RulesConfiguration"/>.
		/// </summary>
		/// <remarks>
		/// <para>Called from OnWorkControlLoad just after PreBindPanelToData().</para>
		/// </remarks>
		protected override void BindPanelToData()
		{
			base.BindPanelToData();
			// This replaces the designer's type-only data source with the live instance.
			rulesPanelBindingSource.DataSource = _rulesConfiguration;
		}

		#endregion Data Bind

        /// <summary>
        /// This method is called when a detected change occurrs to a UI component or to the underlying data that necessitates
        /// the calling of the <see cref="ConfigurationPanel{T}.DoPanelChanged(ConfigurationPanelChangeType)"/> method.
        /// </summary>
        /// <param name="sender">The object responsible for firing this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void RulesPanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.ControlsModified);
        }

		#region IConfigurationPanel

		/// <summary>
		/// Persists any changes to the underlying data made within this UI panel back to the source repository.
		/// </summary>
		public void Save()
		{
            // IsDirty includes the children, so this also saves the parent configuration when only
            // a child was edited.
            if (IsDirty)
            {
                _rulesConfiguration.SaveChanges();
			    // Persisted is raised before the children save, so the parent is notified before
			    // the child data is written.
			    DoPanelChanged(ConfigurationPanelChangeType.Persisted);
            }
			
            // The children are saved every time, whether or not this panel is dirty. Each child
            // checks its own IsDirty.
            _senderRulesConfigurationPanel.Save();
            _subjectsRulesConfigurationPanel.Save();
            _bodyRulesConfigurationPanel.Save();
        }

        /// <summary>
        /// Determines whether any changes have been made to the UI controls or to the underlying data.
        /// </summary>
        /// <value>
        /// <b>true</b> if changes have been made; otherwise, <b>false</b>.
        /// </value>
        /// <remarks>
        /// <para>
        /// After making a change to a UI control it is necessary to call <see cref="ConfigurationPanel{T}.DoPanelChanged(ConfigurationPanelChangeType)"/>
        /// to notify the parent of this panel that a change has occurred. Either <see cref="ConfigurationPanelChangeType.ControlsModified"/>
        /// or <see cref="ConfigurationPanelChangeType.DataModified"/> call occur as a result depending upon what change was made.
        /// </para>
        /// <para>
        /// In order for this behavior to occur, it is necessary to register an event against every UI control that can be modified and
        /// have its OnModified method call the parent's DoPanelChanged method.
        /// </para>
        /// </remarks>
        public override bool IsDirty
		{
			get
			{
				// The panel is dirty when it or any of its tabs has unsaved changes.
				return base.IsDirty || _senderRulesConfigurationPanel.IsDirty ||
					_subjectsRulesConfigurationPanel.IsDirty || 
					_bodyRulesConfigurationPanel.IsDirty;
			}
		}

		/// <summary>
		/// Cancels out of any changes made during this edit session to the UI controls or the underlying bound data.
		/// </summary>
		public void Cancel()
		{
		}

		string IConfigurationPanel.Name
		{
			get
			{
				return base.Name;
			}
		}

		#endregion IConfigurationPanel
	}
}
