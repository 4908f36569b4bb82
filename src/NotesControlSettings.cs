using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    [SettingsProvider(typeof(BrariVan.Application.Framework.WinForms.BrariVanSettingsProvider))]
    internal sealed class NotesControlSettings : ApplicationSettingsBase
    {
        private static NotesControlSettings defaultInstance = (NotesControlSettings)Synchronized(new NotesControlSettings());

        public NotesControlSettings()
        {
        }

        public NotesControlSettings(IComponent owner)
            : base(owner)
        {
        }

        public NotesControlSettings(IComponent owner, string settingsKey)
            : base(owner, settingsKey)
        {
        }

        public static NotesControlSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool NoteEditPanelCollapsed
        {
            get
            {
                return (bool)this["NoteEditPanelCollapsed"];
            }
            set
            {
                this["NoteEditPanelCollapsed"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("180")]
        public int NoteEditPanelSize
        {
            get
            {
                return (int)this["NoteEditPanelSize"];
            }
            set
            {
                this["NoteEditPanelSize"] = value;
            }
        }
    }
}
