/*
 * Lists sixteen CNC connection kinds, numbered from zero in the order they are declared.
 */
namespace WelroNor.ElementExtentions.StorageClasses.CNC.DataClasses.Connections
{
    /// <summary>The CNC connection kinds the CncConnectionTypeExtensions predicates name.</summary>
    public enum CncConnectionType
    {
        /// <summary>
        /// The values run from 0 to 15 in this order, so reordering or inserting members changes
        /// their numbers.
        /// </summary>
        SBE_PEL,
        SBE_PEN,
        SBE_PML,
        SBE_PMN,
        STE_PEL,
        STE_PEN,
        STE_PML,
        STE_PMN,
        SM_PSEL,
        SM_PSEN,
        SM_PEEL,
        SM_PEEN,
        SM_SSEL,
        SM_SSEN,
        SM_SEEL,
        SM_SEEN
    }
}
