using Ac.ProgressBar;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ProgressUtilities
    {
        public static void Show(string caption, bool showCancel)
        {
            Progress.Show(caption, showCancel);
        }

        public static void SetStatus(string status)
        {
            Progress.Status = status;
        }

        public static void SetComment(string comment, bool append)
        {
            Progress.Comment = append ? Progress.Comment + comment : comment;
        }
    }
}
