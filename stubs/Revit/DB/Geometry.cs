// Stand-in for the host's API (Autodesk.Revit.DB): points, vectors, lines, planes and transforms (lengths in feet).
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ Zero => new XYZ(0, 0, 0);
        public static XYZ BasisX => new XYZ(1, 0, 0);
        public static XYZ BasisY => new XYZ(0, 1, 0);
        public static XYZ BasisZ => new XYZ(0, 0, 1);

        public XYZ Negate() => new XYZ(-X, -Y, -Z);
        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
        public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public double DistanceTo(XYZ o) => (this - o).GetLength();
        public bool IsZeroLength() => GetLength() < 1e-9;

        public XYZ Normalize()
        {
            double l = GetLength();
            return l < 1e-12 ? Zero : this / l;
        }

        public bool IsAlmostEqualTo(XYZ o) => IsAlmostEqualTo(o, 1e-9);
        public bool IsAlmostEqualTo(XYZ o, double tolerance) =>
            Math.Abs(X - o.X) <= tolerance && Math.Abs(Y - o.Y) <= tolerance && Math.Abs(Z - o.Z) <= tolerance;

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator -(XYZ a) => a.Negate();
        public static XYZ operator *(XYZ a, double f) => new XYZ(a.X * f, a.Y * f, a.Z * f);
        public static XYZ operator /(XYZ a, double f) => new XYZ(a.X / f, a.Y / f, a.Z / f);

        /// <summary>The coordinate text (LineComparer hashes it).</summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public abstract partial class Curve
    {
        public abstract bool IsBound { get; }
        public abstract double Length { get; }
        public abstract XYZ GetEndPoint(int index);
        public abstract Curve CreateTransformed(Transform transform);
    }

    public partial class Line : Curve
    {
        readonly XYZ _start;
        readonly XYZ _end;

        Line(XYZ origin, XYZ direction, XYZ start, XYZ end)
        {
            Origin = origin;
            Direction = direction;
            _start = start;
            _end = end;
        }

        public XYZ Origin { get; }
        public XYZ Direction { get; }
        public override bool IsBound => _start != null;
        public override double Length => IsBound ? _start.DistanceTo(_end) : double.PositiveInfinity;

        public static Line CreateBound(XYZ start, XYZ end)
        {
            // Revit rejects lines shorter than Application.ShortCurveTolerance, which is far above
            // 1e-9 feet. Lines this stub accepts can therefore throw in Revit.
            if (start.DistanceTo(end) < 1e-9) throw new ArgumentException("Curve length is too small.");
            return new Line(start, (end - start).Normalize(), start, end);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, direction.Normalize(), null, null);

        public override XYZ GetEndPoint(int index)
        {
            if (!IsBound) throw new InvalidOperationException("The curve is unbound.");
            if (index != 0 && index != 1) throw new ArgumentOutOfRangeException(nameof(index));
            return index == 0 ? _start : _end;
        }

        public override Curve CreateTransformed(Transform t) =>
            IsBound ? CreateBound(t.OfPoint(_start), t.OfPoint(_end)) : CreateUnbound(t.OfPoint(Origin), t.OfVector(Direction));
    }

    public partial class Plane
    {
        Plane(XYZ origin, XYZ normal) { Origin = origin; Normal = normal; }

        public XYZ Origin { get; }
        public XYZ Normal { get; }

        /// <summary>
        /// Revit throws unless basisX and basisY are unit length and orthogonal. Here any pair is
        /// accepted, and parallel vectors give a zero normal through Normalize.
        /// </summary>
        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) => new Plane(origin, basisX.CrossProduct(basisY).Normalize());
    }

    public partial class Transform
    {
        public static Transform Identity => new Transform();
        public static Transform CreateTranslation(XYZ vector) => new Transform { Origin = vector };

        public XYZ Origin { get; set; } = XYZ.Zero;
        public XYZ BasisX { get; set; } = XYZ.BasisX;
        public XYZ BasisY { get; set; } = XYZ.BasisY;
        public XYZ BasisZ { get; set; } = XYZ.BasisZ;

        public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
        public XYZ OfPoint(XYZ p) => Origin + OfVector(p);
    }
}
