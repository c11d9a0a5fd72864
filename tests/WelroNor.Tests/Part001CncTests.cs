/*
 * Exercises several CNC export pieces in isolation. BTLx processings, particle systems and BVX
 * operations are each written to XML with XmlSerializer and read back. It also covers the mapping
 * between cut positions and reference side numbers, the BTL file name built from parsed hosts, the
 * WUP provider, and the factory that pairs a parsed beam with its cuts. Small local classes give
 * the least behaviour the interfaces of those pieces need.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BTLxXml;
using BTLxXml_11;
using WelroNor.CncUtils.Model.FileNamimg.Providers;
using WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations;
using WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas;
using WelroNor.CncWood.Service.CncDataFormat;
using WelroNor.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers;
using WelroNor.CncWood.Service.DataService;
using WelroNor.CncWood.Service.Frame.LayeredFrame.Parsed;
using WelroNor.ElementExtentions;
using WelroNor.GeometryAnalyzer.Enums;
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using Xunit;

namespace WelroNor.Tests
{
    public class Part001CncTests
    {
        /// <summary>
        /// The serializer is built for the declared T, not the runtime type. A derived value passed
        /// as its base therefore serializes only if the base declares it, for example through
        /// XmlInclude. The type marker written then brings the derived type back on reading. The
        /// XML text is handed out so tests can inspect it.
        /// </summary>
        static T RoundTrip<T>(T value, out string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            xml = writer.ToString();
            return (T)serializer.Deserialize(new StringReader(xml));
        }

        [Fact]
        public void X1_ProcessingReadsBackAsItsConcreteType()
        {
            // PlaningType goes in typed as ProcessingBaseType. The text must name PlaningType, and
            // IsType then proves the concrete type and its three values survived the round trip.
            var back = RoundTrip<ProcessingBaseType>(new PlaningType { Name = "plane", Process = BooleanType.no, StartLimited = BooleanType.yes }, out var xml);

            Assert.Contains("PlaningType", xml);
            var planing = Assert.IsType<PlaningType>(back);
            Assert.Equal(("plane", BooleanType.no, BooleanType.yes), (planing.Name, planing.Process, planing.StartLimited));
        }

        [Fact]
        public void X2_ParticleSystemWithEmitterAndPhysicsReadsBack()
        {
            // Item and Item1 are choice members and Items is a list of physics models. The asserts
            // check each reads back as the concrete type it was stored as, with the emitter speed
            // and the maxParticles string intact.
            var system = new ParticleSystem { Item = new ColorRGBA(), Item1 = new ConeEmitter { speed = 2 }, maxParticles = "50" };
            system.Items.Add(new WindPhysicsModel());
            system.Items.Add(new BoundedPhysicsModel { Item = new Box() });

            var back = RoundTrip(system, out _);

            Assert.IsType<ColorRGBA>(back.Item);
            Assert.Equal(2f, Assert.IsType<ConeEmitter>(back.Item1).speed);
            Assert.IsType<WindPhysicsModel>(back.Items[0]);
            Assert.IsType<Box>(Assert.IsType<BoundedPhysicsModel>(back.Items[1]).Item);
            Assert.Equal("50", back.maxParticles);
        }

        [Fact]
        public void X3_OperationsReadBackAndSidesMapBothWays()
        {
            // Items is a List<object>, so on reading, the element written for each entry must
            // decide its type. The decimals 1.5 and 20 must come back exact.
            var ops = new OperationsBvx { Version = "2.1", Items = new List<object> { new ArchCut { X = 1.5m, Depth = 20m }, new BirdsMouth { RoofPitch = 30m }, new PlaneBvx() } };

            var back = RoundTrip(ops, out var xml);

            Assert.Contains("<Plane", xml);
            Assert.Equal("2.1", back.Version);
            Assert.Equal((1.5m, 20m), (((ArchCut)back.Items[0]).X, ((ArchCut)back.Items[0]).Depth));
            Assert.Equal(30m, Assert.IsType<BirdsMouth>(back.Items[1]).RoofPitch);
            Assert.IsType<PlaneBvx>(back.Items[2]);

            // Sides are listed in reference-side order: Topside 1, Left 2, Right 3, Underside 4,
            // Face 5, Back 6. The loop checks both directions of the mapping for each.
            var sides = new[] { CutPosition.Topside, CutPosition.Left, CutPosition.Right, CutPosition.Underside, CutPosition.Face, CutPosition.Back };
            for (int i = 0; i < sides.Length; i++)
            {
                Assert.Equal(i + 1, OperationsBvx.GetRederenceSide(sides[i]));
                Assert.Equal(sides[i], OperationsBvx.GetCutPosition(i + 1));
            }
            // Out-of-range values do not round-trip. An unknown position gives -1, while side 0
            // gives Underside.
            Assert.Equal(-1, OperationsBvx.GetRederenceSide((CutPosition)99));
            Assert.Equal(CutPosition.Underside, OperationsBvx.GetCutPosition(0));
        }

        /// <summary>
        /// The first host's part of the name comes from this provider, so it uses the element Name
        /// rather than a parameter.
        /// </summary>
        class NameByElementName : INameProvider<Element> { public string Provide(Element e) => e.Name; }
        class Frame : IParsedFrame { public Element HostElement { get; set; } }
        class Host : IParsedHost { public IParsedFrame Frame { get; set; } }

        static IParsedHost HostOf(Element element) => new Host { Frame = new Frame { HostElement = element } };

        [Fact]
        public void X4_FileNameJoinsFirstNameAndFurtherSortMarks()
        {
            var first = new Wall { Name = "W1" };
            var second = new Wall();
            second.AddParameter("FM_SortMark", StorageType.String, "A2");
            var third = new Wall();
            third.AddParameter("Mark", StorageType.String, "M3", BuiltInParameter.ALL_MODEL_MARK);

            // W1 comes from the name provider for the first host. The second host has only
            // FM_SortMark A2 and the third only the built-in Mark M3, so later hosts use
            // FM_SortMark or, lacking it, the Mark. The parts are joined with underscores and .btl
            // is appended.
            var name = new FileNameProviderBtl(new NameByElementName()).GenerateFileName(new List<IParsedHost> { HostOf(first), HostOf(second), HostOf(third) });

            Assert.Equal("W1_A2_M3.btl", name);
        }

        [Fact]
        public void X5_WupProviderGivesNewWupBoundToTheDocument()
        {
            // Built on a null application. The test checks only identity: each Provide call makes
            // a new WUP object, and that object holds the given container.
            var container = new DocumentContainer(new UIApplication(null));
            var provider = new WupProvider(container);

            var wup = provider.Provide();

            Assert.NotSame(wup, provider.Provide());
            Assert.Same(container, wup.DocumentContainer);
        }

        class Beam : IParsedBeam { }
        class Cut : ICut { }

        [Fact]
        public void X6_FactoryPairsBeamWithItsCuts()
        {
            var beam = new Beam();
            var cuts = new List<ICut> { new Cut() };

            // Create must keep the very beam and cut list it was given, compared by reference and
            // not as copies.
            var paired = Assert.IsType<ParsedBeamWithCuts>(new ParsedBeamCutsFactory().Create(beam, cuts));

            Assert.Same(beam, paired.ParsedBeam);
            Assert.Same(cuts, paired.Cuts);
        }
    }
}
