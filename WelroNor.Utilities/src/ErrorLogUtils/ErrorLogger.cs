using System;
using System.Diagnostics;

namespace WelroNor.Utilities.ErrorLogUtils
{
    /// <summary>Writes caught exceptions to the trace log.</summary>
    public static class ErrorLogger
    {
        public static void LogError(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }
    }
}
