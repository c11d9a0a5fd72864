using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing
{
    /// <summary>Collects the cuts an element may have, from its faces.</summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
