/*
 * Lets the user pick a file, opening at the folder and file name of a given earlier path, or at
 * the dialog's default place when the path is null or empty.
 */
using Microsoft.Win32;
using System.IO;

namespace WelroNor.Revit.FramingExtensions4D.Properties
{
    public static class FileDialogUtils
    {
        /// <summary>Shows a file-open dialog starting at the current path; null when cancelled.</summary>
        public static string BrowseForFile(string currentPath)
        {
            var dialog = new OpenFileDialog();
            if (!string.IsNullOrEmpty(currentPath))
            {
                dialog.InitialDirectory = Path.GetDirectoryName(currentPath);
                dialog.FileName = Path.GetFileName(currentPath);
            }

            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
