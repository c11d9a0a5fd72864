/*
 * Implements ICutsPrecollector without inspecting geometry: it returns the preset Cuts list, which
 * stays empty unless a caller assigns one.
 */
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

        /// <summary>
        /// Both arguments are ignored, and every call returns the same list instance, so changes to
        /// the result also change Cuts.
        /// </summary>
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
            => Cuts;
    }
}
