// Stand-in for the maker's framework (Ac.Mui.Localization, Ac.ProgressBar.Progress): no translations ship,
// and no window is ever shown.
using System.Collections.Generic;

namespace Ac.Mui
{
    public static partial class Localization
    {
        /// <summary>The current language code.</summary>
        public static string Language { get; set; } = "en";

        public static string GetString(string key, string defaultValue) => defaultValue;

        public static string GetString(string key) => key;
    }
}

namespace Ac.ProgressBar
{
    /// <summary>Records the state a progress window would show.</summary>
    public static partial class Progress
    {
        public static bool IsShown { get; private set; }
        public static bool CancelButtonHidden { get; private set; }
        public static string Status { get; set; } = "";
        public static string Comment { get; set; } = "";

        public static void Show(string caption, bool showCancel = true) { IsShown = true; CancelButtonHidden = !showCancel; }
        public static void Hide(bool force) { IsShown = false; }
        public static void HideCancelButton() { CancelButtonHidden = true; }
    }
}
