/*
 * Tags marking information as Beam or Dummy; with no explicit values, Beam is 0 and therefore the
 * default.
 */
using WelroNor.GeometryAnalyzer.Models;
using WelroNor.GeometryAnalyzer.ValueObjects;

using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;


namespace WelroNor.GeometryAnalyzer.Models
{
    public enum MarkingInfoType
    {
        Beam,
        Dummy
    }
}
