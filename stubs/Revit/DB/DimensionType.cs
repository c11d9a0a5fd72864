// Stand-in for the host's API (Autodesk.Revit.DB.DimensionType): the type of a dimension.
namespace Autodesk.Revit.DB
{
    public partial class DimensionType : ElementType { }
}
