using System.Configuration;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
    [SettingsProvider(typeof(BrariVanSettingsProvider))]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class SolutionsBrowsePanelSettings : ApplicationSettingsBase {

        private static SolutionsBrowsePanelSettings defaultInstance = (SolutionsBrowsePanelSettings)SettingsBase.Synchronized(new SolutionsBrowsePanelSettings());

        public SolutionsBrowsePanelSettings() {
        }

        public SolutionsBrowsePanelSettings(System.ComponentModel.IComponent owner) : base(owner) {
        }

        public SolutionsBrowsePanelSettings(System.ComponentModel.IComponent owner, string settingsKey) : base(owner, settingsKey) {
        }

        public static SolutionsBrowsePanelSettings Default {
            get {
                return defaultInstance;
            }
        }

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string SolutionTreeListState {
            get {
                return (string)this["SolutionTreeListState"];
            }
            set {
                this["SolutionTreeListState"] = value;
            }
        }
    }
}
