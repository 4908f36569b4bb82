/*
 * Relays help desk solution and topic notifications to subscribers, marking the shared
 * administration data cache for refresh before each one is raised. Callers hook the public handler
 * methods to the source notifications; each handler flags the cached entity type the change
 * affects, then raises the matching private event if anyone subscribed. Two argument classes carry
 * a topic either as an object or as a bare id.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Credential;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Business.Administration.Events;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Menus;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
    using BrariVan.Business.Cache;


namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Event definitions defined by Solutions system. 
    /// </summary>
    public sealed class SolutionModuleEvents
    {


   
        /// <summary>
        /// Backing delegates for the public events below; the accessors add and remove handlers on
        /// these fields, so the handler methods and Dispose can test and clear them directly.
        /// </summary>
        event EventHandler<SolutionCreateEventArgs> SolutionCreateEvent;
        event EventHandler<SolutionChangeEventArgs> SolutionChangeEvent;
        event EventHandler<SolutionCopyEventArgs> SolutionCopyEvent;
        event EventHandler<TopicChangeEventArgs> TopicChangeEvent;
        event EventHandler<TopicCreateEventArgs> TopicCreateEvent;
        
        public event EventHandler<SolutionCreateEventArgs> SolutionCreate
        {
            add { SolutionCreateEvent += value; }
            remove { SolutionCreateEvent -= value; }
        }

        public event EventHandler<SolutionChangeEventArgs> SolutionChange
        {
            add { SolutionChangeEvent += value; }
            remove { SolutionChangeEvent -= value; }
        }

        public event EventHandler<SolutionCopyEventArgs> SolutionCopy
        {
            add { SolutionCopyEvent += value; }
            remove { SolutionCopyEvent -= value; }
        }

        public event EventHandler<TopicChangeEventArgs> TopicChange
        {
            add { TopicChangeEvent += value; }
            remove { TopicChangeEvent -= value; }
        }

        public event EventHandler<TopicCreateEventArgs> TopicCreate
        {
            add { TopicCreateEvent += value; }
            remove { TopicCreateEvent -= value; }
        }

        /// <summary>
        /// Not stored: each access reads the cache from the administration add-in singleton, so
        /// every instance of this class flags the same cache.
        /// </summary>
        internal BOMEntityDataCache DataCache
        {
            get { return AdministrationAddIn.Instance.DataCache; }
        }

        public SolutionModuleEvents()
        {
        }

        /// <summary>
        /// Drops every subscriber by nulling the five backing delegates; handlers called afterwards
        /// still flag the cache but raise nothing.
        /// </summary>
        public void Dispose()
        {
            SolutionCreateEvent = null;
            SolutionChangeEvent = null;
            SolutionCopyEvent = null;
            TopicChangeEvent = null;
            TopicCreateEvent = null;
        }


        /// <summary>
        /// The cache is flagged before subscribers run, so a handler that reads solution info finds
        /// the refresh already pending. The null check skips raising when no one subscribed.
        /// </summary>
        public void SolutionChanged(object sender, SolutionChangeEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.SolutionInfoEntityType);
            if (SolutionChangeEvent != null)
            {
                SolutionChangeEvent(sender, args);
            }

        }

        public void SolutionCreated(object sender, SolutionCreateEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.SolutionInfoEntityType);
            if (SolutionCreateEvent != null)
            {
                SolutionCreateEvent(sender, args);
            }
        }

        /// <summary>
        /// Same path as SolutionChanged: an update reaches subscribers through the SolutionChange
        /// event, so listeners cannot tell the two apart by event.
        /// </summary>
        public void SolutionUpdated(object sender, SolutionChangeEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.SolutionInfoEntityType);
            if (SolutionChangeEvent != null)
            {
                SolutionChangeEvent(sender, args);
            }
        }

        public void SolutionCopied(object sender, SolutionCopyEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.SolutionInfoEntityType);
            if (SolutionCopyEvent != null)
            {
                SolutionCopyEvent(sender, args);
            }
        }

        /// <summary>
        /// Topic changes flag the knowledge base type entry rather than solution info, matching the
        /// KnowledgeBaseType object these arguments carry.
        /// </summary>
        public void TopicChanged(object sender, TopicChangeEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.KnowledgeBaseTypeEntityType);
            if (TopicChangeEvent != null)
            {
                TopicChangeEvent(sender, args);
            }
        }

        public void TopicCreated(object sender, TopicCreateEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.KnowledgeBaseTypeEntityType);
            if (TopicCreateEvent != null)
            {
                TopicCreateEvent(sender, args);
            }
        }


    }

    public class TopicChangeEventArgs : EditableObjectChangeEventArgs
    {
        /// <summary>
        /// Set only by the id constructor; read when no topic object is attached.
        /// </summary>
        private int _topicId;

        public KnowledgeBaseType Topic
        {
            get { return (KnowledgeBaseType)this.EditableObject; }
        }

        /// <summary>
        /// Prefers the attached topic's Id; arguments built from a bare id pass null to the base,
        /// so the stored id is returned. Example: new TopicChangeEventArgs(42, type).TopicId gives
        /// 42.
        /// </summary>
        public int TopicId
        {
            get
            {
                if (this.Topic == null)
                {
                    return _topicId;
                }
                else
                {
                    return this.Topic.Id;
                }
            }
        }

        public TopicChangeEventArgs(KnowledgeBaseType topic, EditableObjectChangeType editableObjectChangeType)
            : base(topic, editableObjectChangeType)
        {
        }

        public TopicChangeEventArgs(int topicId, EditableObjectChangeType editableObjectChangeType)
            : base(null, editableObjectChangeType)
        {
            _topicId = topicId;
        }
    }

    public class TopicCreateEventArgs : EventArgs
    {
        private KnowledgeBaseType _topic;
        /// <summary>
        /// Only one of the two fields is set, depending on the constructor used; the other stays
        /// null or zero.
        /// </summary>
        private int _topicId;

        public KnowledgeBaseType Topic
        {
            get { return _topic; }
        }

        /// <summary>
        /// Returns the id given to the int constructor, or zero when the arguments were built from
        /// a topic object, whose Id is not copied here.
        /// </summary>
        public int SolutionId
        {
            get { return _topicId; }
        }

        public TopicCreateEventArgs(KnowledgeBaseType topic)
        {
            _topic = topic;
        }

        public TopicCreateEventArgs(int topicId)
        {
            _topicId = topicId;
        }
    }
}
