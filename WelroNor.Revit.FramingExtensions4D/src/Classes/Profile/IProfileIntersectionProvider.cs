using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Profile
{
    public interface IProfileIntersectionProvider
    {
        FrameDatumPlane ProfilePlane { get; set; }

        void ProvideIntersection(Document doc, XYZ lineStartPoint, XYZ frameBottomToTopDirection, out XYZ startPoint, out XYZ endPoint);
    }
}
