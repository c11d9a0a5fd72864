// Stand-in for the host's API (Autodesk.Revit.DB.View): a view's orientation (right, up and towards-the-viewer directions) and origin.
namespace Autodesk.Revit.DB
{
    public partial class View : Element
    {
        public XYZ RightDirection { get; set; } = XYZ.BasisX;
        public XYZ UpDirection { get; set; } = XYZ.BasisY;
        /// <summary>Points from the model towards the viewer.</summary>
        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;
        public XYZ Origin { get; set; } = XYZ.Zero;
    }
}
