/*
 * Tests the framing-dimensioning code on documents built in memory. Several pieces are covered in
 * turn. The first is the factory that turns a measure configuration and framing members into
 * measurement infos plus a total measure, including how it filters by view plane and front or back
 * side and how it keeps linked members. The rest are the per-category parameter list, the tag-type
 * repository, the extensible-storage schema factory, and the comparer that treats parallel lines
 * as equal. Members are framing instances with a location line and one box solid. Views look along
 * +Y with X to the right and Z up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using WelroNor.Common.Filtering.Implementations.FiltersBy;
using WelroNor.Common.Model;
using WelroNor.Common.ValueProviders.Interfaces;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations;
using WelroNor.Revit.FramingDimensioning.Common.Factories;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;
using WelroNor.Revit.FramingDimensioning.Common.Providers;
using WelroNor.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace WelroNor.Tests
{
    public class Part006DimensioningTests
    {
        /// <summary>
        /// Returns the same value on every Provide, so the factory always sees one document and one
        /// view.
        /// </summary>
        class Fixed<T> : IProvider<T> { readonly T _v; public Fixed(T v) { _v = v; } public T Provide() => _v; }

        /// <summary>
        /// Shared parameters are supplied by hand through Items, which Provide returns as they are
        /// at the time of the call.
        /// </summary>
        class SharedParams : ISharedParameterProvider
        {
            public List<SharedParameterFilterInfo> Items = new List<SharedParameterFilterInfo>();
            public IEnumerable<SharedParameterFilterInfo> Provide() => Items;
        }

        /// <summary>
        /// Category is taken from the document's category settings and Name is set before Add, so
        /// the registered element carries both.
        /// </summary>
        static T Add<T>(Document doc, T e, BuiltInCategory bic, string name) where T : Element
        {
            e.Category = doc.Settings.Categories.get_Item(bic);
            e.Name = name;
            return doc.Add(e);
        }

        /// <summary>
        /// A framing member from a to b whose geometry is one axis-aligned box from min to max. Its
        /// size along X, Y and Z sets the extents the factory measures.
        /// </summary>
        static Element Member(Document doc, XYZ a, XYZ b, XYZ min, XYZ max) =>
            Add(doc, new FamilyInstance { Location = new LocationCurve(Line.CreateBound(a, b)), Geometry = new GeometryElement(new[] { Solid.CreateBox(min, max) }) },
                BuiltInCategory.OST_StructuralFraming, "member");

        [Fact]
        public void D1_Create_MeasuresStudsVerticallyPlateHorizontallyAndTotals()
        {
            var doc = new Document();
            // Three studs stand at x = 0, 2 and 4, each 8 high. Their boxes are 0.2 wide in X and
            // 0.4 deep in Y.
            var studs = new[] { 0.0, 2, 4 }.Select(x => Member(doc, new XYZ(x, 0, 0), new XYZ(x, 0, 8), new XYZ(x - 0.1, -0.2, 0), new XYZ(x + 0.1, 0.2, 8))).ToList();
            // The plate runs along X just under the studs. Its box spans x from -0.1 to 4.1 and z
            // from -0.2 to 0.
            var plate = Member(doc, new XYZ(0, 0, -0.1), new XYZ(4, 0, -0.1), new XYZ(-0.1, -0.2, -0.2), new XYZ(4.1, 0.2, 0));
            var dimType = Add(doc, new DimensionType(), BuiltInCategory.OST_Dimensions, "Linear");
            // The view direction points from the model towards the viewer, so the viewer stands on
            // the -Y side. Seen this way the studs look vertical and the plate horizontal.
            var view = new View { RightDirection = XYZ.BasisX, UpDirection = XYZ.BasisZ, ViewDirection = -XYZ.BasisY };

            var rule = new MeasureRule { Category = (int)BuiltInCategory.OST_StructuralFraming };
            rule.CommonDetails.FilterElementsConfig.Filters.Add(new FilteringConfiguration());
            // Vertical members get the Linear dimension type. Horizontal members are measured but
            // name no type, so the plate's info is expected to carry a null DimensionType.
            rule.MeasureDetails.Add(new ViewMeasurementDetails { ViewType = ElementViewType.Vertical, Measure = true, DimensionType = new DisplayModel(dimType.UniqueId, "Linear") });
            rule.MeasureDetails.Add(new ViewMeasurementDetails { ViewType = ElementViewType.Horizontal, Measure = true });
            var config = new MeasureConfiguration { Rules = { rule } };
            // Only the horizontal total is given a type, so the result's vertical total type stays
            // null.
            config.Settings.TotalMeasureDetails.HorizontalDimensionType = new DisplayModel(dimType.UniqueId, "Linear");

            var result = new SystemMeasurementInfoFactoryByConfiguration(config, new Fixed<Document>(doc), new Fixed<View>(view),
                    new SmartDimensionsAvailableParametersProvider(doc, new SharedParams()))
                .Create(studs.Append(plate).Select(e => new ElementOrLinkedElement(e)).ToList());

            // Infos come out in the order of the rule's MeasureDetails, one for each view type
            // that has matching members.
            Assert.Equal(new[] { ElementViewType.Vertical, ElementViewType.Horizontal }, result.MeasurementInfos.Select(i => i.ElementPositionInView));
            var studInfo = result.MeasurementInfos[0];
            var plateInfo = result.MeasurementInfos[1];
            Assert.Equal(studs, studInfo.Elements.Select(m => m.Element.Instance));
            Assert.Equal(new[] { plate }, plateInfo.Elements.Select(m => m.Element.Instance));
            // As asserted, studs are measured along -X, across their row, and the plate along +Z,
            // across its thickness.
            Assert.True(studInfo.MeasurementStrategy.MeasureDirection.IsAlmostEqualTo(-XYZ.BasisX));
            Assert.True(plateInfo.MeasurementStrategy.MeasureDirection.IsAlmostEqualTo(XYZ.BasisZ));
            Assert.Same(dimType, studInfo.DimensionType);
            Assert.Null(plateInfo.DimensionType);
            Assert.True(studInfo.IncludeTotal && plateInfo.IncludeTotal);
            Assert.Equal(rule.ID.ToString(), studInfo.RuleId);

            var total = Assert.IsType<ElementsSystemMeasure>(Assert.Single(result.TotalMeasurables));
            // Four measures match the three studs plus the plate.
            Assert.Equal(4, total.Measures.Count);
            // Worked extents: length 4.2 is the X span from -0.1 to 4.1, and width 8.2 is the Z
            // span from -0.2 to 8.
            Assert.Equal(4.2, total.LengthCurve.Length, 9);
            Assert.Equal(8.2, total.WidthCurve.Length, 9);
            // Each info reuses the total's curve for its measuring direction as its dimension
            // line. Studs measured along X share LengthCurve, and the plate measured along Z
            // shares WidthCurve.
            Assert.Same(total.LengthCurve, studInfo.MeasurementStrategy.DimensionLine);
            Assert.Same(total.WidthCurve, plateInfo.MeasurementStrategy.DimensionLine);
            Assert.Same(dimType, result.HorizontalDimensionType);
            Assert.Null(result.VerticalDimensionType);
        }

        /// <summary>
        /// Expected names list the kept members in input order. With the section plane at y = 0,
        /// only A's box (y -0.2 to 0.2) crosses it. C lies on the viewer's side and B beyond. As
        /// the OnlyBack case shows, A counts as back, not front.
        /// </summary>
        [Theory]
        [InlineData(IncludeElementsForMeasure.Intersecting, MeasureFrontBackElements.All, "A")]
        [InlineData(IncludeElementsForMeasure.NotIntersecting, MeasureFrontBackElements.All, "BC")]
        [InlineData(IncludeElementsForMeasure.All, MeasureFrontBackElements.OnlyFront, "C")]
        [InlineData(IncludeElementsForMeasure.All, MeasureFrontBackElements.OnlyBack, "AB")]
        public void D1_Create_KeepsElementsByViewPlaneAndSide(IncludeElementsForMeasure include, MeasureFrontBackElements side, string expected)
        {
            var doc = new Document();
            // A sits on the plane at y = 0, B at y = 1.2 and C at y = -1.2. Members stand side by
            // side in X at 0, 1 and 2, in dictionary order.
            var y = new Dictionary<string, double> { ["A"] = 0, ["B"] = 1.2, ["C"] = -1.2 };
            var elements = y.Select((p, i) =>
            {
                var e = Member(doc, new XYZ(i, p.Value, 0), new XYZ(i, p.Value, 8), new XYZ(i - 0.1, p.Value - 0.2, 0), new XYZ(i + 0.1, p.Value + 0.2, 8));
                e.Name = p.Key;
                return new ElementOrLinkedElement(e);
            }).ToList();
            var rule = new MeasureRule { Category = (int)BuiltInCategory.OST_StructuralFraming };
            rule.CommonDetails.IncludeElements = include;
            rule.CommonDetails.SectionViewAdditionalFilter = side;
            rule.MeasureDetails.Add(new ViewMeasurementDetails { ViewType = ElementViewType.Vertical, Measure = true });
            var view = new View { RightDirection = XYZ.BasisX, UpDirection = XYZ.BasisZ, ViewDirection = -XYZ.BasisY };

            var result = new SystemMeasurementInfoFactoryByConfiguration(new MeasureConfiguration { Rules = { rule } }, new Fixed<Document>(doc),
                new Fixed<View>(view), new SmartDimensionsAvailableParametersProvider(doc, new SharedParams())).Create(elements);

            Assert.Equal(expected, string.Concat(Assert.Single(result.MeasurementInfos).Elements.Select(m => m.Element.Instance.Name)));
        }

        [Fact]
        public void D1_Create_MeasuresLinkedElementWithHostIdApart_NoRulesNoInfos()
        {
            Document doc = new Document(), linkDoc = new Document();
            var hostStud = Member(doc, XYZ.Zero, new XYZ(0, 0, 8), new XYZ(-0.1, -0.2, 0), new XYZ(0.1, 0.2, 8));
            var linkedStud = Member(linkDoc, new XYZ(2, 0, 0), new XYZ(2, 0, 8), new XYZ(1.9, -0.2, 0), new XYZ(2.1, 0.2, 8));
            // Both documents give their stud the same integer id. Keeping both members in the
            // expected list shows the factory does not merge elements by id when one comes through
            // a link.
            Assert.Equal(hostStud.Id.IntegerValue, linkedStud.Id.IntegerValue);
            // The link instance is added to the host document, while the linked stud lives in
            // linkDoc.
            var elements = new[] { new ElementOrLinkedElement(hostStud), new ElementOrLinkedElement(linkedStud, doc.Add(new RevitLinkInstance())) };
            var rule = new MeasureRule { Category = (int)BuiltInCategory.OST_StructuralFraming };
            rule.MeasureDetails.Add(new ViewMeasurementDetails { ViewType = ElementViewType.Vertical, Measure = true });
            var view = new View { RightDirection = XYZ.BasisX, UpDirection = XYZ.BasisZ, ViewDirection = -XYZ.BasisY };
            SystemMeasurementInfo Create(MeasureConfiguration config) => new SystemMeasurementInfoFactoryByConfiguration(config, new Fixed<Document>(doc),
                new Fixed<View>(view), new SmartDimensionsAvailableParametersProvider(doc, new SharedParams())).Create(elements);

            Assert.Equal(new[] { hostStud, linkedStud }, Assert.Single(Create(new MeasureConfiguration { Rules = { rule } }).MeasurementInfos).Elements.Select(m => m.Element.Instance));
            // A configuration with no rules gives no infos at all, even though both members are
            // framing.
            Assert.Empty(Create(new MeasureConfiguration()).MeasurementInfos);
        }

        [Fact]
        public void D2_AvailableParameters_PerCategorySortedWithoutEmptyWithShared()
        {
            var doc = new Document();
            // Created for its side effect: the constructor makes itself the active UI document of
            // the document's application. The object itself is not kept.
            new UIDocument(doc);
            var type = Add(doc, new FamilySymbol(), BuiltInCategory.OST_StructuralFraming, "C24 45x145");
            type.AddParameter("Width", StorageType.Double, 0.15);
            type.AddParameter("Material", StorageType.String, "C24");
            var stud = Add(doc, new FamilyInstance { TypeId = type.Id }, BuiltInCategory.OST_StructuralFraming, "stud");
            stud.AddParameter("Comments", StorageType.String, "x");
            var barType = Add(doc, new FamilySymbol(), BuiltInCategory.OST_Rebar, "bar");
            barType.AddParameter("Diameter", StorageType.Double, 0.03);
            Add(doc, new FamilyInstance { TypeId = barType.Id }, BuiltInCategory.OST_Rebar, "rebar").AddParameter("Bar Length", StorageType.Double, 1.0);
            var shared = new SharedParams();
            // The shared list holds Zone and the name of EmptyFilterBy. As the asserts show, the
            // EmptyFilterBy name is left out of every category list, while Zone appears for
            // framing and walls.
            foreach (var name in new[] { "Zone", new EmptyFilterBy<Element, Parameter>().Name })
                shared.Items.Add(new SharedParameterFilterInfo { Parameter = name, Categories = new[] { (int)BuiltInCategory.OST_StructuralFraming, (int)BuiltInCategory.OST_Rebar, (int)BuiltInCategory.OST_Walls } });

            var provider = new SmartDimensionsAvailableParametersProvider(doc, shared);

            string[] Names(BuiltInCategory c) => provider.GetForCatagory((int)c).Select(f => f.Name).ToArray();
            // Names come back sorted. For framing they are the type's Material and Width plus the
            // shared Zone.
            Assert.Equal(new[] { "Material", "Width", "Zone" }, Names(BuiltInCategory.OST_StructuralFraming));
            Assert.Equal(new[] { "Bar Length", "Diameter" }, Names(BuiltInCategory.OST_Rebar));
            Assert.Equal(new[] { "Zone" }, Names(BuiltInCategory.OST_Walls));
            // Floors has no elements and no shared entries, so its list is empty. Views is never
            // asked for, so the cache holds no entry for it.
            Assert.Empty(Names(BuiltInCategory.OST_Floors));
            Assert.False(provider.CachedParametersByCategory.ContainsKey((int)BuiltInCategory.OST_Views));
        }

        [Fact]
        public void D3_TagTypes_SortedNoneFirst_FoundAndMissed()
        {
            var doc = new Document();
            var tagB = Add(doc, new FamilySymbol(), BuiltInCategory.OST_RebarTags, "Tag B");
            var tagA = Add(doc, new FamilySymbol(), BuiltInCategory.OST_RebarTags, "Tag A");
            Add(doc, new FamilySymbol(), BuiltInCategory.OST_StructuralFraming, "Beam");
            var repo = new TagTypesRepository(new Fixed<Document>(doc));

            // The None entry comes first, then the rebar tag types sorted by name. The framing
            // type Beam is left out.
            Assert.Equal(new[] { DisplayModel.GetNone().Name, "Tag A", "Tag B" }, repo.Get().Select(m => m.Name));
            string found = null, missed = null;
            // Get by unique id returns a value whose Do runs the action only on a match, so found
            // is set and missed stays null.
            repo.Get(tagB.UniqueId).Do(m => found = m.Name);
            repo.Get("unknown").Do(m => missed = m.Name);
            Assert.Equal("Tag B", found);
            Assert.Null(missed);
            Assert.Same(tagA, repo.GetTagType(tagA.UniqueId));
            Assert.Null(repo.GetTagType("unknown"));
        }

        [Fact]
        public void D4_SchemaFactory_PublicNamedSchemaWithMapField()
        {
            var guid = Guid.NewGuid();
            var schema = new SchemaFactory("Dimensions").Create(guid);
            // Both access levels are public. The field called name maps Guid keys to string values
            // by default, and Create<int> changes only the value type.
            Assert.Equal(("Dimensions", guid, AccessLevel.Public, AccessLevel.Public), (schema.SchemaName, schema.GUID, schema.ReadAccessLevel, schema.WriteAccessLevel));
            Assert.Equal((typeof(Guid), typeof(string)), (schema.GetField("name").KeyType, schema.GetField("name").ValueType));
            Assert.Equal(typeof(int), new SchemaFactory("Ints").Create<int>(guid).GetField("name").ValueType);
        }

        /// <summary>
        /// Line a runs from the origin along +X. The cases are b from (5,5) to (3,5) along -X, from
        /// (2,7) to (9,7) along +X, and from (0,0) to (0,1) along +Y. Opposite and same directions
        /// count as equal, while the perpendicular one does not. Equal pairs must also hash equal.
        /// </summary>
        [Theory]
        [InlineData(5, 5, 3, 5, true)]   // opposite
        [InlineData(2, 7, 9, 7, true)]   // parallel
        [InlineData(0, 0, 0, 1, false)]  // crossing
        public void D5_ParallelLinesDirection(double x0, double y0, double x1, double y1, bool equal)
        {
            var cmp = new ParallelLinesDirectionEqualityComparer();
            var a = Line.CreateBound(XYZ.Zero, XYZ.BasisX);
            var b = Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0));
            Assert.Equal(equal, cmp.Equals(a, b));
            if (equal) Assert.Equal(cmp.GetHashCode(a), cmp.GetHashCode(b));
        }
    }
}
