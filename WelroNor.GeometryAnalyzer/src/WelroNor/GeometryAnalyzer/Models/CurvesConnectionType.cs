/*
 * Lists kinds of curve connection; None is 0, so an unassigned value reads as None.
 */
using Autodesk.Revit.DB.Structure;
namespace WelroNor.GeometryAnalyzer.Models
{
    public enum CurvesConnectionType
    {
        None = 0,

        AreEqual = 1,

        Common = 2
    }
}
