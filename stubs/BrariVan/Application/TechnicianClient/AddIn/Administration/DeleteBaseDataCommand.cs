// Stand-in for the Administration add-in's base data delete command
// (BrariVan.Application.TechnicianClient.AddIn.Administration): asks, then reads each record through the
// service that the given factory hands out ("Get..." method) and deletes it ("Delete..." method) in one
// transaction, raising BaseDataDeleted for each.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Arguments of the deletion of one base data record.
    /// </summary>
    public class BaseDataDeleteEventArgs : EventArgs
    {
        public BaseDataDeleteEventArgs(object entity)
        {
            Entity = entity;
        }

        public object Entity { get; private set; }
    }

    [CommandHandler("DeleteBaseData")]
    public class DeleteBaseDataCommand : ApplicationCommand
    {
        private const int DefaultDeleteMessageId = 3694;
        private const int DefaultDeleteCaptionId = 3693;

        /// <summary>
        /// Label id of the message "{0} is locked by another user".
        /// </summary>
        protected const int DefaultObjectLockedTextID = 3692;

        /// <summary>
        /// Label id of the caption of that message.
        /// </summary>
        protected const int DefaultObjectLockedTitleID = 3691;

        private readonly Type _factoryType;
        private readonly string _getMethodName;
        private readonly string _deleteMethodName;

        public DeleteBaseDataCommand(ApplicationModule module)
            : this(module, null, null, null, DefaultDeleteMessageId, DefaultDeleteCaptionId)
        {
        }

        public DeleteBaseDataCommand(ApplicationModule module, Type factoryType, string getMethodName, string deleteMethodName)
            : this(module, factoryType, getMethodName, deleteMethodName, DefaultDeleteMessageId, DefaultDeleteCaptionId)
        {
        }

        public DeleteBaseDataCommand(ApplicationModule module, Type factoryType, string getMethodName, string deleteMethodName, int deleteMessageId, int deleteCaptionId)
            : base(module)
        {
            _factoryType = factoryType;
            _getMethodName = getMethodName;
            _deleteMethodName = deleteMethodName;
            DeleteMessageId = deleteMessageId;
            DeleteCaptionId = deleteCaptionId;
            EntityId = -1;
            SupportsMultiDelete = true;
        }

        /// <summary>
        /// Raised for each record deleted.
        /// </summary>
        public event EventHandler<BaseDataDeleteEventArgs> BaseDataDeleted;

        /// <summary>
        /// The record to delete (-1 for none).
        /// </summary>
        public int EntityId { get; set; }

        /// <summary>
        /// The records to delete when several are selected; null when only EntityId is.
        /// </summary>
        public int[] EntityIDs { get; set; }

        /// <summary>
        /// The name of the record, for the question.
        /// </summary>
        public string EntityName { get; set; }

        public bool SupportsMultiDelete { get; set; }

        /// <summary>
        /// Label id of the question "delete {0}?".
        /// </summary>
        public int DeleteMessageId { get; protected set; }

        public int DeleteCaptionId { get; protected set; }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.DeleteBaseData; }
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get { return EntityId != -1 || (EntityIDs != null && EntityIDs.Length > 0 && (SupportsMultiDelete || EntityIDs.Length == 1)); }
        }

        protected void RaiseBaseDataDeleted(object entity)
        {
            EventHandler<BaseDataDeleteEventArgs> handler = BaseDataDeleted;
            if (handler != null)
            {
                handler(this, new BaseDataDeleteEventArgs(entity));
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (_factoryType == null)
            {
                args.Cancel = true;
                return;
            }
            LabelReader localizer = new LabelReader(Module);
            if (TDE.ShowDialog(string.Format(localizer.Label(DeleteMessageId), EntityName), localizer.Label(DeleteCaptionId),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                args.Cancel = true;
                return;
            }

            int[] ids = EntityIDs ?? new[] { EntityId };
            object service = CreateService();
            var deleted = new List<object>();
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    session.BeginTransaction();
                    try
                    {
                        foreach (int id in ids)
                        {
                            object entity = Invoke(service, _getMethodName, session, id);
                            if (entity != null)
                            {
                                Invoke(service, _deleteMethodName, session, entity);
                                deleted.Add(entity);
                            }
                        }
                        session.SaveChanges();
                        session.CommitTransaction();
                    }
                    catch
                    {
                        session.RollbackTransaction();
                        throw;
                    }
                }
            }
            finally
            {
                session.Close();
                var disposable = service as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            foreach (object entity in deleted)
            {
                RaiseBaseDataDeleted(entity);
            }
        }

        public override object Clone()
        {
            var command = new DeleteBaseDataCommand(Module, _factoryType, _getMethodName, _deleteMethodName, DeleteMessageId, DeleteCaptionId);
            CloneProperties(command);
            command.EntityId = EntityId;
            command.EntityIDs = EntityIDs;
            command.EntityName = EntityName;
            command.SupportsMultiDelete = SupportsMultiDelete;
            command.BaseDataDeleted = BaseDataDeleted;
            return command;
        }

        private object CreateService()
        {
            MethodInfo getInstance = _factoryType.GetMethod("GetInstance", BindingFlags.Public | BindingFlags.Static, null, new[] { TDE.Credentials.GetType() }, null);
            if (getInstance == null)
            {
                throw new MissingMethodException(_factoryType.FullName, "GetInstance");
            }
            return getInstance.Invoke(null, new object[] { TDE.Credentials });
        }

        private static object Invoke(object service, string methodName, DBSession session, object argument)
        {
            foreach (MethodInfo method in service.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.Name == methodName && parameters.Length == 2 && parameters[0].ParameterType.IsInstanceOfType(session)
                    && (argument == null || parameters[1].ParameterType.IsInstanceOfType(argument)))
                {
                    try
                    {
                        return method.Invoke(service, new[] { session, argument });
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException ?? ex;
                    }
                }
            }
            throw new MissingMethodException(service.GetType().FullName, methodName);
        }

        /// <summary>
        /// Reads labels through the localizer of the command's add-in.
        /// </summary>
        private struct LabelReader
        {
            private readonly ApplicationModule _module;

            public LabelReader(ApplicationModule module)
            {
                _module = module;
            }

            public string Label(int metadataId)
            {
                return _module != null && _module.AddIn != null
                    ? _module.AddIn.Localizer.GetLabelLocalized(metadataId)
                    : BrariVan.Core.Localization.Localization.GetDefaultLocalizer().GetLabelLocalized(metadataId);
            }
        }
    }
}
