/*
 * Wraps a list of machining operations for XmlSerializer. On reading, Items turns each child
 * element whose name appears in its XmlElement attributes into an instance of the mapped type,
 * keeping document order. On writing, it picks each element name from the object's runtime type,
 * so an object of an unlisted type makes serialization throw. Several names differ from their
 * classes: Mortise maps to MortiseBvx, Plane to PlaneBvx and SawCut to SawCut212. Version is an
 * attribute that is left out when null. The two static methods convert between CutPosition and a
 * side number from 1 to 6, in opposite directions.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas;
using WelroNor.GeometryAnalyzer.Enums;

namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations
{
    /// <remarks/>
    public class OperationsBvx
    {
        
        /// <remarks/>
        [XmlAttribute]
        public string Version { get; set; }

        /// <remarks/>
            [XmlElement("BirdsMouth", typeof(BirdsMouth))]
            [XmlElement("ArchCut", typeof(ArchCut))]
            [XmlElement("BlindConcreteGroove", typeof(BlindConcreteGroove))]
            [XmlElement("Chamfer", typeof(Chamfer))]
            [XmlElement("BlockingGroove", typeof(BlockingGroove))]
            [XmlElement("Brushing", typeof(Brushing))]
            [XmlElement("BlindBirdsMouth", typeof(BlindBirdsMouth))]
            [XmlElement("ConcreteGroove", typeof(ConcreteGroove))]
            [XmlElement("Contour", typeof(Contour))]
            [XmlElement("ConicChamfer", typeof(ConicChamfer))]
            [XmlElement("DiagonalLapChamfered", typeof(DiagonalLapChamfered))]
            [XmlElement("ContourTacker", typeof(ContourTacker))]
            [XmlElement("ContourFastener", typeof(ContourFastener))]
            [XmlElement("DoubleMiter", typeof(DoubleMiter))]
            [XmlElement("BlindSlot", typeof(BlindSlot))]
            [XmlElement("DovetailMortise", typeof(DovetailMortiseBvx))]
            [XmlElement("DovetailTenon", typeof(DovetailTenon))]
            [XmlElement("Freeform", typeof(Freeform))]
            [XmlElement("DoubleTenon", typeof(DoubleTenon))]
            [XmlElement("Drilling", typeof(Drilling))]
            [XmlElement("DrillingPattern", typeof(DrillingPattern))]
            [XmlElement("Dowel", typeof(Dowel))]
            [XmlElement("House", typeof(House))]
            [XmlElement("HipRafterBirdsMouth", typeof(HipRafterBirdsMouth))]
            [XmlElement("HipRidgeCut", typeof(HipRidgeCut))]
            [XmlElement("BlindStep", typeof(BlindStep))]
            [XmlElement("HipJackRafter", typeof(HipJackRafter))]
            [XmlElement("HousedDovetailMortise", typeof(HousedDovetailMortise))]
            [XmlElement("HousedDovetailTenon", typeof(HousedDovetailTenon))]
            [XmlElement("HollowCylinder", typeof(HollowCylinder))]
            [XmlElement("Layout", typeof(Layout))]
            [XmlElement("LogDovetail", typeof(LogDovetail))]
            [XmlElement("Klingschrot", typeof(Klingschrot))]
            [XmlElement("KlingschrotEndTool", typeof(KlingschrotEndTool))]
            [XmlElement("Slit215", typeof(Slit215))]
            [XmlElement("Slit", typeof(Slit))]
            [XmlElement("LowerBoomHeelNotch", typeof(LowerBoomHeelNotch))]
            [XmlElement("Insulation", typeof(Insulation))]
            [XmlElement("LogHome210", typeof(LogHome210))]
            [XmlElement("LowerBoomDoubleStepJoint", typeof(LowerBoomDoubleStepJoint))]
            [XmlElement("LogDovetailEndTool", typeof(LogDovetailEndTool))]
            [XmlElement("ImageOutput", typeof(ImageOutput))]
            [XmlElement("KamatsugiMortise", typeof(KamatsugiMortise))]
            [XmlElement("KamatsugiTenon", typeof(KamatsugiTenon))]
            [XmlElement("LogHome2210", typeof(LogHome2210))]
            [XmlElement("ProfileComplex", typeof(ProfileComplex))]
            [XmlElement("LowerBoomSingleStepJoint", typeof(LowerBoomSingleStepJoint))]
            [XmlElement("OpenSlit", typeof(OpenSlit))]
            [XmlElement("Mortise", typeof(MortiseBvx))]
            [XmlElement("Marking", typeof(Marking))]
            [XmlElement("PartialOpenSlit", typeof(PartialOpenSlit))]
            [XmlElement("OutlinedBody", typeof(OutlinedBody))]
            [XmlElement("Pocket", typeof(Pocket))]
            [XmlElement("Step", typeof(Step))]
            [XmlElement("Plane", typeof(PlaneBvx))]
            [XmlElement("SawCut", typeof(SawCut212))]
            [XmlElement("TextOutput", typeof(TextOutput))]
            [XmlElement("Tenon", typeof(Tenon))]
            [XmlElement("Slot", typeof(Slot))]
            public List<object> Items { get; set; }

        /// <summary>
        /// Maps the six named positions to numbers: Topside 1, Left 2, Right 3, Underside 4, Face
        /// 5, Back 6. Any other CutPosition value gives -1.
        /// </summary>
        public static int GetRederenceSide(CutPosition position)
        {
            // Example: Right fails the Left and Underside tests and returns 3, and
            // GetCutPosition(3) returns Right, so these six positions map back to themselves.
            return position == CutPosition.Left ? 2
                : position == CutPosition.Underside ? 4
                : position == CutPosition.Right ? 3
                : position == CutPosition.Topside ? 1
                : position == CutPosition.Face ? 5
                : position == CutPosition.Back ? 6
                : -1;
        }

        /// <summary>
        /// Reverses GetRederenceSide for the numbers 1 to 6. Every other integer falls through to
        /// Underside, including 0 and the -1 that GetRederenceSide returns for unmapped positions.
        /// </summary>
        public static CutPosition GetCutPosition(int referenceSide)
        {
            // Example: 7 matches no branch and yields Underside, the same result as 4, so the
            // result alone cannot show whether the input was a real side 4 or an unmapped number.
            return referenceSide == 2 ? CutPosition.Left
                : referenceSide == 4 ? CutPosition.Underside
                : referenceSide == 3 ? CutPosition.Right
                : referenceSide == 1 ? CutPosition.Topside
                : referenceSide == 5 ? CutPosition.Face
                : referenceSide == 6 ? CutPosition.Back : CutPosition.Underside;
        }
    }
}
