using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.ProfileComparison
{
    public static class MirroredProfileComparer
    {
        /// <summary>
        /// True when the second profile is the first one mirrored: a mirrored host runs the other way along its
        /// location line, so a point at distance d from the first start lies at length - d from the second.
        /// </summary>
        public static bool IsProfilesEqual(ProfileComparerData original, ProfileComparerData other, Document doc)
        {
            double tolerance = new FrameHostComaringOptions().Tolerance;
            return Math.Abs(original.Length - other.Length) <= tolerance
                && ProfileComparer.IsSamePoints(original.ProfilePoints.Select(p => new XYZ(original.Length - p.X, p.Y, 0)).ToList(),
                    other.ProfilePoints, tolerance);
        }
    }
}
