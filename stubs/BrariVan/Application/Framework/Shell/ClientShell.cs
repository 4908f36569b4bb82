// Stand-in for the client program's shell (BrariVan.Application.Framework.Shell): the main window, which lists
// each visible module's navigation item, shows the chosen module's explorer with the main menu and a status
// bar, and opens the administration console. A host program starts it; the add-in does not.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.Framework.Shell
{
    /// <summary>
    /// Starts the client with its add-ins and shows the main window.
    /// </summary>
    public static class ClientShell
    {
        private static bool _threadExceptionsHandled;

        /// <summary>
        /// Loads the Administration add-in and the given add-ins, then opens the main window (not shown yet).
        /// </summary>
        public static MainWindow Start(params ApplicationAddIn[] addIns)
        {
            if (!_threadExceptionsHandled)
            {
                // An error in a window's event handler is reported like a command's error; the client goes on.
                _threadExceptionsHandled = true;
                System.Windows.Forms.Application.ThreadException += (sender, e) =>
                    TDE.ShowErrorDialog(e.Exception, ShellErrorCode.Unexpected, e.Exception.Message);
            }
            var all = new List<ApplicationAddIn> { AdministrationAddIn.Instance };
            all.AddRange(addIns ?? new ApplicationAddIn[0]);
            TDE.Start(all.ToArray());
            return new MainWindow();
        }

        /// <summary>
        /// Starts the client and runs its main window until it closes.
        /// </summary>
        public static void Run(params ApplicationAddIn[] addIns)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            using (MainWindow window = Start(addIns))
            {
                System.Windows.Forms.Application.Run(window);
            }
            TDE.Exit();
        }
    }

    /// <summary>
    /// Error codes of the shell.
    /// </summary>
    public sealed class ShellErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
    {
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Could not show the module: {0}")]
        public static readonly ShellErrorCode ShowModule = new ShellErrorCode("Shell.001");

        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An unexpected error occurred: {0}")]
        public static readonly ShellErrorCode Unexpected = new ShellErrorCode("Shell.002");

        private ShellErrorCode(string code)
            : base(code)
        {
        }
    }

    /// <summary>
    /// The client's main window.
    /// </summary>
    public class MainWindow : BrariVanForm, IApplicationConsole
    {
        private static int _consoleCount;
        private bool _closing;

        private readonly CommandBarCollection _commandBars;
        private readonly ListBox _navigationList = new ListBox();
        private readonly Panel _navigationPanelHost = new Panel();
        private readonly Panel _browseHost = new Panel();
        private readonly StatusStrip _statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel _statusLabel = new ToolStripStatusLabel();
        private readonly Dictionary<ApplicationModule, IExplorer> _explorers = new Dictionary<ApplicationModule, IExplorer>();
        private readonly List<ApplicationModule> _modules = new List<ApplicationModule>();

        public MainWindow()
        {
            _consoleCount++;
            Identifier = "Console" + _consoleCount;
            Text = "Technician Client";
            Size = new Size(1100, 750);
            StartPosition = FormStartPosition.CenterScreen;
            _commandBars = new CommandBarCollection(this, Identifier);
            TDE.ActiveApplicationConsole = this;

            var menuBar = (MainMenuBar)_commandBars[CommandBarName.MainMenuBarName];
            var menuStrip = (MenuStrip)menuBar.WindowsTag;
            MainMenuStrip = menuStrip;
            MenuBarItem tools = menuBar["Tools"];
            if (tools != null)
            {
                tools.Add("Tools.AdministrationConsole", "Administration Console", (Image)null).Click += (sender, e) => OpenAdministrationConsole();
                tools.Add("Tools.ConfigurationWizard", "Configuration Wizard", (Image)null).Click += (sender, e) => OpenConfigurationWizard();
            }
            MenuBarItem file = menuBar["File"];
            if (file != null)
            {
                file.Add("File.Exit", "Exit", (Image)null).Click += (sender, e) => Close();
            }

            _navigationList.Dock = DockStyle.Top;
            _navigationList.Height = 160;
            _navigationList.Name = "navigationList";
            _navigationList.SelectedIndexChanged += (sender, e) => ShowSelectedModule();
            _navigationPanelHost.Dock = DockStyle.Fill;
            var left = new Panel { Dock = DockStyle.Left, Width = 240 };
            left.Controls.Add(_navigationPanelHost);
            left.Controls.Add(_navigationList);
            _browseHost.Dock = DockStyle.Fill;
            _statusStrip.Items.Add(_statusLabel);

            // The explorers put their tool strips into the window's tool strip container (top panel).
            var toolStripContainer = new ToolStripContainer { Dock = DockStyle.Fill };
            toolStripContainer.ContentPanel.Controls.Add(_browseHost);
            toolStripContainer.ContentPanel.Controls.Add(new Splitter { Dock = DockStyle.Left });
            toolStripContainer.ContentPanel.Controls.Add(left);
            Controls.Add(toolStripContainer);
            Controls.Add(menuStrip);
            Controls.Add(_statusStrip);

            TDE.StatusChanged += TDE_StatusChanged;
            AddModules();
        }

        public string Identifier { get; private set; }

        /// <summary>
        /// The main window has nothing of its own to save.
        /// </summary>
        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return false;
        }

        public CommandBarCollection CommandBars
        {
            get { return _commandBars; }
        }

        /// <summary>
        /// The modules listed in the navigation bar, in order.
        /// </summary>
        public IList<ApplicationModule> Modules
        {
            get { return _modules.AsReadOnly(); }
        }

        /// <summary>
        /// Shows the explorer of a module (creating it the first time).
        /// </summary>
        public IExplorer ShowModule(ApplicationModule module)
        {
            int index = _modules.IndexOf(module);
            if (index < 0)
            {
                return null;
            }
            if (_navigationList.SelectedIndex != index)
            {
                _navigationList.SelectedIndex = index;
            }
            else
            {
                ShowSelectedModule();
            }
            IExplorer explorer;
            _explorers.TryGetValue(module, out explorer);
            return explorer;
        }

        /// <summary>
        /// Opens the administration console.
        /// </summary>
        public AdministrationConsoleShell OpenAdministrationConsole()
        {
            var command = (DisplayAdministrationConsole)AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"];
            command.Execute(this);
            return command.LastError == null ? AdministrationConsoleShell.Open() : null;
        }

        /// <summary>
        /// Opens the configuration wizard: the panels that the add-ins add when it loads, one after the other.
        /// </summary>
        public ConfigurationWizard OpenConfigurationWizard()
        {
            AdministrationAddIn.Instance.RaiseConfigurationWizardLoad();
            var wizard = new ConfigurationWizard(AdministrationAddIn.Instance.ConfigurationWizardPanels);
            wizard.Show(this);
            return wizard;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            TDE.ActiveApplicationConsole = this;
            TDE.SetActiveEditor(null);
        }

        private void AddModules()
        {
            var navigationBar = (MainNavigationBar)_commandBars[CommandBarName.MainNavigationBarName];
            foreach (ApplicationModule module in TDE.Modules)
            {
                module.AddCommonMenuItems(_commandBars);
                if (!module.IsVisible)
                {
                    continue;
                }
                NavigationBarItem item = module.CreateNavigationBarItem();
                if (item == null)
                {
                    continue;
                }
                navigationBar.Add(item);
                _modules.Add(module);
                _navigationList.Items.Add(module.DisplayName);
            }
        }

        private void ShowSelectedModule()
        {
            try
            {
                ShowSelectedModuleCore();
            }
            catch (Exception ex)
            {
                TDE.ShowErrorDialog(ex, ShellErrorCode.ShowModule, ex.Message);
            }
        }

        private void ShowSelectedModuleCore()
        {
            if (_closing)
            {
                return;
            }
            int index = _navigationList.SelectedIndex;
            if (index < 0 || index >= _modules.Count)
            {
                return;
            }
            ApplicationModule module = _modules[index];
            IExplorer explorer;
            if (!_explorers.TryGetValue(module, out explorer))
            {
                explorer = module.CreateExplorer(_commandBars);
                _explorers[module] = explorer;
            }
            var previous = TDE.ActiveExplorer as BrariVanApplicationExplorer;
            if (previous != null && !ReferenceEquals(previous, explorer))
            {
                try
                {
                    previous.Deactivate();
                }
                catch (Exception ex)
                {
                    TDE.ShowErrorDialog(ex, ShellErrorCode.ShowModule, ex.Message);
                }
            }
            TDE.SetActiveExplorer(explorer);
            var applicationExplorer = explorer as BrariVanApplicationExplorer;
            if (applicationExplorer != null)
            {
                applicationExplorer.Activate();
            }

            _browseHost.Controls.Clear();
            _navigationPanelHost.Controls.Clear();
            if (explorer == null)
            {
                return;
            }
            if (explorer.BrowseControl != null)
            {
                explorer.BrowseControl.Dock = DockStyle.Fill;
                _browseHost.Controls.Add(explorer.BrowseControl);
            }
            var navigationBar = (MainNavigationBar)_commandBars[CommandBarName.MainNavigationBarName];
            UserControl navigationPanel = navigationBar.GetContainerControl(navigationBar[module.Name]);
            if (navigationPanel != null)
            {
                navigationPanel.Dock = DockStyle.Fill;
                _navigationPanelHost.Controls.Add(navigationPanel);
            }
        }

        private void TDE_StatusChanged(object sender, StatusEventArgs e)
        {
            _statusLabel.Text = e.Text;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || _closing)
            {
                return;
            }
            _closing = true;
            foreach (IExplorer explorer in new List<IExplorer>(_explorers.Values))
            {
                var applicationExplorer = explorer as BrariVanApplicationExplorer;
                if (applicationExplorer == null)
                {
                    continue;
                }
                try
                {
                    applicationExplorer.Close();
                }
                catch (Exception ex)
                {
                    TDE.ShowErrorDialog(ex, ShellErrorCode.ShowModule, ex.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TDE.StatusChanged -= TDE_StatusChanged;
                foreach (IExplorer explorer in _explorers.Values)
                {
                    var disposable = explorer as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                _explorers.Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Shows the configuration wizard's panels one at a time; Next saves the panel shown and moves on.
    /// </summary>
    public class ConfigurationWizard : BrariVanForm
    {
        private readonly IList<IConfigurationPanel> _panels;
        private readonly Panel _host = new Panel();
        private readonly Button _nextButton = new Button();
        private int _index = -1;

        public ConfigurationWizard(IList<IConfigurationPanel> panels)
        {
            _panels = panels ?? new List<IConfigurationPanel>();
            Text = "Configuration Wizard";
            Size = new Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;
            _host.Dock = DockStyle.Fill;
            _nextButton.Text = "Next";
            _nextButton.Name = "nextButton";
            _nextButton.Click += (sender, e) => Next();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_nextButton);
            Controls.Add(_host);
            Controls.Add(buttons);
            Next();
        }

        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return false;
        }

        /// <summary>
        /// The panel shown now, or null when the wizard is through.
        /// </summary>
        public IConfigurationPanel CurrentPanel
        {
            get { return _index >= 0 && _index < _panels.Count ? _panels[_index] : null; }
        }

        /// <summary>
        /// Saves the panel shown and shows the next one; closes the wizard after the last.
        /// </summary>
        public void Next()
        {
            IConfigurationPanel current = CurrentPanel;
            if (current != null)
            {
                current.Save();
            }
            _index++;
            _host.Controls.Clear();
            IConfigurationPanel next = CurrentPanel;
            if (next == null)
            {
                if (_index > 0 || _panels.Count == 0)
                {
                    BeginInvokeClose();
                }
                return;
            }
            var control = next as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                _host.Controls.Add(control);
            }
            _nextButton.Text = _index == _panels.Count - 1 ? "Finish" : "Next";
        }

        private void BeginInvokeClose()
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Close));
            }
            else
            {
                Load += (sender, e) => BeginInvoke(new MethodInvoker(Close));
            }
        }
    }
}
