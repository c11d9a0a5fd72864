using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using WelroNor.Revit.FramingExtensions4D.Classes.Profile;
using WelroNor.Revit.FramingExtensions4D.Classes;
using WelroNor.Geometry;
using WelroNor.Geometry.Comparers;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Intersect
{
    /// <summary>Find intersaction point on profile that used for framing elements</summary>
    public class ProfileIntersectionProvider : IntersectManager, IProfileIntersectionProvider
    {

        /// <summary>Profile to search intersaction points in (frame framing elements profile)</summary>
        private FrameDatumPlane _plane;

        public FrameDatumPlane ProfilePlane
        {
            get { return _plane; }
            set { _plane = value; }
        }

        /// <param name="profile">Profile to search intersaction points in (frame framing elements profile)</param>
        public ProfileIntersectionProvider(CurveArray profile, FrameDatumPlane plane) : base(profile, plane) 
        {
             _plane = plane;
        }
    

        /// <summary>Provide intersaction point for framing elemets, use point (now supported lower left frame end point , set plane by normal to lower plane of frame and put the point on the plane system, from normal vector), start point direction vector and collection of profile's points provide far end intersaction point</summary>
        /// <param name="lineStartPoint">Point then intersaction search stars (on plane)</param>
        /// <param name="frameBottomToTopDirection">Direction from frame's base points to top</param>
        /// <param name="startPoint">Result intersaction near point </param>
        /// <param name="endPoint">Result intersaction far point</param>
        public void ProvideIntersection(Document doc, XYZ lineStartPoint, XYZ frameBottomToTopDirection, out XYZ startPoint, out XYZ endPoint)
        {
             startPoint = null;
             endPoint   = null;
            

            // Any exception in the search is swallowed, so callers see a failure only as both
            // outputs still null.
            try
            {
                // The start point is pushed onto the frame plane first so the line lies in that
                // plane; being unbounded, it also finds crossings behind the start point.
                Line checkLine = LineUtils.NewLineUnbound(_plane.PushPointsOnPlane( lineStartPoint), frameBottomToTopDirection);
                List<XYZ> intersaxtPoint = this.Intersect(checkLine, 0d);

                if (intersaxtPoint != null && intersaxtPoint.Count > 0)
                {
                    // Sorting along the bottom-to-top direction makes First the lowest crossing
                    // and Last the highest; with a single crossing both outputs are the same
                    // point.
                    XYZ_ByDirectionComparer comp = new XYZ_ByDirectionComparer(frameBottomToTopDirection);
                    intersaxtPoint.Sort(comp);

                    startPoint = intersaxtPoint.First();
                    endPoint = intersaxtPoint.Last();

                    // Both results are projected back onto the plane, like the start point.
                    startPoint = _plane.PushPointsOnPlane(startPoint);
                    endPoint = _plane.PushPointsOnPlane(endPoint);
                    
                }

            }
            catch 
            {


            }
        }
    }
}
