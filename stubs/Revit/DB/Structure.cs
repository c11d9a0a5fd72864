// Stand-in for the host's API (Autodesk.Revit.DB.Structure).
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType { Steel = 1, Concrete = 2, Wood = 3 }
}
