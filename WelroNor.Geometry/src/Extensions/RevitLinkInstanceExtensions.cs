using Autodesk.Revit.DB;

namespace WelroNor.Geometry.Extensions
{
    public static class RevitLinkInstanceExtensions
    {
        /// <summary>The line of the linked model placed in the host model; null stays null.</summary>
        public static Line TransformLineToModel(this RevitLinkInstance link, Line line)
        {
            if (line == null)
                return null;
            return (Line)line.CreateTransformed(link.GetTotalTransform());
        }
    }
}
