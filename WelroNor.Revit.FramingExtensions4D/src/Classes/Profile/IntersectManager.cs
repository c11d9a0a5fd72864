using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Profile
{
    /// <summary>Finds where a line in the profile's plane crosses the profile's straight edges.</summary>
    public class IntersectManager
    {
        private CurveArray _profile;
        private FrameDatumPlane _datumPlane;

        public IntersectManager(CurveArray profile, FrameDatumPlane datumPlane)
        {
            _profile = profile;
            _datumPlane = datumPlane;
        }

        /// <summary>The crossings of the (unbound) line with each bound line of the profile, tol widening each edge.</summary>
        public List<XYZ> Intersect(Line line, double tol)
        {
            List<XYZ> points = new List<XYZ>();
            double eps = Math.Max(tol, 1e-9);
            foreach (Curve curve in _profile)
            {
                Line edge = curve as Line;
                if (edge == null || !edge.IsBound)
                {
                    continue;
                }

                XYZ a = _datumPlane.PushPointsOnPlane(edge.GetEndPoint(0));
                XYZ edgeVector = _datumPlane.PushPointsOnPlane(edge.GetEndPoint(1)) - a;
                XYZ origin = _datumPlane.PushPointsOnPlane(line.Origin);
                double denominator = line.Direction.CrossProduct(edgeVector).DotProduct(_datumPlane.Normal);
                if (Math.Abs(denominator) < 1e-12)
                {
                    continue;
                }

                // a + s * edgeVector = origin + t * direction, solved in the plane
                double s = line.Direction.CrossProduct(origin - a).DotProduct(_datumPlane.Normal) / denominator;
                double along = eps / edgeVector.GetLength();
                if (s >= -along && s <= 1 + along)
                {
                    points.Add(a + edgeVector * s);
                }
            }

            return points;
        }
    }
}
