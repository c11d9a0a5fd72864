using System.Collections.Generic;
using Autodesk.Revit.DB;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.ProfileComparison
{
    /// <summary>
    /// A frame host's profile in the host's own axes: each outline point as (distance along the location line from
    /// its start, height above the start, 0). Copies placed anywhere give the same points.
    /// </summary>
    public class ProfileComparerData
    {
        public ProfileComparerData(FramingHost frameHost)
        {
            Curve curve = (frameHost.ParentHost.Location as LocationCurve)?.Curve;
            if (curve != null && curve.IsBound)
            {
                XYZ start = curve.GetEndPoint(0);
                XYZ direction = (curve.GetEndPoint(1) - start).Normalize();
                Length = curve.Length;
                foreach (Curve profileCurve in frameHost.ParentHost.Profile)
                {
                    XYZ point = profileCurve.GetEndPoint(0) - start;
                    ProfilePoints.Add(new XYZ(point.DotProduct(direction), point.Z, 0));
                }
            }
        }

        public double Length { get; }
        public List<XYZ> ProfilePoints { get; } = new List<XYZ>();
    }
}
