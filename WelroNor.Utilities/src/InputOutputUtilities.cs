using System.IO;

namespace WelroNor.Utilities
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Missing parent folders are created too.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Copies the files of sourceDir into destDir (created if missing), overwriting files of the same name.
        /// </summary>
        public static void CopyDirectoryAndSubDirectories(string sourceDir, string destDir, bool copySubDirs)
        {
            Directory.CreateDirectory(destDir);
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)), true);
            }

            if (copySubDirs)
            {
                foreach (string dir in Directory.GetDirectories(sourceDir))
                {
                    CopyDirectoryAndSubDirectories(dir, Path.Combine(destDir, Path.GetFileName(dir)), true);
                }
            }
        }

        /// <summary>
        /// A missing file is no error.
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
