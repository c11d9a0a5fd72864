// Stand-in for the host's API (Autodesk.Revit.DB.FamilyInstance): the space an instance lies in.
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance
    {
        /// <summary>Stand-in: set by the caller, as the host would find it from the model.</summary>
        public Mechanical.Space Space { get; set; }
    }
}
