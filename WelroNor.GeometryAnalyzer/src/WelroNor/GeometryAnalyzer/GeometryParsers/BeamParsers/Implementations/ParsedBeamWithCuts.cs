/*
 * Plain holder pairing a parsed beam with the list of cuts found for it; both properties are
 * settable and start null.
 */
using System.Collections.Generic;
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    public class ParsedBeamWithCuts : IParsedBeamWithCuts
    {
        public IParsedBeam ParsedBeam { get; set; }

        public List<ICut> Cuts { get; set; }
    }
}
