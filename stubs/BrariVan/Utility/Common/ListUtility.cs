// Stand-in for the client's list helpers (BrariVan.Utility.Common).
using System.Collections;

namespace BrariVan.Utility.Common
{
    public static class ListUtility
    {
        /// <summary>
        /// Adds the value to the list when it is not null and not in it yet, so that a lookup bound to the list
        /// can show a value that is no longer offered (a deleted or inactive entry).
        /// </summary>
        public static void EnsureValueIsInList(IList list, object value)
        {
            if (list == null || value == null || list.Contains(value))
            {
                return;
            }
            list.Add(value);
        }
    }
}
