/*
 * Extension predicates sort a CncConnectionType into groups by plain equality against fixed sets
 * of enum members, with no state or call order involved. Each returns true only for its listed
 * members and false for any other value. The sets overlap, so one value can satisfy several
 * predicates.
 */
namespace WelroNor.ElementExtentions.StorageClasses.CNC.DataClasses.Connections
{
    public static class CncConnectionTypeExtensions
    {
        public static bool IsStudStartPoint(this CncConnectionType cncConType)
            => cncConType == CncConnectionType.SBE_PEL || cncConType == CncConnectionType.SBE_PEN || cncConType == CncConnectionType.SBE_PML || cncConType == CncConnectionType.SBE_PMN;

        public static bool IsStudEndPoint(this CncConnectionType cncConType)
            => cncConType == CncConnectionType.STE_PEL || cncConType == CncConnectionType.STE_PEN || cncConType == CncConnectionType.STE_PML || cncConType == CncConnectionType.STE_PMN;

        /// <summary>
        /// This set overlaps both stud checks. SBE_PEL passes here and in IsStudStartPoint, and
        /// STE_PEN passes here and in IsStudEndPoint, while the _PML and _PMN members fail here.
        /// </summary>
        public static bool IsPlateOneOfEndPoints(this CncConnectionType cncConType)
            => cncConType == CncConnectionType.SBE_PEL || cncConType == CncConnectionType.SBE_PEN || cncConType == CncConnectionType.STE_PEL || cncConType == CncConnectionType.STE_PEN;


        /// <summary>
        /// The four SM_ groups from here on each hold two members and share none, so a value
        /// satisfies at most one of them.
        /// </summary>
        public static bool IsPlateStartPoint(this CncConnectionType cncConType)
            => cncConType == CncConnectionType.SM_PSEL || cncConType == CncConnectionType.SM_PSEN;

        public static bool IsPlateEndPoint(this CncConnectionType cncConType)
            => cncConType == CncConnectionType.SM_PEEL || cncConType == CncConnectionType.SM_PEEN;

        public static bool IsStudWithStudStartPoint(this CncConnectionType cncConType)
            => cncConType == CncConnectionType.SM_SSEL || cncConType == CncConnectionType.SM_SSEN;

        public static bool IsStudWithStudEndPoint(this CncConnectionType cncConType)
            => cncConType == CncConnectionType.SM_SEEL || cncConType == CncConnectionType.SM_SEEN;
    }
}
