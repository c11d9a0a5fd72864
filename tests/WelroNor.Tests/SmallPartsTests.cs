/*
 * Checks small standalone pieces one at a time: equality of a guid-and-name entry, CNC
 * connection-type predicates, a localized description attribute, a failure preprocessor,
 * virtual-grid grouping, an element provider by class, a line comparer and an empty cuts
 * collector. Each test builds its own inputs, mostly in a new in-memory Document. The only shared
 * state is the static TaskDialog record, which the failure test clears first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using WelroNor.Common.ValueProviders.Implementations.ElementValues;
using WelroNor.CommonControls.DTO;
using WelroNor.ElementExtentions.StorageClasses.CNC.DataClasses.Connections;
using WelroNor.Geometry;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using WelroNor.Revit.Extentions.Forms;
using WelroNor.Revit.Extentions.InsertElements.VirtualGrid;
using WelroNor.SplitExtentions.HelperClasses;
using Xunit;

namespace WelroNor.Tests
{
    public class SmallPartsTests
    {
        [Fact]
        public void C1_EntryGuidAndName_EqualByGuidAlone()
        {
            var a = new EntryGuidAndName { Guid = "g1", Name = "A" };
            var b = new EntryGuidAndName { Guid = "g1", Name = "B" };
            // Equality and hash code go by Guid alone, so different names still compare equal.
            // ToString gives "Name - Guid".
            Assert.True(a.Equals((object)b));
            Assert.False(a.Equals(new EntryGuidAndName { Guid = "g2", Name = "A" }));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.Equal("A - g1", a.ToString());
        }

        /// <summary>
        /// Lists the enum members that match the predicate, comma-joined in declaration order, so
        /// each assert also fixes that order.
        /// </summary>
        static string Members(Func<CncConnectionType, bool> predicate) =>
            string.Join(",", Enum.GetValues<CncConnectionType>().Where(predicate));

        [Fact]
        public void E1_CncConnectionType_Predicates()
        {
            // SBE_* members are stud start points and STE_* members are stud end points. The _PEL
            // and _PEN members of both count as plate end points, and the SM_* pairs split into
            // plate start, plate end, stud-with-stud start and stud-with-stud end.
            Assert.Equal("SBE_PEL,SBE_PEN,SBE_PML,SBE_PMN", Members(c => c.IsStudStartPoint()));
            Assert.Equal("STE_PEL,STE_PEN,STE_PML,STE_PMN", Members(c => c.IsStudEndPoint()));
            Assert.Equal("SBE_PEL,SBE_PEN,STE_PEL,STE_PEN", Members(c => c.IsPlateOneOfEndPoints()));
            Assert.Equal("SM_PSEL,SM_PSEN", Members(c => c.IsPlateStartPoint()));
            Assert.Equal("SM_PEEL,SM_PEEN", Members(c => c.IsPlateEndPoint()));
            Assert.Equal("SM_SSEL,SM_SSEN", Members(c => c.IsStudWithStudStartPoint()));
            Assert.Equal("SM_SEEL,SM_SEEN", Members(c => c.IsStudWithStudEndPoint()));
        }

        [Fact]
        public void L1_LocalizedAttribute_Description()
        {
            // With "<" and ">" given, the description is wrapped as "<Length>". Without them, it
            // is the bare default text. The key "Split.Length" does not appear in either result.
            Assert.Equal("<Length>", new LocalizedAttributeSplitExtensions("Split.Length", "Length", "<", ">").Description);
            Assert.Equal("Length", new LocalizedAttributeSplitExtensions("Split.Length", "Length").Description);
        }

        /// <summary>
        /// The int sets how many resolution entries the warning has. An unlisted failure with three
        /// entries rolls back and shows the error dialog. CannotMakeTypeCB rolls back with no
        /// dialog even with zero entries, and two entries let processing continue.
        /// </summary>
        [Theory]
        [InlineData("other", 3, "ProceedWithRollBack", true)]
        [InlineData("cannotMakeType", 0, "ProceedWithRollBack", false)]
        [InlineData("other", 2, "Continue", false)]
        public void R1_CantReplaceWarningSwallower(string failure, int attempts, string expected, bool dialog)
        {
            // A new random Guid gives a failure id that matches no built-in failure.
            var id = failure == "cannotMakeType" ? BuiltInFailures.FamilyFailures.CannotMakeTypeCB : new FailureDefinitionId(Guid.NewGuid());
            var message = new FailureMessageAccessor(id, FailureSeverity.Warning, "", Enumerable.Repeat(FailureResolutionType.Default, attempts).ToArray());
            // The dialog record is static, so it is cleared before the call.
            TaskDialog.Shown.Clear();
            var result = new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(new[] { message }));
            Assert.Equal(expected, result.ToString());
            Assert.Equal(dialog, TaskDialog.Shown.Contains(("Error", "Cannot resolve failures - transaction will be rolled back.")));
        }

        [Fact]
        public void R2_VirtualGrid_GroupElements_InSpaceAndGroup()
        {
            var doc = new Document();
            Space space = doc.Add(new Space()), other = doc.Add(new Space());
            Element group = doc.Add(new Element { Name = "VG1" }), group2 = doc.Add(new Element { Name = "VG2" });
            // Only this instance is both in space and in group VG1. A same-space instance in VG2,
            // one in another space and one with no space are all left out.
            var hit = doc.Add(new FamilyInstance { Space = space, GroupId = group.Id });
            doc.Add(new FamilyInstance { Space = space, GroupId = group2.Id });
            doc.Add(new FamilyInstance { Space = other, GroupId = group.Id });
            doc.Add(new FamilyInstance { GroupId = group.Id });
            var manager = new VirtualGridGroupingManager();
            Assert.Equal(new[] { hit }, manager.GetGroupElementsVG(space, "VG1"));
            // A group name that no element uses gives an empty result.
            Assert.Empty(manager.GetGroupElementsVG(space, "none"));
        }

        [Fact]
        public void V1_ElementsProviderOfType_ElementsOfThatClass()
        {
            var doc = new Document();
            var wall = doc.Add(new Wall());
            doc.Add(new FamilyInstance());
            var floor = doc.Add(new Floor());
            // Provide keeps the elements whose class derives from HostObject, the wall and the
            // floor, in document order, and drops the FamilyInstance.
            Assert.Equal(new Element[] { wall, floor }, new ElementsProviderOfType(typeof(HostObject)).Provide(doc));
        }

        [Fact]
        public void G1_LineComparer_EqualLinesHashAlike()
        {
            XYZ p = new XYZ(0, 0, 0), q = new XYZ(1, 2, 0);
            // The comparer treats a line and its reverse as equal and hashes them alike, so three
            // adds leave one entry.
            var set = new HashSet<Line>(new LineComparer()) { Line.CreateBound(p, q), Line.CreateBound(p, q), Line.CreateBound(q, p) };
            Assert.Single(set);
            Assert.Contains(Line.CreateBound(q, p), set);
            // A line whose end differs only in Z is not contained.
            Assert.DoesNotContain(Line.CreateBound(p, new XYZ(1, 2, 1)), set);
        }

        [Fact]
        public void A1_CutsPrecollectorEmpty_ReturnsItsOwnList()
        {
            var collector = new CutsPrecollectorEmpty();
            // The collector hands back its own Cuts object rather than a new list, and null for
            // both arguments is accepted.
            Assert.Same(collector.Cuts, collector.CollectPossibleCuts(null, null));
        }
    }
}
