using System.Collections.Generic;
using Autodesk.Revit.DB;
using WelroNor.Geometry.Comparers;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    /// <summary>Vectors are equal when their unit vectors are equal either way (parallel or opposite).</summary>
    public class ParallelVectorEqualityComparer : IEqualityComparer<XYZ>
    {
        private IEqualityComparer<XYZ> _pointEqualityComparer;

        public ParallelVectorEqualityComparer() : this(3)
        {
        }

        public ParallelVectorEqualityComparer(int digits) : this(new PointEqualityComparer(digits))
        {
        }

        public ParallelVectorEqualityComparer(IEqualityComparer<XYZ> pointEqualityComparer)
        {
            _pointEqualityComparer = pointEqualityComparer;
        }

        public bool Equals(XYZ a, XYZ b)
        {
            var unitA = a.Normalize();
            var unitB = b.Normalize();
            return _pointEqualityComparer.Equals(unitA, unitB) || _pointEqualityComparer.Equals(unitA, unitB.Negate());
        }

        // Equality within a tolerance, either way, is not transitive: only a constant hash agrees with it.
        public int GetHashCode(XYZ vector)
        {
            return 0;
        }
    }
}
