using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace WelroNor.Geometry.Comparers
{
    /// <summary>Points are equal when every coordinate differs by less than 10^-digits.</summary>
    public class PointEqualityComparer : IEqualityComparer<XYZ>
    {
        readonly double _tolerance;

        public PointEqualityComparer(int digits)
        {
            _tolerance = Math.Pow(10, -digits);
        }

        public bool Equals(XYZ a, XYZ b)
        {
            if (a == null || b == null)
                return a == b;
            return Math.Abs(a.X - b.X) < _tolerance && Math.Abs(a.Y - b.Y) < _tolerance && Math.Abs(a.Z - b.Z) < _tolerance;
        }

        // Equality within a tolerance is not transitive, so only a constant hash agrees with it.
        public int GetHashCode(XYZ point)
        {
            return 0;
        }
    }
}
