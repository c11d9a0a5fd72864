/*
 * Covers the shared utility layer. ConfigAppDomain is a process-wide key/value store with defaults
 * for missing values, component name and language fallbacks, and InitAppDomain, after which the
 * active function is empty and the progress cancel button hidden. ApplicationData resolves file
 * names against existing files, round-trips XML, renames files and registers host library paths.
 * SwapUtills.Swap is also covered. InitFolders gives each file test a fresh HOME.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ac.Gui.Controls;
using Ac.ProgressBar;
using Ac.Products;
using Autodesk.Revit.UI;
using WelroNor.Utilities.AppDomainUtils;
using WelroNor.Utilities.GenericUtils;
using Xunit;
using static WelroNor.Utilities.AppDomainUtils.ApplicationData;

namespace WelroNor.Tests
{
    public class UtilitiesTests
    {
        [Fact] // U1
        public void ConfigAppDomainStoresValuesInitialisesAndShowsHelp()
        {
            ConfigAppDomain.SetValue("k", "v");
            Assert.Equal("v", ConfigAppDomain.GetValue("k", "d"));
            // Storing null removes the value, so the default d comes back.
            ConfigAppDomain.SetValue("k", null);
            Assert.Equal("d", ConfigAppDomain.GetValue("k", "d"));
            // A null component name falls back to tools4revit, and a blank language below falls
            // back to en.
            ConfigAppDomain.SetComponentName(null);
            Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("x"));
            ConfigAppDomain.SetActiveFunction("Split");
            Progress.Show("x", true);

            // Called while a progress window is shown and an active function is set, so the
            // asserts show both are affected by the call.
            ConfigAppDomain.InitAppDomain("nb", "Prod", "Sub", "http://help/x", "Wall Framing");

            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.Equal("Wall Framing", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("Sub", ConfigAppDomain.GetValue("ApplicationData_SubProductD6", ""));
            Assert.True(Progress.CancelButtonHidden);
            ConfigAppDomain.ShowHelp();
            Assert.Equal("http://help/x", HttpLinkLauncher.OpenedLinks.Last());
            // GetHelpAdress reads the component's AppGuid parameter value and looks up that value
            // plus HelpUrl in the store, here G1HelpUrl.
            var component = new Component();
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "G1" });
            ConfigAppDomain.SetValue("G1HelpUrl", "http://help/g1");
            Assert.Equal("http://help/g1", ConfigAppDomain.GetHelpAdress(component));
        }

        static void InitFolders()
        {
            TestSetup.FreshHome();
            ConfigAppDomain.InitAppDomain("en", "Prod", "Sub", "");
            // Cleared so a value left by an earlier test in this process does not carry over.
            ConfigAppDomain.SetValue("ApplicationData_SubProductD6_HACK", null);
        }

        /// <summary>
        /// None and both delete actions return the existing path, the delete actions removing the
        /// old file first; AddIndex returns a1.xml and keeps the old file.
        /// </summary>
        [Theory] // U2
        [InlineData(FileExistsAction.None, true, true)]
        [InlineData(FileExistsAction.Delete, true, false)]
        [InlineData(FileExistsAction.DeleteOrAddIndex, true, false)]
        [InlineData(FileExistsAction.AddIndex, false, true)]
        public void GetFileNameActsOnAnExistingFile(FileExistsAction action, bool samePath, bool oldKept)
        {
            InitFolders();
            // The file is written first so every row meets an existing a.xml.
            string existing = GetFileName("a.xml", false);
            File.WriteAllText(existing, "old");

            string path = GetFileName("a.xml", action);

            if (samePath) Assert.Equal(existing, path);
            else Assert.EndsWith("a1.xml", path);
            Assert.Equal(oldKept, File.Exists(existing));
        }

        [Fact] // U2
        public void XmlRoundTripAndHostLibraryPaths()
        {
            InitFolders();
            ApplicationData.SerializeXml(new List<string> { "a", "b" }, "list.xml");
            Assert.Equal(new[] { "a", "b" }, (List<string>)ApplicationData.DeserializeXml(typeof(List<string>), "list.xml"));
            // A missing file deserializes to null instead of throwing.
            Assert.Null(ApplicationData.DeserializeXml(typeof(List<string>), "missing.xml"));
            // Renaming from a missing source leaves list.xml intact; renaming an existing file
            // below replaces the target and removes the source.
            RenameFile("missing.xml", "list.xml");
            Assert.Equal(new[] { "a", "b" }, (List<string>)ApplicationData.DeserializeXml(typeof(List<string>), "list.xml"));
            ApplicationData.SerializeXml(new List<string> { "c" }, "new.xml");
            RenameFile("new.xml", "list.xml");
            Assert.Equal(new[] { "c" }, (List<string>)ApplicationData.DeserializeXml(typeof(List<string>), "list.xml"));
            Assert.False(File.Exists(GetFileName("new.xml", false)));

            var app = new UIControlledApplication();
            app.ControlledApplication.SetLibraryPaths(new Dictionary<string, string> { { "Other", "/o" }, { "T4R Wall Framing", "/old" } });
            // The old entry for the tool under the T4R key is dropped and a T4B-keyed entry added,
            // leaving Other alone; RemoveFromLibraryPath then drops the tool's entry.
            ApplicationData.SetLibraryPaths(app, "Wall Framing", "/lib");
            Assert.Equal(new[] { "Other=/o", "T4B Wall Framing=/lib" },
                app.ControlledApplication.GetLibraryPaths().Select(p => p.Key + "=" + p.Value).OrderBy(s => s));
            ApplicationData.RemoveFromLibraryPath(app, "Wall Framing");
            Assert.Equal(new[] { "Other" }, app.ControlledApplication.GetLibraryPaths().Keys);
        }

        [Fact] // U3
        public void SwapExchangesTheValues()
        {
            string left = "a", right = "b";
            SwapUtills.Swap(ref left, ref right);
            Assert.Equal(("b", "a"), (left, right));
        }
    }
}
