using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Profile
{
    /// <summary>The plane a frame's profile lies in.</summary>
    public class FrameDatumPlane
    {
        public FrameDatumPlane(XYZ origin, XYZ normal)
        {
            Origin = origin;
            Normal = normal.Normalize();
        }

        public XYZ Origin { get; }
        public XYZ Normal { get; }

        /// <summary>The point's orthogonal projection onto the plane.</summary>
        public XYZ PushPointsOnPlane(XYZ point)
        {
            return point - Normal * (point - Origin).DotProduct(Normal);
        }
    }
}
