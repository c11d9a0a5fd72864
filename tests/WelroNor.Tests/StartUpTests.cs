/*
 * Exercises the framing tool start-up path. A tool definition activates through the integration
 * interface. InitalizeAppDomain migrates and creates per-version user settings folders, fills
 * ConfigAppDomain slots and picks a Metric or Imperial library and prefix from the document's
 * units. CommandEndedActions clears the static command state, and InitAndStartTransaction opens a
 * group and a transaction that GlobalTransaction later commits and restarts.
 * CreateSharedParameters binds library shared parameters per category. Tests run one at a time
 * over process-wide statics, so several reset GLOBAL_STATE.FRAME_HOST_TYPE or HOME themselves.
 */
using System;
using System.IO;
using System.Linq;
using Ac.ProgressBar;
using Ac.Revit.FramingIntegration;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D;
using WelroNor.Revit.FramingExtensions4D.Classes.StartUp;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;
using WelroNor.Utilities.AppDomainUtils;
using Xunit;

namespace WelroNor.Tests
{
    public class StartUpTests
    {
        /// <summary>
        /// Builds a new definition on each call, so no test sees another's changes. VersionMajor 24
        /// is what the migration test expects to appear as 2024 in the settings folder name.
        /// </summary>
        static FramingToolDefinition Definition() => new FramingToolDefinition
        {
            DisplayName = "Wall Framing", ParentFolderName = "WelroNorTest", ToolFolderName = "Wall Framing",
            HelpUrl = "http://help", LibraryLocation = "lib", VersionMajor = 24
        };

        /// <summary>
        /// Reads a ConfigAppDomain value stored under the fixed key prefix, or empty when unset;
        /// e.g. Slot("LibraryPathFull") reads the prefixed LibraryPathFull key.
        /// </summary>
        static string Slot(string key) => ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsD6." + key, "");

        [Fact] // S1
        public void ToolActivatesThroughTheIntegration()
        {
            // Wraps a copy made by the copy constructor, so the checks show that Activate succeeds
            // and that the parent folder survives the copy.
            IFramingTool tool = new FramingTool { Definition = new FramingToolDefinition(Definition()) };
            Assert.True(tool.Activate());
            Assert.Equal("WelroNorTest", tool.Definition.ParentFolderName);
        }

        [Fact] // S2
        public void InitalizeAppDomainSetsUpTheCommandAndMigratesUnversionedSettings()
        {
            // A fresh HOME isolates the settings tree; the unversioned folder created under
            // .config/WelroNorTest is the one InitalizeAppDomain is expected to migrate.
            string appData = Path.Combine(TestSetup.FreshHome(), ".config");
            string unversioned = Path.Combine(appData, "WelroNorTest", "Wall Framing User Settings");
            Directory.CreateDirectory(unversioned);
            // A marker file proves the content moved, not just that the versioned folder was made.
            File.WriteAllText(Path.Combine(unversioned, "a.xml"), "x");
            GLOBAL_STATE.FRAME_HOST_TYPE = TOOL_FRAME_HOST_TYPE.WALL;
            var def = Definition();

            // The same definition fills both definition parameters; a new Document with its
            // default unit system yields lib\Metric.
            string lib = FramingStartupUtils.InitalizeAppDomain(new Document(), def, def);

            string settings = Path.Combine(appData, "WelroNorTest", "Wall Framing 2024 User Settings");
            Assert.Equal(Path.Combine("lib", "Metric"), lib);
            Assert.True(File.Exists(Path.Combine(settings, "a.xml")));
            Assert.True(Directory.Exists(Path.Combine(settings, "Window Settings")));
            Assert.Equal(settings, Slot("SpecialFolderForUserSpecificFiles"));
            // The stored library path ends in a backslash, and both library locations below are
            // built on it, e.g. lib\ + Library + MainFamilies.
            Assert.Equal(lib + "\\", Slot("LibraryPathFull"));
            Assert.Equal("Wall Framing", ConfigAppDomain.GetComponentName());
            Assert.Equal(("Metric", "M"), (GLOBAL_PARAMETERS.CONF_PREFIX, GLOBAL_PARAMETERS.CONF_PREFIX_SHORT));
            Assert.Equal(Path.Combine(lib + "\\", "Library", "MainFamilies"), FramingStartupUtils.GetMainLibraryFilesLocation());
            Assert.Equal(Path.Combine(lib + "\\", "Library", "GravityPointAndGridFamilies"),
                FramingStartupUtils.GetWorkshopGridAndGravityPointMainLibraryFilesLocation());
        }

        [Fact] // S2, the overload without a parent folder: the product folder and the imperial library
        public void InitalizeAppDomainByNamesUsesTheProductFolder()
        {
            // With an empty parent folder, settings land under a WelroNor folder and the slot key
            // gains a MainTool. prefix; version 25 gives 2025.
            string appData = Path.Combine(TestSetup.FreshHome(), ".config");
            // Imperial display units select lib\Imperial and the Imperial configuration prefix.
            var doc = new Document { DisplayUnitSystem = DisplayUnit.IMPERIAL };

            string lib = FramingStartupUtils.InitalizeAppDomain(doc, "Floor Framing", "", "lib", "Floor Framing", 25);

            string settings = Path.Combine(appData, "WelroNor", "Floor Framing 2025 User Settings");
            Assert.Equal(Path.Combine("lib", "Imperial"), lib);
            Assert.True(Directory.Exists(settings));
            Assert.Equal(settings, Slot("MainTool.SpecialFolderForUserSpecificFiles"));
            Assert.Equal("Imperial", GLOBAL_PARAMETERS.CONF_PREFIX);
        }

        [Fact] // S2
        public void CommandEndedActionsResetsTheStaticState()
        {
            // Fills each static the command leaves behind and keeps the current persistor, to show
            // it is replaced by a new one rather than nulled.
            GLOBAL_SETTINGS.SetStaticDocument(new Document());
            GLOBAL_SETTINGS.GlobalBeamsCache = new object();
            GLOBAL_STATE.CreateAssemblyCalback = e => { };
            var persistor = GLOBAL_STATE.ParameterPersistor;
            Progress.Show("Framing");

            FramingStartupUtils.CommandEndedActions();

            Assert.Null(GLOBAL_SETTINGS.DocumentStatic);
            Assert.Null(GLOBAL_SETTINGS.GlobalBeamsCache);
            Assert.Null(GLOBAL_STATE.CreateAssemblyCalback);
            Assert.NotSame(persistor, GLOBAL_STATE.ParameterPersistor);
            Assert.False(Progress.IsShown);
        }

        [Fact] // S3
        public void TransactionRunsWithTheFramingPreprocessorAndGlobalTransactionRestartsIt()
        {
            var doc = new Document();
            TransactionGroup group = null;
            Transaction tr = null;
            FramingStartupUtils.SetOptimizationFlags();

            // group and tr start null and are filled through ref; the returned options must carry
            // FramingFailuresPreprocessor and clear-after-rollback.
            var options = FramingStartupUtils.InitAndStartTransaction(new UIDocument(doc), ref group, ref tr, "Frame", "Frame", "Wall Framing");
            Assert.True(group.HasStarted() && tr.HasStarted());
            Assert.IsType<FramingFailuresPreprocessor>(options.GetFailuresPreprocessor());
            Assert.True(options.GetClearAfterRollback());

            // One pending warning shows that CommitTransactionWallPlus commits the transaction
            // opened above and deletes the warning. It then restarts that transaction under the
            // same name with the same options.
            doc.PendingFailures.Add(new FailureMessageAccessor(new FailureDefinitionId(Guid.NewGuid()), FailureSeverity.Warning));
            GlobalTransaction.CommitTransactionWallPlus();

            Assert.Equal(1, tr.CommitCount);
            Assert.True(tr.HasStarted());
            Assert.Equal("Frame", tr.Name);
            Assert.Empty(doc.PendingFailures); // the warning was deleted
            Assert.Same(options, tr.GetFailureHandlingOptions());
        }

        /// <summary>
        /// Returns the binding and definition of the first shared parameter with that name, or a
        /// default tuple of nulls when none is bound, which the missing-file row relies on.
        /// </summary>
        static (ElementBinding Binding, Definition Key) Bound(Document doc, string name) =>
            SharedParameterUtils.CollectExistingSharedParameterBindigs(doc).Where(b => b.Definition.Name == name)
                .Select(b => (b.BindingType, b.Definition)).FirstOrDefault();

        /// <summary>
        /// Sorted so assertions do not depend on the order of the binding's categories.
        /// </summary>
        static string[] Categories(ElementBinding binding) => binding.Categories.Select(c => c.Name).OrderBy(n => n).ToArray();

        [Theory] // S4
        [InlineData(null)]
        [InlineData("PartSharedParameters.txt")]
        public void SharedParametersFromTheLibraryAreBoundPerCategory(string missingFile)
        {
            TestSetup.FreshHome();
            GLOBAL_STATE.FRAME_HOST_TYPE = TOOL_FRAME_HOST_TYPE.WALL;
            // The library is copied to its own temporary folder so one file can be dropped without
            // touching the build output.
            string lib = Path.Combine(Path.GetTempPath(), "welronor-tests", Guid.NewGuid().ToString("N"));
            InputOutputCopy(Path.Combine(AppContext.BaseDirectory, "Library", "Metric"), lib, missingFile);
            var doc = new Document();

            FramingSharedParameterStartupCreator.CreateSharedParameters(doc, lib);

            var opening = Bound(doc, "WN_Opening_Rough_Width").Binding;
            Assert.IsType<InstanceBinding>(opening);
            Assert.Equal(new[] { "Doors", "Windows" }, Categories(opening));
            Assert.IsType<TypeBinding>(Bound(doc, "WN_Wall_Stud_Spacing").Binding);
            Assert.Equal(GroupTypeId.IdentityData, Bound(doc, "T4R_Wall_Station").Key.GetGroupTypeId());
            Assert.Equal(new[] { "Materials" }, Categories(Bound(doc, "WN_Material_Grade").Binding)); // the last file
            var part = Bound(doc, "WN_Part_Number");
            Assert.Equal(missingFile == null, part.Key != null);
            if (part.Key != null) Assert.Equal(GroupTypeId.Construction, part.Key.GetGroupTypeId());
            // The application's shared parameters file name is expected to be empty once creation
            // finishes.
            Assert.Equal("", doc.Application.SharedParametersFilename);
        }

        static void InputOutputCopy(string from, string to, string except)
        {
            Directory.CreateDirectory(to);
            // Copies only top-level files; a file named exactly except is skipped, and a null
            // except matches none.
            foreach (string file in Directory.GetFiles(from).Where(f => Path.GetFileName(f) != except))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }
    }
}
