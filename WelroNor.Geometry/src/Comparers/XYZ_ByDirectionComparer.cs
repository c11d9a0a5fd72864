using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace WelroNor.Geometry.Comparers
{
    /// <summary>Orders points by how far along the direction they lie.</summary>
    public class XYZ_ByDirectionComparer : IComparer<XYZ>
    {
        private readonly XYZ _direction;

        public XYZ_ByDirectionComparer(XYZ direction)
        {
            _direction = direction;
        }

        public int Compare(XYZ x, XYZ y)
        {
            return x.DotProduct(_direction).CompareTo(y.DotProduct(_direction));
        }
    }
}
