using System;
using System.IO;
using Xunit;

// Process-wide state (ConfigAppDomain, GLOBAL_*) is shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelroNor.Tests
{
    public static class TestSetup
    {
        /// <summary>Points HOME and XDG_CONFIG_HOME at a fresh temporary folder (with .config and .local/share made) and returns it.</summary>
        public static string FreshHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "welronor-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, ".config"));
            Directory.CreateDirectory(Path.Combine(home, ".local", "share"));
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            return home;
        }
    }
}
