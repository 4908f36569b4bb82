// Stand-in for the client's attachments control (BrariVan.Application.Framework.WinForms): the file
// attachments of a record, listed; adding one picks a file; synchronizing hands new ones to the
// attachment handler, which copies the files into the record's repository folder.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>
    /// Lists a record's attachments by name in a list view, rebuilding the list when the
    /// Attachments collection is replaced, when it raises ListChanged, and after each
    /// synchronization. Each rebuild raises AttachmentCountChanged only when the count differs from
    /// the last one reported, which starts at 0. AddAttachment adds an attachment for each picked
    /// file, with both its URI and its CopyFromURI set to the file's full path.
    /// SynchronizeAttachments passes the attachments to the AttachmentHandler, which copies each
    /// existing source file that is not already under the temporary folder's
    /// BrariVanAttachments/repository/entity id folder into that folder, points the attachment's
    /// URI at the copy and clears its CopyFromURI.
    /// </summary>
    public class AttachmentCountChangedEventArgs : EventArgs
    {
        public AttachmentCountChangedEventArgs(int attachmentCount)
        {
            AttachmentCount = attachmentCount;
        }

        public int AttachmentCount { get; private set; }
    }

    /// <summary>Stores the files of new attachments in a repository folder (below the temporary folder).</summary>
    public class AttachmentHandler
    {
        /// <summary>Copies the file of each attachment not yet stored into the repository and points its URI there.</summary>
        public virtual void Synchronize(BaseAttachmentCollection attachments, string repository, int entityId)
        {
            if (attachments == null)
            {
                return;
            }
            string folder = Path.Combine(Path.GetTempPath(), "BrariVanAttachments", repository ?? "Repository", entityId.ToString());
            foreach (BaseAttachment attachment in attachments)
            {
                string source = attachment.CopyFromURI ?? attachment.URI;
                if (string.IsNullOrEmpty(source) || source.StartsWith(folder, StringComparison.OrdinalIgnoreCase) || !File.Exists(source))
                {
                    continue;
                }
                Directory.CreateDirectory(folder);
                string target = Path.Combine(folder, Path.GetFileName(source));
                File.Copy(source, target, true);
                attachment.URI = target;
                attachment.CopyFromURI = null;
                attachment.IsCopied = true;
            }
        }
    }

    public class BrariVanAttachmentsControl : UserControl, IMetadataHost, System.Configuration.IPersistComponentSettings
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private readonly ListView _listView;
        private BaseAttachmentCollection _attachments;
        private int _lastCount;

        public BrariVanAttachmentsControl()
        {
            _listView = new ListView { Dock = DockStyle.Fill, View = View.List, Name = "attachmentsListView" };
            Controls.Add(_listView);
            SaveSettings = true;
        }

        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged;

        /// <summary>Raised when <see cref="Attachments"/> is replaced (for data binding).</summary>
        public event EventHandler AttachmentsChanged;

        /// <summary>The attachments of the record.</summary>
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseAttachmentCollection Attachments
        {
            get { return _attachments; }
            set
            {
                if (_attachments != null)
                {
                    _attachments.ListChanged -= OnAttachmentsListChanged;
                }
                _attachments = value;
                if (_attachments != null)
                {
                    _attachments.ListChanged += OnAttachmentsListChanged;
                }
                ShowAttachments();
                EventHandler handler = AttachmentsChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        public int AttachmentCount
        {
            get { return _attachments == null ? 0 : _attachments.Count; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AttachmentHandler AttachmentHandler { get; set; }

        /// <summary>The repository (folder) of the record's files.</summary>
        public string AttachmentRepository { get; set; }

        public BaseAttachmentType BaseAttachmentType { get; set; }

        /// <summary>The id of the record whose attachments these are.</summary>
        public int EntityId { get; set; }

        public bool AutoArrange
        {
            get { return _listView.AutoArrange; }
            set { _listView.AutoArrange = value; }
        }

        public bool TextOnly { get; set; }

        public bool WrapText { get; set; }

        public bool SaveSettings { get; set; }

        public string SettingsKey { get; set; }

        public string UserSettingsKey { get; set; }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }

        /// <summary>Restores the layout stored under <see cref="SettingsKey"/> (none is stored: nothing to do).</summary>
        public void LoadComponentSettings()
        {
        }

        void System.Configuration.IPersistComponentSettings.SaveComponentSettings()
        {
        }

        void System.Configuration.IPersistComponentSettings.ResetComponentSettings()
        {
        }

        /// <summary>Lets the user pick a file and adds it as an attachment.</summary>
        public void AddAttachment()
        {
            if (_attachments == null)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                foreach (string fileName in dialog.FileNames)
                {
                    FileInfo file = new FileInfo(fileName);
                    _attachments.Add(new BaseAttachment
                    {
                        Name = file.Name,
                        Size = file.Exists ? file.Length : 0,
                        URI = file.FullName,
                        CopyFromURI = file.FullName,
                        CreatedBy = TDE.Credentials == null ? null : TDE.Credentials.PrincipalName,
                        CreationDate = DateTime.Now
                    });
                }
            }
        }

        /// <summary>Hands the attachments to the attachment handler (which stores new files).</summary>
        public void SynchronizeAttachments()
        {
            if (AttachmentHandler != null)
            {
                AttachmentHandler.Synchronize(_attachments, AttachmentRepository, EntityId);
            }
            ShowAttachments();
        }

        private void OnAttachmentsListChanged(object sender, ListChangedEventArgs e)
        {
            ShowAttachments();
        }

        private void ShowAttachments()
        {
            _listView.BeginUpdate();
            try
            {
                _listView.Items.Clear();
                if (_attachments != null)
                {
                    foreach (BaseAttachment attachment in _attachments)
                    {
                        _listView.Items.Add(new ListViewItem(attachment.Name ?? string.Empty) { Tag = attachment });
                    }
                }
            }
            finally
            {
                _listView.EndUpdate();
            }
            int count = AttachmentCount;
            if (count != _lastCount)
            {
                _lastCount = count;
                EventHandler<AttachmentCountChangedEventArgs> handler = AttachmentCountChanged;
                if (handler != null)
                {
                    handler(this, new AttachmentCountChangedEventArgs(count));
                }
            }
        }
    }
}
