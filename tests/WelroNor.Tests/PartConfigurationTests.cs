/*
 * Tests the part and sheathing configuration screens, whose tree nodes, tab images and visibility
 * depend on static tool state. Tool sets the framing host kind, material and open-all-tree flag,
 * and each test then builds tree windows, tab providers, a single-configuration repository or
 * settings objects and reads what they produce. The repository test saves XML into the split
 * sheathing config folder and reads the file back with the project's serializer.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using WelroNor.Revit.FramingExtensions4D;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SpliSinglePart;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using WelroNor.Utilities.SerializationUtils;
using Xunit;

namespace WelroNor.Tests
{
    public class PartConfigurationTests
    {
        /// <summary>
        /// The three values are static globals. openAll defaults to false, so each call also undoes
        /// a previous test's open-all setting.
        /// </summary>
        static void Tool(TOOL_FRAME_HOST_TYPE host, StructuralMaterialType material, bool openAll = false)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL = material;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;
        }

        [Fact]
        public void P1_TreeForPartAndSheathingConfiguration()
        {
            Tool(TOOL_FRAME_HOST_TYPE.WALL, StructuralMaterialType.Wood);
            var part = new PartConfigurationVM();
            var w = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(part);
            // Ten nodes come in a fixed order, and the L-connection tag appears twice, with node 5
            // as the inner corner.
            Assert.Equal(new[] { "SheatingDimensions", "SheathingLayout", "DivisionProfile", "SheathingMark", "Opening", "LOutterCornerInner", "LOutterCornerInner", "FConnection", "TConnection", "SheathingCncNailing" },
                w.TreeNodes.Select(n => n.TAG));
            // A node's first tab binds directly to the matching settings object of the view model
            // passed in, not to a copy.
            Assert.Same(part.SheatingDimensionSettings, w.TreeNodes[0].TabsProvider[0].Data);
            Assert.Same(part.LConnectionSettings.InnerCorner, w.TreeNodes[5].TabsProvider[0].Data);
            // Part configuration trees draw their images from a NonSheathingParts folder.
            Assert.EndsWith("NonSheathingParts\\Images\\Tree\\SheathingDimensionsTree.png", w.TreeNodes[0].ImageResourceName);
            // The caption comes back as the string "globalCaptionVertical".
            Assert.Equal("globalCaptionVertical", part.SheatingDimensionSettings.Vertical.DisplayName);
            // On wall and wood, every node shows except the last one, SheathingCncNailing.
            Assert.Equal(new[] { true, true, true, true, true, true, true, true, true, false }, w.TreeNodes.Select(n => n.IsVisible));

            Tool(TOOL_FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Steel);
            var sh = new SheathingConfigurationVM();
            var s = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(sh);
            // Floor and steel keep all ten nodes, but their images move to the ImagesFloorMetal
            // folder.
            Assert.Equal(10, s.TreeNodes.Count);
            Assert.EndsWith("Resources\\ImagesFloorMetal\\Tree\\LConnectionTree.png", s.TreeNodes[5].ImageResourceName);
            // The TConnection node's tab binds one level down, to TConnectionSettings.Settings.
            Assert.Same(sh.TConnectionSettings.Settings, s.TreeNodes[8].TabsProvider[0].Data);
            // Nodes 5, 6, 8 and 9 are hidden here: both L-connection nodes, TConnection and the
            // CNC nailing node.
            Assert.Equal(new[] { true, true, true, true, true, false, false, true, false, false }, s.TreeNodes.Select(n => n.IsVisible));
            // The FConnection node stays visible while its FreeStartEndInner tab is hidden.
            Assert.False(s.TreeNodes[7].TabsProvider.OfType<FreeStartEndInner>().Single().IsVisible);

            Tool(TOOL_FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, openAll: true);
            // With the open-all flag set, every node shows, whatever the host and material would
            // hide.
            Assert.All(new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(new SheathingConfigurationVM()).TreeNodes, n => Assert.True(n.IsVisible));
            var byDefault = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>();
            // The parameterless window creates its own PartConfigurationVM, exposed as SAS, and
            // binds the first tab to it.
            Assert.Same(byDefault.SAS.SheatingDimensionSettings, byDefault.TreeNodes[0].TabsProvider[0].Data);
        }

        /// <summary>
        /// Roof with steel resolves to the same ImagesFloorMetal folder that floor with steel uses
        /// in the previous test.
        /// </summary>
        [Theory]
        [InlineData(TOOL_FRAME_HOST_TYPE.WALL, StructuralMaterialType.Wood, "\\Images\\Tabs\\")]
        [InlineData(TOOL_FRAME_HOST_TYPE.WALL, StructuralMaterialType.Steel, "\\ImagesM\\Tabs\\")]
        [InlineData(TOOL_FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "\\ImagesFloorWood\\Tabs\\")]
        [InlineData(TOOL_FRAME_HOST_TYPE.ROOF, StructuralMaterialType.Steel, "\\ImagesFloorMetal\\Tabs\\")]
        public void P2_TabHoverImagesFollowCaptionHostAndMaterial(TOOL_FRAME_HOST_TYPE host, StructuralMaterialType material, string folder)
        {
            Tool(host, material);
            var tab = new SheatingDimensionsTabProvider();
            string path = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources" + folder + "SheatingDimensions\\SheathingDimensionsTree_Tab1";
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            // Hovering a sheet dimension adds its DisplayImage to the inner 2D name and its
            // DisplayImageSecondary to the outer 3D name. "1" gives _2D_1.png and "b" gives
            // _3D_b.png.
            tab.MouseEnterCommand.Execute(new SheetDimensions { DisplayImage = "1", DisplayImageSecondary = "b" });
            Assert.Equal(path + "_2D_1.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D_b.png", tab.TabOutterImage);
            // Leaving restores both plain names.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);
        }

        [Fact]
        public void P3_SingleConfigurationRepositorySavesInstanceAndReadsBack()
        {
            // The later Single over the config folder needs exactly one XML file, the one saved in
            // this test.
            TestSetup.FreshHome();
            var doc = new Document();
            // A division profile type is added, and the document is made the static one, so the
            // configuration's profile lists read it.
            var profile = doc.Add(new FamilySymbol { Name = "Groove", Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_DivisionProfile) });
            GLOBAL_SETTINGS.SetStaticDocument(doc);
            var item = new SheathingConfigurationVM { ConfigurationName = "Cfg", GUID = "g1" };
            var repo = new ModifySingePartOrSheathingConfigurationVmRepository<SheathingConfigurationVM>(new PartOrSheathingConfiguration { SheathingConfiguration = item });
            Assert.Equal(GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath(), repo.GetPath());
            // The available profiles list the document's profile by UniqueId and then a "-1"
            // entry. The outer sheathing's chosen profile defaults to "-1".
            Assert.Equal(new[] { profile.UniqueId, "-1" }, item.SheatingLayoutSettings.InnerSheathing.AvailableDivisionProfiles.Select(p => p.TypeUID));
            Assert.Equal("-1", item.SheatingLayoutSettings.OuterSheathing.DivisionProfile.TypeUID);

            var edit = item.Copy();
            edit.ConfigurationName = "Edited";
            edit.SheatingDimensionSettings.Vertical.Width = 1200;
            // Saving the edited copy appends "Instance" to its GUID, turning "g1" into
            // "g1Instance", and makes it the repository's default info.
            Assert.True(repo.SaveConfigurationWithInstanceLogic(edit));
            Assert.Equal("g1Instance", edit.GUID);
            Assert.Equal("Edited", repo.DefaultConfigInfo.ConfigurationName);
            // Saving the same edit a second time still succeeds.
            Assert.True(repo.SaveConfigurationWithInstanceLogic(edit));
            // With plsOnlyInstances set, a fresh copy that still carries "g1" is refused.
            Assert.False(repo.SaveConfigurationWithInstanceLogic(item.Copy(), plsOnlyInstances: true));

            var read = (SheathingConfigurationVM)Serializer.DeserializeXml(typeof(SheathingConfigurationVM), Directory.GetFiles(repo.GetPath(), "*.xml").Single(), false, false);
            // The one file on disk keeps the base name "Cfg" and GUID "g1" but has the edited
            // width of 1200.
            Assert.Equal(("Cfg", "g1", 1200.0), (read.ConfigurationName, read.GUID, read.SheatingDimensionSettings.Vertical.Width));
            // Inserting the instance adds it to the listed configurations, which gives two.
            Assert.True(repo.InsertToConfigurationsPartOrSheathing(edit));
            Assert.Equal(2, repo.Configurations.Count());
        }

        /// <summary>
        /// A stud number above zero takes over: offset 300 then doesn't count and the offset input
        /// is disabled. With stud 0, an offset of 1e-12 is treated like 0, and only 300 counts as
        /// an offset split.
        /// </summary>
        [Theory]
        [InlineData(0, 0.0, false, false)]
        [InlineData(0, 1e-12, false, false)]
        [InlineData(0, 300.0, false, true)]
        [InlineData(2, 300.0, true, false)]
        public void P4_PartConnectionSplitRules(int stud, double offset, bool byStud, bool byOffset)
        {
            var s = new PartConnectionSettings { SplitAtStudPossition = stud, SplitWithOffsetFromEnd = offset };
            Assert.Equal(byStud, s.HasPreDefinedSplitPositionByStudNumber());
            Assert.Equal(!byStud, s.IsSplitWithOffsetFromEndEnabled);
            Assert.Equal(byOffset, s.HasPreDefinedSplitPositionWithOffsetFromEnd());
            Assert.Equal(byStud || byOffset, s.HasPreDefinedSplitPositionByStudNumberOrOffset());
        }

        [Fact]
        public void P4_CaptionsImageKeysAndSheetFit()
        {
            var t = new TConnectionSet();
            t.InitDisplayAttributes();
            // The two T-connection layers get image keys T1 and T2.
            Assert.Equal(("globalCaptionTConnectedWall", "T1", "T2"), (t.Settings.LConnectionFirstLayerSettings.DisplayName, t.Settings.LConnectionFirstLayerSettings.DisplayImage, t.Settings.LConnectionSecondLayerSettings.DisplayImage));
            var d = new SheatingDimensions();
            d.InitDisplayAttributes(false);
            // After InitDisplayAttributes(false), the horizontal sheet uses image "2" and the
            // vertical one uses "1".
            Assert.Equal(("globalCaptionHorizontalSheating", "2", "globalCaptionVerticalSheating", "1"), (d.Horizontal.DisplayName, d.Horizontal.DisplayImage, d.Vertical.DisplayName, d.Vertical.DisplayImage));

            var sheet = new SheetDimensions { Width = 1200, Length = 2400 };
            // A 1200 by 2400 sheet fits 2400 by 1000 either way round. A 2500 side exceeds the
            // 2400 length and fails.
            Assert.True(sheet.AllowsDimensions(2400, 1000));
            Assert.True(sheet.AllowsDimensions(1000, 2400));
            Assert.False(sheet.AllowsDimensions(2500, 1000));
            // Flip(true) swaps width and length.
            sheet.Flip(true);
            Assert.Equal((2400.0, 1200.0), (sheet.Width, sheet.Length));
        }

        // ShowSpliPartForm, Close, FormClosing and IsFormShowing read the static SpliSinglePartForm (a WPF Window): followed through the code, not run.
        [Fact]
        public void P5_SplitDirectionIsKeptAfterTheVmIsGone()
        {
            // Setting the direction also stores it in the static last-picked value.
            var vm = new SplitSingleVM { HorizontalSheatingPlacementDirection = HorizontalSheathingDirection.RightToLeft };
            Assert.Equal((HorizontalSheathingDirection.RightToLeft, HorizontalSheathingDirection.RightToLeft), (vm.HorizontalSheatingPlacementDirection, SplitSingleVM.LastPickedHorizontalSheatingPlacementDirection));
            // A new view model still starts at LeftToRight, while the static keeps RightToLeft
            // from before.
            Assert.Equal(HorizontalSheathingDirection.LeftToRight, new SplitSingleVM().HorizontalSheatingPlacementDirection);
            Assert.Equal(HorizontalSheathingDirection.RightToLeft, SplitSingleVM.LastPickedHorizontalSheatingPlacementDirection);
        }
    }
}
