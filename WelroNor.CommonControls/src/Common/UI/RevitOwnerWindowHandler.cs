using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;

namespace WelroNor.Common.UI
{
    /// <summary>Makes the host's main window the owner of a WPF window, so it stays above the host.</summary>
    public static class RevitOwnerWindowHandler
    {
        public static void SetOwner(Window window)
        {
            new WindowInteropHelper(window).Owner = Process.GetCurrentProcess().MainWindowHandle;
        }
    }
}
