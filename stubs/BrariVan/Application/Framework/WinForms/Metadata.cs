// Stand-in for the client's metadata descriptors (BrariVan.Application.Framework.WinForms): which
// component of a window shows which label of the client's metadata store.
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A component of a window and the metadata id of its label.</summary>
    public abstract class Metadata
    {
        protected Metadata()
        {
            Id = -1;
        }

        public string ComponentName { get; set; }

        public int Id { get; set; }

        public object ThisComponent { get; set; }
    }

    /// <summary>One component and its metadata id.</summary>
    public class MetadataLeaf : Metadata
    {
        public MetadataLeaf()
        {
        }

        public MetadataLeaf(string componentName, int id)
        {
            ComponentName = componentName;
            Id = id;
        }

        public MetadataLeaf(string componentName, int id, object thisComponent)
            : this(componentName, id)
        {
            ThisComponent = thisComponent;
        }
    }

    /// <summary>A component whose children carry their own metadata ids.</summary>
    public class MetadataContainer : Metadata
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public MetadataContainer()
        {
        }

        public MetadataContainer(string componentName, object thisComponent)
        {
            ComponentName = componentName;
            ThisComponent = thisComponent;
        }

        public MetadataContainer(string componentName, Metadata[] metadataIds, object thisComponent)
            : this(componentName, thisComponent)
        {
            if (metadataIds != null)
            {
                _metadataIds.AddRange(metadataIds);
            }
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    /// <summary>The metadata ids of a window, panel or bar; also found by their component.</summary>
    public class MetadataCollection : List<Metadata>
    {
        /// <summary>The metadata of a component (null when it has none).</summary>
        public Metadata this[object component]
        {
            get
            {
                foreach (Metadata metadata in this)
                {
                    if (metadata != null && ReferenceEquals(metadata.ThisComponent, component))
                    {
                        return metadata;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>A container whose component links to another (a menu item and its drop down).</summary>
    public class MetadataLinkableContainer : MetadataContainer
    {
    }

    /// <summary>A menu or drop down whose items get reusable mnemonics.</summary>
    public interface IMetadataContainable
    {
        void AutomaticallyAssignReusableMnemonics(bool automaticMnemonics);
    }

    /// <summary>What a window, panel or bar knows of its metadata ids.</summary>
    internal interface IMetadataHost
    {
        MetadataCollection MetadataIds { get; }

        void ConsolidateMetadataIds();
    }

    internal static class MetadataUtility
    {
        /// <summary>Gives the items of a menu mnemonics (the first free letter of each) where they have none.</summary>
        public static void AssignMnemonics(ToolStripItemCollection items)
        {
            HashSet<char> used = new HashSet<char>();
            foreach (ToolStripItem item in items)
            {
                string text = item.Text ?? string.Empty;
                int amp = text.IndexOf('&');
                if (amp >= 0 && amp + 1 < text.Length)
                {
                    used.Add(char.ToUpperInvariant(text[amp + 1]));
                }
            }
            foreach (ToolStripItem item in items)
            {
                string text = item.Text ?? string.Empty;
                if (item is ToolStripSeparator || text.Length == 0 || text.IndexOf('&') >= 0)
                {
                    continue;
                }
                for (int index = 0; index < text.Length; index++)
                {
                    char letter = char.ToUpperInvariant(text[index]);
                    if (char.IsLetterOrDigit(letter) && used.Add(letter))
                    {
                        item.Text = text.Insert(index, "&");
                        break;
                    }
                }
            }
        }

        /// <summary>Every leaf below the given list, depth first.</summary>
        public static IEnumerable<Metadata> Flatten(IEnumerable<Metadata> leaves)
        {
            foreach (Metadata leaf in leaves)
            {
                if (leaf == null)
                {
                    continue;
                }
                yield return leaf;
                MetadataContainer container = leaf as MetadataContainer;
                if (container != null)
                {
                    foreach (Metadata child in Flatten(container.MetadataIds))
                    {
                        yield return child;
                    }
                }
                IMetadataHost host = leaf.ThisComponent as IMetadataHost;
                if (host != null && !(leaf is MetadataContainer))
                {
                    foreach (Metadata child in Flatten(host.MetadataIds))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>Removes duplicates (same component twice) keeping the first.</summary>
        public static void Consolidate(List<Metadata> leaves)
        {
            HashSet<object> seen = new HashSet<object>();
            for (int index = 0; index < leaves.Count; index++)
            {
                Metadata leaf = leaves[index];
                if (leaf == null)
                {
                    leaves.RemoveAt(index--);
                    continue;
                }
                if (leaf.ThisComponent != null && !seen.Add(leaf.ThisComponent))
                {
                    leaves.RemoveAt(index--);
                }
            }
        }
    }
}
