// Stand-in for the Administration add-in's user lookup commands
// (BrariVan.Application.TechnicianClient.AddIn.Administration): add a value to one of the eight user lookup
// lists (the name typed in the lookup box), or change a value, in the store.
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Asks for the text of a lookup value.
    /// </summary>
    internal static class LookupValuePrompt
    {
        public static string Ask(string caption, string value, IWin32Window owner)
        {
            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new System.Drawing.Size(320, 70);
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                var box = new TextBox { Name = "valueTextBox", Text = value ?? string.Empty, Dock = DockStyle.Top };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(box);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog(owner) == DialogResult.OK ? box.Text.Trim() : null;
            }
        }
    }

    /// <summary>
    /// Adds a value to a user lookup list: the name typed in the box, or asked for.
    /// </summary>
    public abstract class NewUserLookupCommand<TLookup, TInfo> : CreateEntityCommand
        where TLookup : class, new()
        where TInfo : class
    {
        protected NewUserLookupCommand(ApplicationModule module, int number)
            : base(module)
        {
            Number = number;
        }

        public int Number { get; private set; }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.NewBaseData; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(AdministrationSecurableOperations.AddOnTheFlyUserLookup);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            string value = string.IsNullOrEmpty(EntityName) ? LookupValuePrompt.Ask(Name, string.Empty, sender as IWin32Window) : EntityName;
            if (string.IsNullOrEmpty(value))
            {
                NewEntity = null;
                NewEntityInfo = null;
                args.Cancel = true;
                return;
            }
            var lookup = new TLookup();
            Records.SetValue(lookup, "Value", value);
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    session.BeginTransaction();
                    lookup = Records.Persist(session, AdministrationKinds.UserLookup(Number), lookup);
                    session.SaveChanges();
                    session.CommitTransaction();
                }
            }
            finally
            {
                session.Close();
            }
            NewEntity = lookup;
            NewEntityInfo = Records.Info<TInfo>(lookup);
        }

        protected override object GetInfoObject(DBSession dbSession, int id)
        {
            return Records.Info<TInfo>(Records.Get<TLookup>(dbSession, AdministrationKinds.UserLookup(Number), id));
        }
    }

    /// <summary>
    /// Changes a value of a user lookup list (InfoObject: the value's summary or id).
    /// </summary>
    public abstract class OpenUserLookupCommand<TLookup, TInfo> : OpenLookupTableEntityCommand
        where TLookup : class
        where TInfo : class
    {
        protected OpenUserLookupCommand(ApplicationModule module, int number)
            : base(module)
        {
            Number = number;
        }

        public int Number { get; private set; }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.OpenBaseData; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            int id = InfoObject is int ? (int)InfoObject : (InfoObject == null ? -1 : DataStore.IdOf(InfoObject));
            string kind = AdministrationKinds.UserLookup(Number);
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    TLookup lookup = id > 0 ? Records.Get<TLookup>(session, kind, id) : null;
                    if (lookup == null)
                    {
                        args.Cancel = true;
                        return;
                    }
                    string value = LookupValuePrompt.Ask(Name, Records.GetString(lookup, "Value"), sender as IWin32Window);
                    if (value == null || !TDE.Security.IsAdministrator())
                    {
                        args.Cancel = true;
                        return;
                    }
                    Records.SetValue(lookup, "Value", value);
                    session.BeginTransaction();
                    Records.Persist(session, kind, lookup);
                    session.SaveChanges();
                    session.CommitTransaction();
                    ModifiedInfoObject = Records.Info<TInfo>(lookup);
                }
            }
            finally
            {
                session.Close();
            }
        }
    }

    [CommandHandler("NewUserLookup1")]
    public class NewUserLookup1Command : NewUserLookupCommand<UserLookup1, UserLookup1Info>
    {
        public NewUserLookup1Command(ApplicationModule module)
            : base(module, 1)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup1Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup1")]
    public class OpenUserLookup1Command : OpenUserLookupCommand<UserLookup1, UserLookup1Info>
    {
        public OpenUserLookup1Command(ApplicationModule module)
            : base(module, 1)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup1Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewUserLookup2")]
    public class NewUserLookup2Command : NewUserLookupCommand<UserLookup2, UserLookup2Info>
    {
        public NewUserLookup2Command(ApplicationModule module)
            : base(module, 2)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup2Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup2")]
    public class OpenUserLookup2Command : OpenUserLookupCommand<UserLookup2, UserLookup2Info>
    {
        public OpenUserLookup2Command(ApplicationModule module)
            : base(module, 2)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup2Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewUserLookup3")]
    public class NewUserLookup3Command : NewUserLookupCommand<UserLookup3, UserLookup3Info>
    {
        public NewUserLookup3Command(ApplicationModule module)
            : base(module, 3)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup3Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup3")]
    public class OpenUserLookup3Command : OpenUserLookupCommand<UserLookup3, UserLookup3Info>
    {
        public OpenUserLookup3Command(ApplicationModule module)
            : base(module, 3)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup3Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewUserLookup4")]
    public class NewUserLookup4Command : NewUserLookupCommand<UserLookup4, UserLookup4Info>
    {
        public NewUserLookup4Command(ApplicationModule module)
            : base(module, 4)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup4Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup4")]
    public class OpenUserLookup4Command : OpenUserLookupCommand<UserLookup4, UserLookup4Info>
    {
        public OpenUserLookup4Command(ApplicationModule module)
            : base(module, 4)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup4Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewUserLookup5")]
    public class NewUserLookup5Command : NewUserLookupCommand<UserLookup5, UserLookup5Info>
    {
        public NewUserLookup5Command(ApplicationModule module)
            : base(module, 5)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup5Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup5")]
    public class OpenUserLookup5Command : OpenUserLookupCommand<UserLookup5, UserLookup5Info>
    {
        public OpenUserLookup5Command(ApplicationModule module)
            : base(module, 5)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup5Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewUserLookup6")]
    public class NewUserLookup6Command : NewUserLookupCommand<UserLookup6, UserLookup6Info>
    {
        public NewUserLookup6Command(ApplicationModule module)
            : base(module, 6)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup6Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup6")]
    public class OpenUserLookup6Command : OpenUserLookupCommand<UserLookup6, UserLookup6Info>
    {
        public OpenUserLookup6Command(ApplicationModule module)
            : base(module, 6)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup6Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewUserLookup7")]
    public class NewUserLookup7Command : NewUserLookupCommand<UserLookup7, UserLookup7Info>
    {
        public NewUserLookup7Command(ApplicationModule module)
            : base(module, 7)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup7Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup7")]
    public class OpenUserLookup7Command : OpenUserLookupCommand<UserLookup7, UserLookup7Info>
    {
        public OpenUserLookup7Command(ApplicationModule module)
            : base(module, 7)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup7Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewUserLookup8")]
    public class NewUserLookup8Command : NewUserLookupCommand<UserLookup8, UserLookup8Info>
    {
        public NewUserLookup8Command(ApplicationModule module)
            : base(module, 8)
        {
        }

        public override object Clone()
        {
            var command = new NewUserLookup8Command(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenUserLookup8")]
    public class OpenUserLookup8Command : OpenUserLookupCommand<UserLookup8, UserLookup8Info>
    {
        public OpenUserLookup8Command(ApplicationModule module)
            : base(module, 8)
        {
        }

        public override object Clone()
        {
            var command = new OpenUserLookup8Command(Module);
            CloneProperties(command);
            return command;
        }
    }
}
