using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>The command's running transaction, committed part-way through long updates.</summary>
    public static class GlobalTransaction
    {
        public static Transaction Current { get; set; }
        public static FailureHandlingOptions FailOpt { get; set; }
        public static bool OPTIMIZATION_DISABLE_COMMIT { get; set; }

        /// <summary>Commits the running transaction and starts it again under the same name with the same failure options.</summary>
        public static void CommitTransactionWallPlus()
        {
            if (OPTIMIZATION_DISABLE_COMMIT || Current == null || !Current.HasStarted())
                return;
            string name = Current.Name;
            Current.Commit();
            Current.Start(name);
            if (FailOpt != null)
                Current.SetFailureHandlingOptions(FailOpt);
        }
    }
}
