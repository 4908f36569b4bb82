// Stand-in for the client's file name helpers (BrariVan.Utility.Common).
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BrariVan.Utility.Common
{
    public static class FileSystemUtility
    {
        /// <summary>
        /// The name, or "name (2).ext", "name (3).ext", ... : the first that is not among the names taken.
        /// </summary>
        public static string GetUniqueFileName(string fileName, IList<string> takenNames)
        {
            if (takenNames == null || !takenNames.Contains(fileName))
            {
                return fileName;
            }
            string baseName = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            for (int number = 2; ; number++)
            {
                string candidate = string.Format(CultureInfo.InvariantCulture, "{0} ({1}){2}", baseName, number, extension);
                if (!takenNames.Contains(candidate))
                {
                    return candidate;
                }
            }
        }
    }
}
