using System;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// User interface panel for managing the sender rules that keep received e-mails from being converted into work orders.
	/// </summary>
	/// <seealso cref="BrariVan.Business.HelpDesk.RulesConfiguration"/>
	public partial class RulesSendersConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
        /// <summary>
        /// A stored entry with this key is a flag, not a rule. BindPanelToData skips it, and Save
        /// always writes it first.
        /// </summary>
        private const string _activeKey = "Active";
        private const int _activeCheck = 0;
        private const int _rulesValue = 1;

        private RulesForSendersConfiguration _rulesSendersConfiguration;
		

		#region Construction

		/// <summary>
		/// An initialized default instance of <see cref="RulesSendersConfigurationPanel"/>.
		/// </summary>
		public RulesSendersConfigurationPanel()
		{
			InitializeComponent();

			Name = "RulesSendersConfigurationPanel";
		}

		#endregion Construction

		#region Data Bind

		/// <summary>
		/// Gets an instance of type RulesForSendersConfiguration to bind to for panel data management..
		/// </summary>
		/// <remarks>
		/// <para>This instance is retrieved by using <see cref="ConfigurationManager.RulesSendersConfiguration"/>.</para>
		/// <para>Called from OnWorkControlLoad just before BindPanelToData().</para>
		/// </remarks>
		/// <seealso cref="ConfigurationManager.RulesSendersConfiguration"/>
		protected override void PreBindPanelToData()
		{
			_rulesSendersConfiguration = global::BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.RulesSendersConfiguration;
		}

		/// <summary>
		/// Binds the UI controls to the appropriate data properties of an instance of <see cref="RulesForSendersConfiguration"/>.
		/// </summary>
		/// <remarks>
		/// <para>Called from OnWorkControlLoad just after PreBindPanelToData().</para>
		/// </remarks>
		protected override void BindPanelToData()
		{
            // The memo shows one rule per line. Each stored entry has the form "key=value", and
            // only the value is shown.
            StringBuilder rules = new StringBuilder();
            if (_rulesSendersConfiguration.SendersRules != null)
            {
                foreach (string list in _rulesSendersConfiguration.SendersRules)
                {
                    bool exists = false;
                    // Entries are split at the first '=' only, so a value may itself contain '='.
                    // Entries with no '=' are dropped from the display.
                    string[] name = list.Split(new char[] { '=' }, 2);
                    if (name.Length == 2 && name[0] != _activeKey.ToString())
                    {
                        foreach (RulesForSenders rule in _rulesSendersConfiguration.RulesSendersCollection)
                        {
                            if (rule != null)
                            {
                                // A stored value that matches a predefined rule is shown through
                                // that rule's display name, which is set to its value first, so
                                // Save can map it back.
                                if (name[1].ToString().Equals(rule.RulesSendersValue))
                                {
                                    rule.RulesSendersLocalizedDisplayName = rule.RulesSendersValue;
                                    rules.Append(rule.RulesSendersLocalizedDisplayName);
                                    rules.Append(Environment.NewLine);
                                    exists = true;
                                    break;
                                }
                            }
                        }
                        // A value with no predefined match is a user rule and is shown exactly as
                        // stored.
                        if (!exists)
                        {
                            rules.Append(name[1]);
                            rules.Append(Environment.NewLine);
                        }
                    }
                }
                // The memo is filled only when SendersRules is non-null. Otherwise it keeps its
                // previous text.
                _rulesSendersBrariVanMemo.Text = rules.ToString();
            }
		}

		protected override void PostBindPanelToData()
		{
			// The TextChanged subscription happens after binding, so filling the memo in
			// BindPanelToData does not mark the panel as modified.
			SubscribeToPanelEvents();
		}
		#endregion Data Bind

		#region IConfigurationPanel

		/// <summary>
		/// Persists any changes to the underlying data made within this UI panel back to the source repository.
		/// </summary>
		public void Save()
		{
            if (IsDirty)
            {
                // count advances on every line, including empty ones, so keys follow line
                // positions and can have gaps. For example, the text "a", "", "b" gives 0=a and
                // 2=b.
                int count = 0;
                string[] outputList = _rulesSendersBrariVanMemo.Text.Split(new string[] { Environment.NewLine.ToString() }, StringSplitOptions.None);

                StringCollection sendersRules = new StringCollection();
                bool exist;
                // Ignore empty string    
                foreach (string list in outputList)
                {
                    // Empty lines produce no entry. A trailing newline therefore adds nothing.
                    if (!string.IsNullOrEmpty(list))
                    {
                        exist = false;
                        foreach (RulesForSenders rule in _rulesSendersConfiguration.RulesSendersCollection)
                        {
                            if (rule != null)
                            {
                                if (list.Equals(rule.RulesSendersLocalizedDisplayName))
                                {
                                    // A line that matches a predefined rule's display name is
                                    // stored as that rule's value.
                                    sendersRules.Add(count.ToString() + "=" + rule.RulesSendersValue);
                                    exist = true;
                                    break;
                                }
                            }
                        }
                        if (!exist)
                        {
                            sendersRules.Add(count.ToString() + "=" + list);
                        }
                    }
                    count++;
                }

                // Insert index 0                       
                sendersRules.Insert(0, _activeKey.ToString() + "=" + _rulesValue.ToString());
                // The whole list is replaced, so rules removed from the memo are removed from
                // storage.
                _rulesSendersConfiguration.SendersRules = sendersRules;

                _rulesSendersConfiguration.SaveChanges();

                // The mail monitor is stopped only after the new rules are saved. The wait cursor
                // covers the time spent waiting for it to finish.
                using (new WaitCursor())
                {
                    HelpDeskAddIn.Instance.HelpDeskModule.Service.StopAndWaitForMailMonitorToCompleteIfRunning();
                }

                DoPanelChanged(ConfigurationPanelChangeType.Persisted);
            }
           
		}

        private void SubscribeToPanelEvents()
        {
            _rulesSendersBrariVanMemo.TextChanged += RulesSendersPanelChanged;
         }

        /// <summary>
        /// This method is called when a detected change occurrs to a UI component or to the underlying data that necessitates
        /// the calling of the <see cref="ConfigurationPanel{T}.DoPanelChanged(ConfigurationPanelChangeType)"/> method.
        /// </summary>
        /// <param name="sender">The object responsible for firing this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void RulesSendersPanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.ControlsModified);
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

        /// <summary>
        /// Restore Defaults button reverts the list to the predefined senders rules.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RulesSendersREstoreDefaultsBrariVanButton_Click(object sender, EventArgs e)
        {
            // Only the predefined rules are written to the memo, so any user-added lines are
            // removed from the text. Nothing is persisted until Save is called.
            StringBuilder defaultSenders = new StringBuilder();
         
            foreach (RulesForSenders rule in _rulesSendersConfiguration.RulesSendersCollection)
            {
                if (rule != null)
                {
                    rule.RulesSendersLocalizedDisplayName = rule.RulesSendersValue;
                    defaultSenders.Append(rule.RulesSendersLocalizedDisplayName);
                    defaultSenders.Append(Environment.NewLine);
                }

            }
            _rulesSendersBrariVanMemo.Text = defaultSenders.ToString();

            // TextChanged may already have raised this, but it is raised again so the reset still
            // counts as a change even when the text is the same.
            DoPanelChanged(ConfigurationPanelChangeType.ControlsModified);
        }

	}
}
