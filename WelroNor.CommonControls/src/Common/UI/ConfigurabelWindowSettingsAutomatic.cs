using System.IO;
using System.Windows;
using System.Xml.Linq;
using WelroNor.Utilities.AppDomainUtils;

namespace WelroNor.Common.UI
{
    /// <summary>
    /// Keeps a window's position and size in a file of the window-settings folder that start-up stores:
    /// read now, written when the window closes.
    /// </summary>
    public static class ConfigurabelWindowSettingsAutomatic
    {
        public static void BindWindowSettingsToFile(Window window, string file)
        {
            // When the app-domain value is missing, the folder defaults to an empty string, so the
            // path is just the file name relative to the current directory.
            string path = Path.Combine(ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsD6.SpecialFolderForUserSpecificFiles.Window", ""), file);
            // A file that is malformed or lacks an attribute throws, and the error is ignored;
            // bounds already assigned stay. For example, a missing Width leaves Left and Top
            // applied and the window's own width and height.
            try
            {
                if (File.Exists(path))
                {
                    XElement xml = XElement.Load(path);
                    window.Left = (double)xml.Attribute("Left");
                    window.Top = (double)xml.Attribute("Top");
                    window.Width = (double)xml.Attribute("Width");
                    window.Height = (double)xml.Attribute("Height");
                }
            }
            catch { }
            // Each call adds another handler, so binding one window twice saves twice.
            window.Closing += (s, e) =>
            {
                try
                {
                    // The actual rendered size is saved, so a window sized to its content still
                    // writes numbers; write errors are ignored.
                    new XElement("WindowSettings",
                        new XAttribute("Left", window.Left), new XAttribute("Top", window.Top),
                        new XAttribute("Width", window.ActualWidth), new XAttribute("Height", window.ActualHeight)).Save(path);
                }
                catch { }
            };
        }
    }
}
