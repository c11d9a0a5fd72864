/*
 * Checks how TreeNodesInfoVM builds its settings tree for each kind of framing. The factory
 * methods choose a configuration type, icons, preview images and which nodes are hidden. SetTo
 * shares node objects with another tree and pushes them onto tabs matched by TAG. GetPreviewImage
 * picks an image name from a tag, a stud type and the tree. SetTabNames renames rule providers by
 * stud type and index. Results depend on GLOBAL_STATE host type, tool material and
 * GLOBAL_SETTINGS.OPEN_ALL_TREE, which Build resets before each construction.
 */
using System.Linq;
using Autodesk.Revit.DB.Structure;
using WelroNor.Revit.FramingExtensions4D;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using WelroNor.Revit.FramingExtensions4D.Forms;
using WelroNor.Revit.FramingExtensions4D.Forms.RP;
using WelroNor.Revit.WPFStyles.ObservableCollections;
using Xunit;

namespace WelroNor.Tests
{
    public class TreeNodesInfoTests
    {
        /// <summary>
        /// kind picks the factory, floor picks FloorFrame over WallFrame and concrete sets the tool
        /// material; any other kind, such as "wood", falls to the plain constructor.
        /// </summary>
        static TreeNodesInfoVM Build(string kind, bool floor, bool concrete = false)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = TOOL_FRAME_HOST_TYPE.WALL;
            GLOBAL_STATE.TOOL_MATERIAL = concrete ? StructuralMaterialType.Concrete : StructuralMaterialType.Wood;
            // Reset every time because T2 sets this process-wide flag to true.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
            var ft = floor ? FrameHostType.FloorFrame : FrameHostType.WallFrame;
            switch (kind)
            {
                case "log": return TreeNodesInfoVM.GetLogInfo(ft);
                case "nailer": return TreeNodesInfoVM.GetNailerInfo(ft, ConfigurationType.Wood);
                case "siding": return TreeNodesInfoVM.GetSidingInfo(ft);
                case "vsiding": return TreeNodesInfoVM.GetVerticalSidingInfo(ft);
                case "batten": return TreeNodesInfoVM.GetBattenInfo(ft);
                default: return new TreeNodesInfoVM(ft);
            }
        }

        /// <summary>
        /// Uses reflection over each TreeNodeInfoVM property and joins the names of those not
        /// visible, in the order GetProperties returns them. E.g. a floor wood tree gives
        /// DoorFraming,LConnection,TConnection,VConnection.
        /// </summary>
        static string Hidden(TreeNodesInfoVM t) => string.Join(",", typeof(TreeNodesInfoVM).GetProperties()
            .Where(p => p.PropertyType == typeof(TreeNodeInfoVM) && !((TreeNodeInfoVM)p.GetValue(t)).IsVisible).Select(p => p.Name));

        /// <summary>
        /// Each row gives the configuration type, the common settings icon suffix, the three
        /// preview images joined by |, the nogging display name and the hidden nodes. E.g. floor
        /// siding with concrete expects Flooring previews and an empty nogging name, while wall
        /// siding expects Horizontal Siding.
        /// </summary>
        [Theory]
        [InlineData("wood", false, false, ConfigurationType.Wood, @"Tree\Common_Settings.png", "WallFrame|OpeningFrame|Bracing", "", "")]
        [InlineData("wood", true, false, ConfigurationType.Wood, @"FloorFrame\Common_Settings.png", "FloorWallFrame|FloorOpeningFrame|FloorBracing", "", "DoorFraming,LConnection,TConnection,VConnection")]
        [InlineData("log", false, false, ConfigurationType.WoodLog, @"Log\Common_Settings.png", "LogWallFrame|LogOpeningFrame|Bracing", "Wood Log", "Ridge,CutOpenings,VertHolesElements,DetailsOnStud,DetailsOnHorElements,VerAdditionalElements,Brace")]
        [InlineData("nailer", false, true, ConfigurationType.Wood, @"Nail\Common_Settings.png", "NailerWallFrame|OpeningFrame|Bracing", "", "Nogging,CutOpenings,VertHolesElements,DetailsOnStud,DetailsOnHorElements,VerAdditionalElements,Brace")]
        [InlineData("siding", false, false, ConfigurationType.Siding, @"Log\Common_Settings.png", "SidingWallFrame|LogOpeningFrame|Bracing", "Horizontal Siding", "VertHolesElements,DetailsOnStud,DetailsOnHorElements")]
        [InlineData("siding", true, true, ConfigurationType.Siding, @"Floor_Flooring\Common_Settings.png", "FlooringWallFrame|LogOpeningFrame|Bracing", "", "DoorFraming,LConnection,TConnection,VConnection,Ridge,Nogging,VertHolesElements,DetailsOnStud,DetailsOnHorElements,Brace")]
        [InlineData("vsiding", false, false, ConfigurationType.VerticalSiding, @"VerticalSiding\VerticalNoging.png", "VerticalSidingWallFrame|LogOpeningFrame|Bracing", "Horizontal Siding", "VertHolesElements,DetailsOnStud,DetailsOnHorElements")]
        [InlineData("batten", false, false, ConfigurationType.Batting, @"HorizontalNailer\Noging.png", "HorizontalNailerWallFrame|BattenOpeningFrame|Bracing", "", "VertHolesElements,DetailsOnStud,DetailsOnHorElements")]
        [InlineData("batten", true, false, ConfigurationType.Batting, @"Floor_Batten\Common_Settings.png", "BattenWallFrame|BattenOpeningFrame|Bracing", "Batten", "DoorFraming,LConnection,TConnection,VConnection,Nogging2,VertHolesElements,DetailsOnStud,DetailsOnHorElements")]
        public void T1_TreeOfEachKind(string kind, bool floor, bool concrete, ConfigurationType ct, string icon, string previews, string nogging, string hidden)
        {
            var t = Build(kind, floor, concrete);
            Assert.Equal(ct, t.Ct);
            Assert.EndsWith(icon, t.CommonSettings.ResourceImage);
            Assert.Equal(previews, string.Join("|", t.CommonSettings.PreviewResourceImage, t.WindowFraming.PreviewResourceImage, t.Brace.PreviewResourceImage));
            Assert.Equal(nogging, t.Nogging.DisplayName);
            // The WallFraming display name keeps its trailing space in every row.
            Assert.Equal("Wall ", t.WallFraming.DisplayName);
            Assert.Equal(hidden, Hidden(t));
        }

        [Fact]
        public void T2_SetTo_SharesNodes_AndPushesThemOntoTabsByTag()
        {
            // A floor batten tree, in which Nogging2 and VertHolesElements are hidden; the tab
            // visibilities below follow from that.
            var src = Build("batten", true);
            var dst = new TreeNodesInfoVM();
            src.SetTo(dst);
            // A null target is expected to be accepted without an exception.
            src.SetTo((TreeNodesInfoVM)null);
            Assert.Equal(ConfigurationType.Batting, dst.Ct);
            // Same instances, not copies: SetTo shares the node objects.
            Assert.Same(src.Nogging2, dst.Nogging2);
            Assert.Same(src.DetailsOnStud, dst.DetailsOnStud);

            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            // Bridging takes the name Batten and stays visible, while Bridging2 becomes Flooring
            // and is hidden. VerHoleElements gets the vertical holes image and is hidden. The
            // repeated Bridging tab keeps a null name.
            foreach (var tag in new[] { "Bridging", "Bridging2", "VerHoleElements", "Bridging" })
                tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag });
            dst.SetTo(tabs);
            Assert.Equal(new[] { "Batten|True", "Flooring|False", "|False", "|True" }, tabs.Select(t => t.Name + "|" + t.IsVisible));
            Assert.EndsWith(@"Floor_Batten\Noging.png", tabs[0].ImageResourceName);
            Assert.EndsWith(@"Tree\VerticalHoles.png", tabs[2].ImageResourceName);
            Assert.Null(tabs[3].Name);

            // With OPEN_ALL_TREE on, SetTo leaves the Flooring tab visible although the flag was
            // off when it was hidden.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            tabs[1].IsVisible = true;
            dst.SetTo(tabs);
            Assert.True(tabs[1].IsVisible);
        }

        /// <summary>
        /// Each row pairs a tree, tag and stud type with an expected image name. E.g. Ridge with
        /// INVALID on a wall log tree gives LogOpeningFrame, WindowFraming on a floor wood tree
        /// gives FloorOpeningFrame and DoorFraming on a floor nailer tree gives plain DoorFraming.
        /// </summary>
        [Theory]
        [InlineData("batten", false, "DoorFraming", StudType.KingStud, "BattenDoorFraming_King_Studs")]
        [InlineData("siding", true, "OpeningFraming", StudType.HeaderStud, "LogWindowFraming_Header")]
        [InlineData("vsiding", false, "Nogging", StudType.NoggingStud, "VerticalSidingNogging")]
        [InlineData("wood", true, "Nogging2", StudType.NoggingStud, "FloorNogging2")]
        [InlineData("wood", false, "Bottom_Plate_Cut", StudType.BottomStud, "WallFraming_Bottom_Plate_Cut")]
        [InlineData("wood", true, "WindowFraming", StudType.TopStud, "FloorOpeningFrame")]
        [InlineData("nailer", true, "DoorFraming", StudType.BottomCripleStud, "DoorFraming")]
        [InlineData("log", false, "Ridge", StudType.INVALID, "LogOpeningFrame")]
        public void T3_GetPreviewImage(string kind, bool floor, string tag, StudType st, string expected)
        {
            Assert.Equal(expected, Build(kind, floor).GetPreviewImage(tag, st));
        }

        [Fact]
        public void T4_SetTabNames_NamesTabsAfterStudTypeAndIndex()
        {
            // The providers cover each naming case: a nogging named by stud type and Roman index,
            // one with GroupName, one tagged CustomDisplayName, a nogging block, and a header
            // whose nested providers are renamed too.
            var tree = Build("log", false);
            var nested = new NoggingInfoVM { StudsType = StudType.KingStud, Index = 1 };
            // CustomHeaderSill keeps its own display name, yet the nested King Stud nogging at
            // index 1 is still renamed to King Stud I.
            var header = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "Header", StudsType = StudType.HeaderStud };
            header.RuleParameters.Add(new RuleParameter { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nested } });
            // A block at index 2 becomes Top Stud 2 in digits, while NoggingInfoVM index 14
            // becomes Roman XIV.
            var block = new NoggingBlockVm(null, false, StudType.TopStud, ConfigurationType.WoodLog, false, null, null, TypeOfNogging.Horizontal, null, null) { Index = 2 };
            var wall = new NameIRuleParameterProviderExtended { TAG = "WallFraming" };
            foreach (var p in new IRuleParameterExtendedProvider[] {
                new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 14 },
                new NoggingInfoVM { GroupName = "Group", StudsType = StudType.INVALID },
                new NoggingInfoVM { TAG = "CustomDisplayName", DisplayName = "Mine", StudsType = StudType.KingStud }, block, header })
                wall.RuleParamProvider.Add(p);
            var details = new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud" };
            // Providers on a DetailsOnStud tab keep their names, so Keep stays Keep.
            details.RuleParamProvider.Add(new NoggingInfoVM { DisplayName = "Keep", StudsType = StudType.KingStud });

            tree.SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { wall, details }, StructuralMaterialType.Wood);

            Assert.Equal(new[] { "Nogging Stud XIV", "Group", "Mine", "Top Stud 2", "Header" }, wall.RuleParamProvider.Select(p => p.DisplayName));
            Assert.Equal("King Stud I", nested.DisplayName);
            Assert.Equal("Keep", details.RuleParamProvider[0].DisplayName);
        }
    }
}
