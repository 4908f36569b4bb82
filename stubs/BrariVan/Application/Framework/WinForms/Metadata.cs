// Stand-in for the client's metadata descriptors (BrariVan.Application.Framework.WinForms): which
// component of a window shows which label of the client's metadata store.
using System.Collections.Generic;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>One component and the metadata id of its label.</summary>
    public class MetadataLeaf
    {
        public MetadataLeaf()
        {
            Id = -1;
        }

        public string ComponentName { get; set; }

        public int Id { get; set; }

        public object ThisComponent { get; set; }
    }

    /// <summary>A component whose children carry their own metadata ids.</summary>
    public class MetadataContainer : MetadataLeaf
    {
        private readonly List<MetadataLeaf> _metadataIds = new List<MetadataLeaf>();

        public MetadataContainer()
        {
        }

        public MetadataContainer(string componentName, object thisComponent)
        {
            ComponentName = componentName;
            ThisComponent = thisComponent;
        }

        public List<MetadataLeaf> MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    /// <summary>A container whose component links to another (a menu item and its drop down).</summary>
    public class MetadataLinkableContainer : MetadataContainer
    {
    }

    /// <summary>What a window, panel or bar knows of its metadata ids.</summary>
    internal interface IMetadataHost
    {
        List<MetadataLeaf> MetadataIds { get; }

        void ConsolidateMetadataIds();
    }

    internal static class MetadataUtility
    {
        /// <summary>Every leaf below the given list, depth first.</summary>
        public static IEnumerable<MetadataLeaf> Flatten(IEnumerable<MetadataLeaf> leaves)
        {
            foreach (MetadataLeaf leaf in leaves)
            {
                if (leaf == null)
                {
                    continue;
                }
                yield return leaf;
                MetadataContainer container = leaf as MetadataContainer;
                if (container != null)
                {
                    foreach (MetadataLeaf child in Flatten(container.MetadataIds))
                    {
                        yield return child;
                    }
                }
                IMetadataHost host = leaf.ThisComponent as IMetadataHost;
                if (host != null && !(leaf is MetadataContainer))
                {
                    foreach (MetadataLeaf child in Flatten(host.MetadataIds))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>Removes duplicates (same component twice) keeping the first.</summary>
        public static void Consolidate(List<MetadataLeaf> leaves)
        {
            HashSet<object> seen = new HashSet<object>();
            for (int index = 0; index < leaves.Count; index++)
            {
                MetadataLeaf leaf = leaves[index];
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
