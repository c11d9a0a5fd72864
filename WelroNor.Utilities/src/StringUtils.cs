using System.IO;
using System.Linq;

namespace WelroNor.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Replaces characters a file name may not hold with '_'. Folder separators are kept, since the name
        /// may carry sub-folders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            char[] invalid = Path.GetInvalidFileNameChars().Where(c => c != '\\' && c != '/').ToArray();
            return new string(fileName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
