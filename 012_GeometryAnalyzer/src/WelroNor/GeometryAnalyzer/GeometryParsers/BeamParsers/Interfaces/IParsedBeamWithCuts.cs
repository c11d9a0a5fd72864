using System.Collections.Generic;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// A parsed beam together with its cuts.
    /// </summary>
    public interface IParsedBeamWithCuts
    {
        IParsedBeam ParsedBeam { get; set; }

        List<ICut> Cuts { get; set; }
    }
}
