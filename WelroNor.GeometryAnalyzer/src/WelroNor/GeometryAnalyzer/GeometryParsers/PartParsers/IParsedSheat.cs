using WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using WelroNor.GeometryAnalyzer.Models;
using WelroNor.GeometryAnalyzer.ValueObjects;

using Autodesk.Revit.DB.Structure;

using System.Collections.Generic;

namespace WelroNor.GeometryAnalyzer.GeometryParsers.PartParsers
{
    /// <summary>
    /// Contract for a parsed sheet part, described by its overall outline, the corner points to
    /// process and its cuts. The members are settable, so implementations carry no guarantee that
    /// they are filled in.
    /// </summary>
    public interface IParsedSheat
        : IParsedElement
    {
        /// <summary>
        /// Габаритный контур
        /// </summary>
        ProfileByVectors ProfileContour { get; set; }
        /// <summary>
        /// Угловые вершины для обработки (пока)
        /// </summary>
        BoundaryPointsByFrame CornerPoints { get; set; }
        /// <summary>
        /// Коллекция врезок
        /// </summary>
        List<WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.ICut> Cuts { get; set; }
    }
}
