// Stand-in for the maker's framework (Ac.Gui.Controls.HttpLinkLauncher): records each link instead of opening a browser.
using System.Collections.Generic;

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        /// <summary>Stand-in only: every link asked for, oldest first.</summary>
        public static List<string> OpenedLinks { get; } = new List<string>();

        public static void OpenLink(string url)
        {
            OpenedLinks.Add(url);
        }
    }
}
