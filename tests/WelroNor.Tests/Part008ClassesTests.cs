/*
 * Runs the frame group tools against an in-memory Revit document. FramedWall and FrameGroup build
 * a group from a sloped or rectangular wall and a box wall, each wall hosting one stud. Later
 * groups made with typeOf share the first group's type, as placed copies do. The tests cover
 * taking a picked wall out of a group, rebuilding an ungrouped group with extra members, and
 * telling mirrored copies from plain ones. They also cover finding where a vertical line crosses a
 * profile, building a nogging view model and a few small settings classes.
 * GlobalTransaction.Current and GLOBAL_STATE.FRAME_HOST_TYPE are static, so tests reset them to
 * avoid leftovers from other tests.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Create.Persistance;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.GroupUpdater;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.Update;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model;
using WelroNor.Revit.FramingExtensions4D.Classes.Intersect;
using WelroNor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using WelroNor.Revit.FramingExtensions4D.Classes.Profile;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;
using Xunit;

namespace WelroNor.Tests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so the constructor below runs before each one,
    /// including each Theory row.
    /// </summary>
    public class Part008ClassesTests
    {
        // the wall tool frames walls; other tests may leave another tool's kind set
        public Part008ClassesTests() { GLOBAL_STATE.FRAME_HOST_TYPE = TOOL_FRAME_HOST_TYPE.WALL; }

        // A wall along +X from start, its outline given as (along, height) corners, with one stud hosted by it.
        static List<Element> FramedWall(Document doc, XYZ start, double length, params double[] uv)
        {
            // The location line runs length units along +X from start. The outline corners are
            // offsets from start in X and Z, with Y fixed at 0, so the outline lies in the wall's
            // own vertical plane.
            var wall = doc.Add(new Wall { Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Walls),
                Location = new LocationCurve(Line.CreateBound(start, start + XYZ.BasisX * length)) });
            // uv is a flat list of (along, height) pairs, so the loop steps by two, and each pass
            // draws one edge from corner i / 2 to the next corner. uv needs an even count, since
            // an odd one makes uv[i + 1] run past the end.
            for (int i = 0; i < uv.Length; i += 2)
            {
                // j wraps to 0 on the last corner, so the last edge closes the outline. For Rect,
                // i = 6 gives j = 8 % 8 = 0, joining (0, 9) back to (0, 0).
                int j = (i + 2) % uv.Length;
                wall.Profile.Append(Line.CreateBound(start + new XYZ(uv[i], 0, uv[i + 1]), start + new XYZ(uv[j], 0, uv[j + 1])));
            }
            // The stud is a structural framing instance hosted by the wall, and the list returns
            // the wall first, then its stud.
            var stud = doc.Add(new FamilyInstance { Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming), Host = wall });
            return new List<Element> { wall, stud };
        }

        /// <summary>
        /// Sloped runs its top from height 10 at the start down to 8 at the far end. SlopedMirrored
        /// is the same shape flipped end to end, from 8 up to 10, with its corners listed in the
        /// opposite turning order. Rect (10 by 9) and Box (6 by 9) look the same when flipped,
        /// which the tests rely on for copies that must not count as mirrored.
        /// </summary>
        static readonly double[] Sloped = { 0, 0, 10, 0, 10, 8, 0, 10 }, SlopedMirrored = { 10, 0, 0, 0, 0, 8, 10, 10 }, Rect = { 0, 0, 10, 0, 10, 9, 0, 9 }, Box = { 0, 0, 6, 0, 6, 9, 0, 9 };

        // A group of a sloped wall and a box wall at x; a copy joins the first group's type.
        static Group FrameGroup(Document doc, double x, double[] sloped, Group typeOf = null)
        {
            // Each group has four members: the 10-long wall on the given outline plus its stud at
            // (x, 0, 0), and the 6-long Box wall plus its stud at (x, 5, 0).
            var ids = FramedWall(doc, new XYZ(x, 0, 0), 10, sloped).Concat(FramedWall(doc, new XYZ(x, 5, 0), 6, Box)).Select(e => e.Id).ToList();
            var group = GroupUtils.NewGroup(doc, ids);
            // For a copy, the fresh group type NewGroup made is deleted and the group switches to
            // typeOf's type, so both groups share one GroupType. group goes by ref so the caller
            // gets the group as it stands after the type change.
            if (typeOf != null)
            {
                doc.Delete(group.TypeId);
                ElementInfoUtils.ChangeTypeId(ref group, typeOf.TypeId);
            }
            else group.GroupType.Name = "Frames";
            return group;
        }

        /// <summary>
        /// Returns the i-th wall among the group's elements, in the order GetAllGroupElements
        /// yields them. The F3 comment treats index 0 as the wall built from the outline argument.
        /// </summary>
        static Element Wall(Group g, int i) => GroupUtils.GetAllGroupElements(g).OfType<Wall>().ElementAt(i);

        [Fact]
        public void F1_RemoveFromGroup_TakesPickedWallOutAndRetypesCopies()
        {
            // picked in the original group, then in a moved copy: plain rectangular walls read the same
            // mirrored, and the copy is still not refused
            foreach (bool inCopy in new[] { false, true })
            {
                // The static current transaction is cleared on each pass, so neither pass starts
                // inside one left from the other pass or another test.
                GlobalTransaction.Current = null;
                var doc = new Document();
                // g2 is a copy of g1 placed at x = 20. Both use Rect, so picking in either group
                // is expected to succeed.
                Group g1 = FrameGroup(doc, 0, Rect), g2 = FrameGroup(doc, 20, Rect, g1);
                Group source = inCopy ? g2 : g1, other = inCopy ? g1 : g2;
                ElementId oldType = g1.TypeId;
                Element kept = Wall(source, 0), picked = Wall(source, 1), otherWall = Wall(other, 0);
                var uiDoc = new UIDocument(doc);
                // The preset pick is what Prompt's selection receives, so the command runs without
                // interaction.
                uiDoc.Selection.PresetPicks.Add(picked);

                Assert.Equal(Result.Succeeded, new RemoveFromGroup(uiDoc, "t").Prompt());

                // The group is read back through the kept wall because the old group type no
                // longer exists after the command, so g1's and g2's old types can't be used.
                Group rebuilt = kept.GetGroup();
                Assert.Equal(ElementId.InvalidElementId, picked.GroupId);
                // Four members drop to two: the kept wall and its stud, so the picked wall's stud
                // leaves along with it.
                Assert.Equal(2, rebuilt.GetMemberIds().Count);
                Assert.Equal("Frames", rebuilt.GroupType.Name);
                Assert.Null(doc.GetElement(oldType));
                // The group that was not picked in is moved onto the rebuilt type, keeping all
                // copies on one type.
                Assert.Equal(rebuilt.TypeId, otherWall.GetGroup().TypeId);
                // The other group's MainGroupUniqueId is checked only when picking in the
                // original, where it must point at the rebuilt group.
                if (!inCopy)
                {
                    Assert.Equal(rebuilt.UniqueId, new FrameGroupInfoProvider().GetValue(otherWall.GetGroup()).MainGroupUniqueId);
                }
            }
        }

        [Fact]
        public void F1_RemoveFromGroup_RefusesMirroredCopy()
        {
            var doc = new Document();
            Group g1 = FrameGroup(doc, 0, Sloped), g2 = FrameGroup(doc, 20, SlopedMirrored, g1);
            var uiDoc = new UIDocument(doc);
            // The pick is the sloped wall of the flipped copy, whose outline differs from g1's
            // when mirrored.
            uiDoc.Selection.PresetPicks.Add(Wall(g2, 0));
            // TaskDialog.Shown is a static record, so it is cleared to make Single see only this
            // test's dialog.
            TaskDialog.Shown.Clear();

            new RemoveFromGroup(uiDoc, "t").Prompt();

            Assert.Contains("mirrored", TaskDialog.Shown.Single().Text);
            // All four members stay and g2 keeps g1's type, so a refused removal changes neither
            // group.
            Assert.Equal(4, g2.GetMemberIds().Count);
            Assert.Equal(g1.TypeId, g2.TypeId);
        }

        [Fact]
        public void F2_ReCreateGroup_KeepsPlaceAndFrameInfo()
        {
            GlobalTransaction.Current = null;
            var doc = new Document();
            Group g1 = FrameGroup(doc, 0, Sloped), g2 = FrameGroup(doc, 20, Sloped, g1);
            // Frame info built from g1 is stored on g2, so the test can check the very same object
            // comes back on the rebuilt group.
            var info = new FrameGroupInfo(g1);
            new FrameGroupInfoProvider().SetValue(g2, info);
            XYZ g1Origin = ((LocationPoint)g1.Location).Point, g2Origin = ((LocationPoint)g2.Location).Point;
            // The state is captured while g2 still exists, and ReCreateGroup is given this state
            // rather than g2.
            var state = new GroupState(g2);
            Element member = Wall(g2, 0), copyMember = Wall(g1, 0);
            g2.UngroupMembers();
            // An instance at x = 40, in no group, is passed as an extra member.
            var extra = doc.Add(new FamilyInstance { Location = new LocationPoint(new XYZ(40, 0, 0)) });

            new GroupModifier(doc, state, "t").ReCreateGroup(new[] { extra });

            Group rebuilt = member.GetGroup();
            // Five members: the four that were ungrouped plus the extra instance.
            Assert.Equal(5, rebuilt.GetMemberIds().Count);
            Assert.Same(info, new FrameGroupInfoProvider().GetValue(rebuilt));
            Assert.Equal("Frames", rebuilt.GroupType.Name);
            Assert.Equal(rebuilt.TypeId, copyMember.GetGroup().TypeId);
            // The copy from g1 must shift by the same offset the rebuilt origin moved from g2's.
            // For example, if the rebuilt origin lands at g2Origin + (3, 0, 0), g1's group must
            // sit at g1Origin + (3, 0, 0).
            XYZ delta = ((LocationPoint)rebuilt.Location).Point - g2Origin;
            Assert.True(((LocationPoint)copyMember.GetGroup().Location).Point.IsAlmostEqualTo(g1Origin + delta));
        }

        [Fact]
        public void F3_UnmirroredFinder_TellsMirroredAndPlainCopiesApart()
        {
            var doc = new Document();
            // mirrored uses the flipped sloped outline and plain repeats the original, and both
            // are copies on g1's type.
            Group g1 = FrameGroup(doc, 0, Sloped), mirrored = FrameGroup(doc, 20, SlopedMirrored, g1), plain = FrameGroup(doc, 40, Sloped, g1);
            // its first host matches no original host; its box wall, like plain's, reads the same mirrored
            Group odd = FrameGroup(doc, 60, Rect, g1);

            // By default, only the copy whose sloped wall differs when flipped is returned.
            Assert.Equal(new[] { mirrored.Id }, UnmirroredFinder.GetMirroredGroups(g1).Select(g => g.Id));
            // Passing true returns every copy other than g1, in creation order.
            Assert.Equal(new[] { mirrored.Id, plain.Id, odd.Id }, UnmirroredFinder.GetMirroredGroups(g1, true).Select(g => g.Id));
            // Comparing g1 with itself gives true.
            Assert.True(UnmirroredFinder.GetMirroredGroups(g1, g1));
            // odd appears in neither the default mirrored list nor this list, so the two results
            // do not complement each other.
            Assert.Equal(new[] { plain.Id }, UnmirroredFinder.GetNonMirroredGroups(g1).Select(g => g.Id));
            var finder = new UnmirroredFinder();
            FramingHost unused;
            // Per host, only the sloped wall of the mirrored copy is flagged, and the same wall in
            // plain or in g1 is not. The out value is not checked.
            Assert.True(finder.IsFrameHostInMirroredGroup(new FramingHost((HostObject)Wall(mirrored, 0)), mirrored, out unused));
            Assert.False(finder.IsFrameHostInMirroredGroup(new FramingHost((HostObject)Wall(plain, 0)), plain, out unused));
            Assert.False(finder.IsFrameHostInMirroredGroup(new FramingHost((HostObject)Wall(g1, 0)), g1, out unused));
        }

        [Fact]
        public void F5_ProvideIntersection_GivesLowestAndHighestCrossingOnPlane()
        {
            // The profile lies in the y = 0 plane. Its bottom edge runs along z = 0 from x = 0 to
            // 4, and its top edge rises from z = 2 at x = 0 to z = 3 at x = 4.
            var profile = new CurveArray();
            XYZ[] corners = { new XYZ(0, 0, 0), new XYZ(4, 0, 0), new XYZ(4, 0, 3), new XYZ(0, 0, 2) };
            for (int i = 0; i < 4; i++) profile.Append(Line.CreateBound(corners[i], corners[(i + 1) % 4]));
            // The datum plane passes through the origin with normal +Y, which is the profile's own
            // plane.
            var provider = new ProfileIntersectionProvider(profile, new FrameDatumPlane(XYZ.Zero, XYZ.BasisY));
            XYZ start, end;

            // The line starts off the plane at y = 0.5 and below the profile, yet both crossings
            // come back at y = 0. The bottom is at z = 0, and the top is at z = 2 + (3 − 2) × 1 /
            // 4 = 2.25.
            provider.ProvideIntersection(null, new XYZ(1, 0.5, -5), XYZ.BasisZ, out start, out end);
            // The message prints both points if the check fails.
            Assert.True(start.IsAlmostEqualTo(new XYZ(1, 0, 0)) && end.IsAlmostEqualTo(new XYZ(1, 0, 2.25)), start + " " + end);

            // At x = 9 the line misses the profile, which spans x from 0 to 4, and both outs come
            // back null instead of keeping the earlier points.
            provider.ProvideIntersection(null, new XYZ(9, 0, 0), XYZ.BasisZ, out start, out end);
            Assert.Null(start);
            Assert.Null(end);
        }

        [Fact]
        public void F6_CreateStandard_BuildsNoggingVmFromSettingsAndFrame()
        {
            var settings = new AdditionalElementCreateData();
            // The frame is a WoodLog configuration with formulas for wood elements switched on.
            var frame = new TotalFrame { ConfigurationType = ConfigurationType.WoodLog };
            frame.CommonWallFrameInfo.ToolsSettings.EnableFormulasForWoodElements = true;

            var vm = HorizontalAdditonalNoggingVmFactory.CreateStandard(settings, frame, null, true, new Document(), FormShowReason.Edit, new Prism.Events.EventAggregator());

            // The view model keeps the settings' own Block object, not a copy.
            Assert.Same(settings.NoggingSettings.Block, vm.Block);
            // The stud type is KingStud, the nogging is horizontal and not for an opening, and
            // extend-ends is enabled.
            Assert.Equal((StudType.KingStud, ConfigurationType.WoodLog, TypeOfNogging.Horizontal, false, true), (vm.StudsType, vm.ConfigurationType, vm.TypeOfNogging, vm.IsOpeningNogging, vm.ExtendEndsEnabled));
            // The additional element carries the show reason from the call and the wood flag and
            // configuration type from the frame.
            Assert.Equal((FormShowReason.Edit, true, ConfigurationType.WoodLog), (vm.AdditionalElement.showReason, vm.AdditionalElement.IsForWood, vm.AdditionalElement.ConfigType));
            Assert.Same(settings, vm.AdditionalElement.Setting);
        }

        [Fact]
        public void F8_ConfigurationNaming_RaisesChangeNotices()
        {
            var naming = new ConfigurationNaming("Old");
            var raised = new List<string>();
            naming.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            // Each setter raises one notice named after its property, in assignment order. The
            // constructor's "Old" ran before the handler was attached, so it adds nothing.
            naming.NewName = "New";
            naming.OverwriteExisting = true;
            Assert.Equal(new[] { "NewName", "OverwriteExisting" }, raised);
        }

        /// <summary>
        /// The result is true only when one side has exactly one segment and the other has none.
        /// (1, 0) and (0, 1) pass, while (1, 1), (2, 0) and (0, 0) fail.
        /// </summary>
        [Theory]
        [InlineData(1, 0, true)]
        [InlineData(0, 1, true)]
        [InlineData(1, 1, false)]
        [InlineData(2, 0, false)]
        [InlineData(0, 0, false)]
        public void F8_IsTopOrBottomSegmentSingleOne(int left, int right, bool expected)
        {
            Assert.Equal(expected, new LeftRightManager(left, right).IsTopOrBottomSegmentSingleOne());
        }

        [Fact]
        public void F8_GetFirstCommonTypeInfoBase_TakesFirstItemsType()
        {
            var settings = new PlateSettings();
            // With no Block set, the result is null.
            Assert.Null(settings.GetFirstCommonTypeInfoBase());
            settings.Block = new CustomConnectionBase { Definition = new CustomConnectionDefinition { Items = new List<CustomConnectionItem> {
                new CustomConnectionItem { TypeDefinition = new CustomConnectionTypeDefinition { TypeName = "45x95" } },
                new CustomConnectionItem { TypeDefinition = new CustomConnectionTypeDefinition { TypeName = "other" } } } } };
            // Of two items, the first item's type definition is returned, so the result is "45x95"
            // and not "other".
            Assert.Equal("45x95", settings.GetFirstCommonTypeInfoBase().TypeName);
        }
    }
}
