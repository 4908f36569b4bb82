// Stand-in for the client's administration console window
// (BrariVan.Application.TechnicianClient.AddIn.Administration): the tree of registered configuration panel
// descriptors; choosing a node asks its factory for the panel and shows it, with Save and Cancel.
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class AdministrationConsoleShell : BrariVanForm
    {
        private static AdministrationConsoleShell _openConsole;

        private readonly TreeView _tree = new TreeView();
        private readonly Panel _panelHost = new Panel();
        private readonly Button _saveButton = new Button();
        private readonly Button _cancelButton = new Button();
        private readonly Label _statusLabel = new Label();
        private IConfigurationPanel _activePanel;

        public AdministrationConsoleShell()
        {
            Text = "Administration Console";
            Size = new Size(900, 640);
            StartPosition = FormStartPosition.CenterScreen;

            _tree.Dock = DockStyle.Left;
            _tree.Width = 260;
            _tree.HideSelection = false;
            _tree.AfterSelect += Tree_AfterSelect;

            _panelHost.Dock = DockStyle.Fill;

            var buttonBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            _cancelButton.Text = "Cancel";
            _cancelButton.Click += (sender, e) => CancelActivePanel();
            _saveButton.Text = "Save";
            _saveButton.Click += (sender, e) => SaveActivePanel();
            _statusLabel.AutoSize = true;
            buttonBar.Controls.Add(_cancelButton);
            buttonBar.Controls.Add(_saveButton);
            buttonBar.Controls.Add(_statusLabel);

            Controls.Add(_panelHost);
            Controls.Add(_tree);
            Controls.Add(buttonBar);
        }

        /// <summary>
        /// The panel shown now, or null.
        /// </summary>
        public IConfigurationPanel ActiveConfigurationPanel
        {
            get { return _activePanel; }
        }

        /// <summary>
        /// The tree's nodes: one per descriptor, its Tag the descriptor.
        /// </summary>
        public TreeNodeCollection Nodes
        {
            get { return _tree.Nodes; }
        }

        /// <summary>
        /// Opens the console (or brings the open one to front), after the add-ins registered their panels.
        /// </summary>
        public static AdministrationConsoleShell Open()
        {
            if (_openConsole == null || _openConsole.IsDisposed)
            {
                AdministrationAddIn.Instance.RaiseAdministrationConsoleLoad();
                _openConsole = new AdministrationConsoleShell();
                _openConsole.BuildTree();
                _openConsole.FormClosed += (sender, e) => _openConsole = null;
                _openConsole.Show();
            }
            _openConsole.Activate();
            return _openConsole;
        }

        /// <summary>
        /// Selects the node of the panel with the given name (which shows the panel); false if there is none.
        /// </summary>
        public bool ShowPanel(string panelName)
        {
            TreeNode node = FindNode(_tree.Nodes, panelName);
            if (node == null)
            {
                return false;
            }
            _tree.SelectedNode = node;
            node.EnsureVisible();
            if (_activePanel == null || _activePanel.ConfigurationPanelDescriptor != node.Tag)
            {
                ShowDescriptor((ConfigurationPanelDescriptor)node.Tag);
            }
            return true;
        }

        /// <summary>
        /// Saves the panel shown now.
        /// </summary>
        public void SaveActivePanel()
        {
            if (_activePanel == null)
            {
                return;
            }
            try
            {
                _activePanel.Save();
                _statusLabel.Text = "Saved.";
            }
            catch (Exception ex)
            {
                TDE.ShowErrorDialog(ex, null);
            }
        }

        public void CancelActivePanel()
        {
            if (_activePanel != null)
            {
                _activePanel.Cancel();
            }
        }

        /// <summary>
        /// Whether the panel shown has changes that Save has not written.
        /// </summary>
        public bool IsActivePanelDirty
        {
            get
            {
                var panel = _activePanel as BrariVanPanel;
                return panel != null && panel.IsDirty;
            }
        }

        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return IsActivePanelDirty;
        }

        public override bool Save()
        {
            SaveActivePanel();
            return !IsActivePanelDirty;
        }

        protected override void Cancel()
        {
            CancelActivePanel();
        }

        internal void BuildTree()
        {
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (ConfigurationPanelDescriptor root in AdministrationAddIn.Instance.ConfigurationPanelDescriptors)
            {
                _tree.Nodes.Add(CreateNode(root));
            }
            _tree.ExpandAll();
            _tree.EndUpdate();
        }

        private static TreeNode CreateNode(ConfigurationPanelDescriptor descriptor)
        {
            var node = new TreeNode(descriptor.Title) { Tag = descriptor, Name = descriptor.PanelName };
            foreach (ConfigurationPanelDescriptor child in descriptor.ChildConfigurationPanelDescriptors)
            {
                node.Nodes.Add(CreateNode(child));
            }
            return node;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string panelName)
        {
            foreach (TreeNode node in nodes)
            {
                var descriptor = node.Tag as ConfigurationPanelDescriptor;
                if (descriptor != null && descriptor.PanelName == panelName)
                {
                    return node;
                }
                TreeNode found = FindNode(node.Nodes, panelName);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var descriptor = e.Node == null ? null : e.Node.Tag as ConfigurationPanelDescriptor;
            if (descriptor != null)
            {
                ShowDescriptor(descriptor);
            }
        }

        private void ShowDescriptor(ConfigurationPanelDescriptor descriptor)
        {
            if (IsActivePanelDirty)
            {
                DialogResult answer = TDE.ShowDialog("Do you want to save your changes?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    SaveActivePanel();
                }
                else
                {
                    CancelActivePanel();
                }
            }
            IConfigurationPanel panel;
            try
            {
                panel = descriptor.CreatePanel();
            }
            catch (Exception ex)
            {
                TDE.ShowErrorDialog(ex, null);
                return;
            }
            _panelHost.SuspendLayout();
            foreach (Control old in _panelHost.Controls)
            {
                old.Dispose();
            }
            _panelHost.Controls.Clear();
            _activePanel = panel;
            var control = panel as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                _panelHost.Controls.Add(control);
            }
            _panelHost.ResumeLayout();
            _statusLabel.Text = descriptor.Title;
        }
    }
}
