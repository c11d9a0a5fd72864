using System.Collections.Generic;
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutDemands
{
    /// <summary>
    /// Pairs a parsed beam with the cuts it demands.
    /// </summary>
    public interface IParsedBeamCutsFactory
    {
        IParsedBeamWithCuts Create(IParsedBeam beamM, List<ICut> cuts);
    }
}
