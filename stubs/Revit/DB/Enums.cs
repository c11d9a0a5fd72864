// Stand-in for the host's API (Autodesk.Revit.DB): the enumerations the project names. Values are the stand-in's own.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Roofs = -2000035,
        OST_Windows = -2000014,
        OST_Doors = -2000023,
        OST_GenericModel = -2000151,
        OST_StructuralFraming = -2001320,
        OST_StructuralColumns = -2001330,
        OST_StructConnections = -2001940,
        OST_StructuralConnections = OST_StructConnections,
        OST_Parts = -2002000,
        OST_Assemblies = -2000267,
        OST_Materials = -2000700,
        OST_Rebar = -2009000,
        OST_RebarTags = -2009010,
        OST_Dimensions = -2000260,
        OST_TextNotes = -2000300,
        OST_MEPSpaces = -2003600,
        OST_Rooms = -2000160,
        OST_Levels = -2000240,
        OST_Grids = -2000220,
        OST_Views = -2000279,
        OST_DivisionProfile = -2000480,
        OST_StructConnectionTags = -2009011,
        OST_StructuralFramingTags = -2009012,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_MARK = -1001203,
        ALL_MODEL_TYPE_NAME = -1002002,
        ALL_MODEL_INSTANCE_COMMENTS = -1010106,
        ALL_MODEL_TYPE_COMMENTS = -1010103,
        ALL_MODEL_DESCRIPTION = -1010101,
        ELEM_TYPE_PARAM = -1002108,
    }

    public enum DisplayUnit
    {
        METRIC = 1,
        IMPERIAL = 2,
    }

    public enum StorageType
    {
        None = 0,
        Integer = 1,
        Double = 2,
        String = 3,
        ElementId = 4,
    }
}
