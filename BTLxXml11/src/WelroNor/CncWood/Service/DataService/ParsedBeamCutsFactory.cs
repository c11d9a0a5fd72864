/*
 * Pairs a parsed beam with its list of cuts by wrapping both in a new ParsedBeamWithCuts object,
 * returned through the IParsedBeamWithCuts interface.
 */
using System.Collections.Generic;
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutDemands;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using WelroNor.Repository.AbstractRepoPattern.Concretes;

namespace WelroNor.CncWood.Service.DataService
{
    public class ParsedBeamCutsFactory : IParsedBeamCutsFactory
    {





       
        /// <summary>
        /// Create itself checks neither argument for null, and each call builds a fresh result
        /// object rather than reusing one.
        /// </summary>
        public IParsedBeamWithCuts Create( IParsedBeam parsedBeam, List<ICut> cuts )
        {

            return new ParsedBeamWithCuts
            {
                ParsedBeam = parsedBeam,

                Cuts = cuts,

            };
        }
    }
}
