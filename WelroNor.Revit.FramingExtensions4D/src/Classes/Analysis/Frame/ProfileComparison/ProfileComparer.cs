using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.ProfileComparison
{
    public static class ProfileComparer
    {
        /// <summary>True when both hosts have the same length and the same profile points.</summary>
        public static bool IsProfilesEqual(ProfileComparerData first, ProfileComparerData second, FrameHostComaringOptions options)
        {
            return Math.Abs(first.Length - second.Length) <= options.Tolerance
                && IsSamePoints(first.ProfilePoints, second.ProfilePoints, options.Tolerance);
        }

        internal static bool IsSamePoints(List<XYZ> first, List<XYZ> second, double tolerance)
        {
            // Points match in any order within the tolerance. Both directions are checked so every
            // point on each side has a partner, and the counts must agree too.
            return first.Count == second.Count
                && first.All(p => second.Any(q => p.IsAlmostEqualTo(q, tolerance)))
                && second.All(q => first.Any(p => p.IsAlmostEqualTo(q, tolerance)));
        }
    }
}
