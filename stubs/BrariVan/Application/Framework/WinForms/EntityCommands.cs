// Stand-in for the client's entity commands used by its editors (BrariVan.Application.Framework.WinForms):
// opening the record behind a lookup entry, and reading the record behind a grid row.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Opens the record of a lookup table entry; <see cref="InfoObject"/> is the entry (the command's Data).</summary>
    public abstract class OpenLookupTableEntityCommand : ApplicationCommand
    {
        protected OpenLookupTableEntityCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>The entry to open.</summary>
        public object InfoObject
        {
            get { return Data; }
            set { Data = value; }
        }

        /// <summary>The entry as read again after the record was changed (null when unchanged).</summary>
        public object ModifiedInfoObject { get; set; }

        /// <summary>The id of the entry, where the entry is given by its id (the base data grids); else -1.</summary>
        public int EntityId
        {
            get { return InfoObject is int ? (int)InfoObject : -1; }
        }

        /// <summary>Refreshes whether the command is enabled (its items follow).</summary>
        public void ValidateCommandState()
        {
            RefreshEnabledState();
        }

        /// <summary>Tells the user that the entry is no longer in its lookup table.</summary>
        protected void DisplayItemNotInLookupTableMessage(string itemName, int lookupTableNameMetadataId)
        {
            ILocalizer localizer = Localization.GetDefaultLocalizer();
            string tableName = lookupTableNameMetadataId >= 0
                ? localizer.GetLocalizedString(lookupTableNameMetadataId, LocalizerDataType.Label)
                : string.Empty;
            string message = string.Format("'{0}' is no longer in the lookup table {1}.", itemName, tableName).Replace(" .", ".");
            TDE.ShowDialog(message, tableName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>Opens the record behind a combo box entry of type TInfo as a TBOM.</summary>
    public abstract class ComboBoxOpenEntityCommand<TInfo, TBOM> : OpenLookupTableEntityCommand
    {
        protected ComboBoxOpenEntityCommand(ApplicationModule module)
            : base(module)
        {
        }

        public new TInfo InfoObject
        {
            get
            {
                object data = Data;
                return data is TInfo ? (TInfo)data : default(TInfo);
            }
            set { Data = value; }
        }

        public new TInfo ModifiedInfoObject
        {
            get
            {
                object modified = base.ModifiedInfoObject;
                return modified is TInfo ? (TInfo)modified : default(TInfo);
            }
            set { base.ModifiedInfoObject = value; }
        }

        /// <summary>Reads the record of an entry in a new session.</summary>
        protected TBOM RetrieveBOMObject(TInfo infoObject)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (DBSession connected = session.Connect())
                {
                    return GetBOMObject(connected, infoObject);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>Reads the entry of a record id in a new session.</summary>
        public TInfo RetrieveInfoObject(int id)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (DBSession connected = session.Connect())
                {
                    return GetInfoObject(connected, id);
                }
            }
            finally
            {
                session.Close();
            }
        }

        protected abstract TBOM GetBOMObject(DBSession dbSession, TInfo infoObject);

        protected abstract TInfo GetInfoObject(DBSession dbSession, int id);
    }

    /// <summary>Reads the record behind a grid row (the command's Data); the record is its Result.</summary>
    public abstract class GetEntityFromDataRowCommand : ApplicationCommand
    {
        protected GetEntityFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>The column of the row that holds the record's id.</summary>
        public string KeyField { get; set; }
    }

    /// <summary>Runs the entity commands of the editors.</summary>
    internal static class EntityCommandRunner
    {
        /// <summary>Whether the signed-in user holds the right (no right needed: true).</summary>
        public static bool IsAuthorized(SecurableOperation operation)
        {
            return operation == null || TDE.Security.IsAdministrator() || TDE.Security.IsAuthorizedForExecution(operation);
        }

        /// <summary>Runs a create command with the typed name; returns the new entry (or record), or null.</summary>
        public static object RunCreate(CreateEntityCommand command, object sender, string typedName)
        {
            if (command == null)
            {
                return null;
            }
            command.EntityName = typedName;
            command.NewEntity = null;
            command.NewEntityInfo = null;
            CommandExecutionEventArgs args = new CommandExecutionEventArgs(command.Name);
            command.Execute(sender, args);
            if (args.Cancel)
            {
                return null;
            }
            return command.NewEntityInfo ?? command.NewEntity;
        }

        /// <summary>Runs an open command on an entry; returns the changed entry, or null.</summary>
        public static object RunOpen(OpenLookupTableEntityCommand command, object sender, object entry)
        {
            if (command == null || entry == null)
            {
                return null;
            }
            command.InfoObject = entry;
            command.ModifiedInfoObject = null;
            CommandExecutionEventArgs args = new CommandExecutionEventArgs(command.Name);
            command.Execute(sender, args);
            return args.Cancel ? null : command.ModifiedInfoObject;
        }

        /// <summary>Puts a new or changed entry in a list data source (replacing the old entry).</summary>
        public static void PutInList(object dataSource, object oldEntry, object newEntry)
        {
            IList list = dataSource as IList;
            if (list == null)
            {
                IListSource source = dataSource as IListSource;
                list = source != null ? source.GetList() : null;
            }
            if (list == null || newEntry == null || list.IsReadOnly || list.IsFixedSize)
            {
                return;
            }
            int index = oldEntry != null ? list.IndexOf(oldEntry) : -1;
            if (index >= 0)
            {
                list[index] = newEntry;
            }
            else if (!list.Contains(newEntry))
            {
                list.Add(newEntry);
            }
        }
    }

    public partial class BrariVanLinkableComboBox
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CreateEntityCommand CreateEntityCommand { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }

        /// <summary>Runs the create command with the typed text and selects what it created.</summary>
        internal void AddOnTheFly()
        {
            EventHandler handler = BeforeAddOnTheFly;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            object created = EntityCommandRunner.RunCreate(CreateEntityCommand, this, Text);
            if (created != null)
            {
                EntityCommandRunner.PutInList(DataSource, null, created);
                SelectedItem = created;
            }
        }

        /// <summary>Opens the selected entry's record with the edit command.</summary>
        internal void OpenSelected()
        {
            object selected = SelectedItem;
            object modified = EntityCommandRunner.RunOpen(EditEntityCommand, this, selected);
            if (modified != null)
            {
                EntityCommandRunner.PutInList(DataSource, selected, modified);
                SelectedItem = modified;
            }
        }
    }

    public partial class BrariVanLabeledComboBox
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CreateEntityCommand CreateEntityCommand
        {
            get { return comboBox.CreateEntityCommand; }
            set
            {
                comboBox.CreateEntityCommand = value;
                UpdateAddOnTheFlyButton();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OpenLookupTableEntityCommand EditEntityCommand
        {
            get { return comboBox.EditEntityCommand; }
            set { comboBox.EditEntityCommand = value; }
        }
    }
}
