// Stand-in for the host's API (Autodesk.Revit.DB.RevitLinkInstance): a linked model placed in the host document by a transform.
namespace Autodesk.Revit.DB
{
    public partial class RevitLinkInstance : Element
    {
        /// <summary>Stand-in only: where the link sits in the host model.</summary>
        public Transform Transform { get; set; } = Transform.Identity;

        public Transform GetTotalTransform() => Transform;
    }
}
