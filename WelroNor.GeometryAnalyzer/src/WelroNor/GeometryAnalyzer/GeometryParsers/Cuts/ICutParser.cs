/*
 * Declares one operation that takes a parsed element with its cut information and returns the
 * resulting cuts as a list of ICut values.
 */
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers;
using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using WelroNor.GeometryAnalyzer.ValueObjects;
using System.Collections.Generic;

namespace WelroNor.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface ICutParser
    {
        List<ICut> Calculate(IParsedElement element, WelroNor.GeometryAnalyzer.Models.CutInfo cutInfo);
    }
}
