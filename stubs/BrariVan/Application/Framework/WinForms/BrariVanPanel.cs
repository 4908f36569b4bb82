// Stand-in for the client's panels (BrariVan.Application.Framework.WinForms): user controls inside a
// BrariVanForm (or an explorer, or the administration console) that bind themselves to data through
// the hooks that the add-in overrides, and the configuration panels of the administration console.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.WinForms
{
    public partial class BrariVanPanel : UserControl, IMetadataHost
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private BrariVanForm _parentForm;
        private DBSession _dbSession;
        private bool _readOnly;
        private DBSession _parentDBSession;
        private bool _isDirty;
        private bool _metadataApplied;
        private bool _bound;
        private ILocalizer _localizer;

        public BrariVanPanel()
        {
            Site = new SettingsOwnerSite(this);
        }

        /// <summary>A panel of the given window.</summary>
        public BrariVanPanel(BrariVanForm parentBrariVanForm)
            : this()
        {
            _parentForm = parentBrariVanForm;
        }

        /// <summary>
        /// A panel may own per-user settings (ApplicationSettingsBase(owner, key)), and Mono reads the owner's
        /// Site there without checking it for null: a panel therefore has a plain site that offers no services.
        /// </summary>
        private sealed class SettingsOwnerSite : ISite
        {
            public SettingsOwnerSite(IComponent component)
            {
                Component = component;
            }

            public IComponent Component { get; private set; }

            public IContainer Container
            {
                get { return null; }
            }

            public bool DesignMode
            {
                get { return false; }
            }

            public string Name { get; set; }

            public object GetService(Type serviceType)
            {
                return null;
            }
        }

        /// <summary>The window that holds the panel (set by the window, else the form it is on).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BrariVanForm ParentBrariVanForm
        {
            protected get
            {
                return _parentForm ?? FindForm() as BrariVanForm;
            }
            set
            {
                _parentForm = value;
            }
        }

        /// <summary>The unit of work of the panel: its own, else its window's.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBSession DBSession
        {
            get
            {
                if (_dbSession != null)
                {
                    return _dbSession;
                }
                BrariVanForm form = ParentBrariVanForm;
                return form != null ? form.DBSession : ParentDBSession;
            }
            set { _dbSession = value; }
        }

        /// <summary>The unit of work that the panel works in: the one set, else its window's.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBSession ParentDBSession
        {
            get
            {
                if (_parentDBSession != null)
                {
                    return _parentDBSession;
                }
                BrariVanForm form = ParentBrariVanForm;
                return form != null ? form.DBSession : null;
            }
            set { _parentDBSession = value; }
        }

        /// <summary>The object of the panel's window.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditableObject
        {
            get
            {
                BrariVanForm form = ParentBrariVanForm;
                return form != null ? form.EditableObject : null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEditableObject ParentEditableObject
        {
            get
            {
                BrariVanForm form = ParentBrariVanForm;
                return form != null ? form.EditableObject as IEditableObject : null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ILocalizer Localizer
        {
            get
            {
                if (_localizer == null)
                {
                    BrariVanForm form = ParentBrariVanForm;
                    _localizer = form != null ? form.Localizer : Localization.GetDefaultLocalizer();
                }
                return _localizer;
            }
            set { _localizer = value; }
        }

        /// <summary>The error provider of the panel's window.</summary>
        [Browsable(false)]
        public BrariVanErrorProvider ErrorProvider
        {
            get
            {
                BrariVanForm form = ParentBrariVanForm;
                return form != null ? form.ErrorProvider : null;
            }
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>Whether the panel has changes not yet saved (its window's, when it has one).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsDirty
        {
            get
            {
                BrariVanForm form = ParentBrariVanForm;
                return _isDirty || (form != null && form.IsDirty);
            }
            set
            {
                _isDirty = value;
                BrariVanForm form = ParentBrariVanForm;
                if (value && form != null)
                {
                    form.IsDirty = true;
                }
            }
        }

        /// <summary>The text boxes that the spell checker checks on save.</summary>
        public virtual TextBoxBase[] ControlsToSpellCheck
        {
            get { return new TextBoxBase[0]; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }

        /// <summary>Adds a value to a list of a lookup when the list lacks it (so it can be shown selected).</summary>
        protected void EnsureValueIsInList(System.Collections.IList list, object value)
        {
            ListHelper.EnsureValueIsInList(list, value);
        }

        /// <summary>Gives a component of the panel (a control, menu item or bar item) its metadata id.</summary>
        protected void SetMetadataId(object component, int metadataId)
        {
            _metadataIds.Add(new MetadataLeaf { ThisComponent = component, Id = metadataId });
        }

        /// <summary>
        /// The metadata id that SetMetadataId gave the component; 0 when it has none.
        /// </summary>
        protected int GetMetadataId(object component)
        {
            Metadata metadata = _metadataIds[component];
            return metadata == null ? 0 : metadata.Id;
        }

        protected virtual void PreApplyMetadata()
        {
        }

        protected virtual void BeginApplyMetadata()
        {
        }

        protected virtual void EndApplyMetadata()
        {
        }

        protected virtual void PostApplyMetadata()
        {
        }

        protected virtual void PreBindPanelToData()
        {
        }

        protected virtual void BindPanelToData()
        {
        }

        protected virtual void PostBindPanelToData()
        {
        }

        /// <summary>
        /// A panel outside a BrariVanForm (an explorer's, the console's) runs its own hooks when it
        /// loads; inside a form, the form runs them.
        /// </summary>
        /// <summary>Bindings start when the control joins a binding context: their null values are set right first.</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            BindingNullValues.MoveAfterFormat(this);
            base.OnBindingContextChanged(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
            {
                return;
            }
            BrariVanForm form = FindForm() as BrariVanForm;
            if (form == null || form.IsLoaded)
            {
                RunApplyMetadata(form);
                RunBindToData(form);
                if (form != null)
                {
                    form.HookDirtyTracking(this);
                }
            }
        }

        internal void RunApplyMetadata(BrariVanForm form)
        {
            if (_metadataApplied)
            {
                return;
            }
            _metadataApplied = true;
            if (form != null && _parentForm == null)
            {
                _parentForm = form;
            }
            PreApplyMetadata();
            BeginApplyMetadata();
            EndApplyMetadata();
            PostApplyMetadata();
        }

        internal void RunBindToData(BrariVanForm form)
        {
            if (_bound)
            {
                return;
            }
            _bound = true;
            if (form != null && _parentForm == null)
            {
                _parentForm = form;
            }
            PreBindPanelToData();
            BindPanelToData();
            PostBindPanelToData();
        }

        /// <summary>The outermost panels below a control (a panel binds its own inner panels).</summary>
        internal static List<BrariVanPanel> FindPanels(Control parent)
        {
            List<BrariVanPanel> panels = new List<BrariVanPanel>();
            Collect(parent, panels);
            return panels;
        }

        private static void Collect(Control parent, List<BrariVanPanel> panels)
        {
            foreach (Control control in parent.Controls)
            {
                BrariVanPanel panel = control as BrariVanPanel;
                if (panel != null)
                {
                    panels.Add(panel);
                }
                Collect(control, panels);
            }
        }
    }

    /// <summary>What changed in a configuration panel.</summary>
    public enum ConfigurationPanelChangeType
    {
        Normal,
        DirtyChange,
        Dirtied,
        IsDirty,
        Modified,
        ControlsModified,
        DataModified,
        DataChanged,
        InMemoryDataChanged,
        PanelData,
        CommitChange,
        Save,
        Saved,
        DataSaved,
        PanelSaved,
        Persisted,
        PersistedDataChanged
    }

    public class PanelChangedEventArgs : EventArgs
    {
        public PanelChangedEventArgs(ConfigurationPanelChangeType panelChangeType)
        {
            PanelChangeType = panelChangeType;
        }

        public ConfigurationPanelChangeType PanelChangeType { get; private set; }
    }

    public delegate void PanelChangedEventHandler(PanelChangedEventArgs panelChangedEventArgs);

    /// <summary>A panel of the administration console: it tracks its own changes and reports them.</summary>
    public class BrariVanConfigurationPanel : BrariVanPanel
    {
        private bool _panelDirty;

        protected string _title;

        protected System.Drawing.Icon _smallIcon;

        protected System.Drawing.Image _largeImage;

        protected int _helpContextId = -1;

        /// <summary>The panel's title in the console.</summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public System.Drawing.Icon SmallIcon
        {
            get { return _smallIcon; }
            set { _smallIcon = value; }
        }

        public System.Drawing.Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; }
        }

        public int HelpContextId
        {
            get { return _helpContextId; }
            set { _helpContextId = value; }
        }

        /// <summary>The descriptor whose console node shows this panel.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationPanelDescriptor ConfigurationPanelDescriptor { get; set; }

        /// <summary>Raised on every <see cref="DoPanelChanged"/>.</summary>
        public event PanelChangedEventHandler PanelChanged;

        /// <summary>Whether the panel has changes that its Save has not written.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsDirty
        {
            get { return _panelDirty; }
            set { _panelDirty = value; }
        }

        /// <summary>Records a change (dirt, or a commit that cleans) and tells the console.</summary>
        protected void DoPanelChanged(ConfigurationPanelChangeType panelChangeType)
        {
            switch (panelChangeType)
            {
                case ConfigurationPanelChangeType.CommitChange:
                case ConfigurationPanelChangeType.Save:
                case ConfigurationPanelChangeType.Saved:
                case ConfigurationPanelChangeType.DataSaved:
                case ConfigurationPanelChangeType.PanelSaved:
                case ConfigurationPanelChangeType.Persisted:
                case ConfigurationPanelChangeType.Normal:
                    _panelDirty = false;
                    break;
                default:
                    _panelDirty = true;
                    break;
            }
            PanelChangedEventHandler handler = PanelChanged;
            if (handler != null)
            {
                handler(new PanelChangedEventArgs(panelChangeType));
            }
        }
    }
}
