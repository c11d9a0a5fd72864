// Stand-in for the host's API (Autodesk.Revit.DB): the enumerations the project names. Values are the stand-in's own.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Roofs = -2000035,
        OST_Windows = -2000014,
        OST_Doors = -2000023,
        OST_StructuralFraming = -2001320,
        OST_StructConnections = -2001940,
        OST_Parts = -2002000,
        OST_Assemblies = -2000267,
        OST_Materials = -2000700,
        OST_Rebar = -2009000,
        OST_RebarTags = -2009010,
        OST_Dimensions = -2000260,
        OST_Views = -2000279,
        OST_DivisionProfile = -2000480,
        OST_StructConnectionTags = -2009011,
        OST_StructuralFramingTags = -2009012,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_MARK = -1001203,
    }

    public enum DisplayUnit
    {
        METRIC = 1,
        IMPERIAL = 2,
    }

    /// <summary>
    /// There is no None member here, while Revit's StorageType also has None (0) for parameters
    /// that hold no value.
    /// </summary>
    public enum StorageType
    {
        Integer = 1,
        Double = 2,
        String = 3,
        ElementId = 4,
    }
}
