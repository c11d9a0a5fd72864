// Stand-in for the host's API (Autodesk.Revit.DB.CurveArray): an ordered list of curves.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class CurveArray : IEnumerable<Curve>
    {
        readonly List<Curve> _curves = new List<Curve>();

        public void Append(Curve curve) { _curves.Add(curve); }
        public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
