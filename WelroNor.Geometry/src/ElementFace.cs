using Autodesk.Revit.DB;

namespace WelroNor.Geometry
{
    /// <summary>A face of an element's geometry.</summary>
    public class ElementFace
    {
        public ElementFace(Face face)
        {
            Face = face;
        }

        public Face Face { get; }
    }
}
