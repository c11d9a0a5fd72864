using Autodesk.Revit.DB;

namespace WelroNor.Geometry
{
    public static class PlaneUtils
    {
        /// <summary>The plane through origin spanned by the two vectors; its normal is xVec x yVec.</summary>
        public static Plane NewPlane(XYZ xVec, XYZ yVec, XYZ origin)
        {
            return Plane.CreateByOriginAndBasis(origin, xVec, yVec);
        }
    }
}
