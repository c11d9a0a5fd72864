/*
 * Keeps the active framing tool's host kind and material as static state, and derives from them
 * the host category, a localized host caption and role checks; any host kind other than floor or
 * roof falls back to walls. GetFrameHostFromElements narrows a selection to hosts of that
 * category. A parameter persistor lives alongside and can be swapped for a fresh one. Every helper
 * reads the statics at call time, so each follows whatever was set last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using WelroNor.Revit.FramingExtensions4D.Classes.Parameters;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D
{
    /// <summary>The kind of host the active tool frames; the wall tool is the default.</summary>
    public enum TOOL_FRAME_HOST_TYPE
    {
        WALL = 0,
        /// <summary>
        /// NONE shares value 0 with WALL, so every switch here treats a tool with no host kind as a
        /// wall tool.
        /// </summary>
        NONE = WALL,
        FLOOR = 1,
        ROOF = 2,
    }

    /// <summary>State of the active framing tool.</summary>
    public static partial class GLOBAL_STATE
    {
        public static TOOL_FRAME_HOST_TYPE FRAME_HOST_TYPE { get; set; } = TOOL_FRAME_HOST_TYPE.WALL;

        public static StructuralMaterialType TOOL_MATERIAL { get; set; } = StructuralMaterialType.Wood;

        public static Action<Element> CreateAssemblyCalback { get; set; }

        /// <summary>Parameter values cached during a command, written to the elements later.</summary>
        public static ElementGroupParameterPersistor ParameterPersistor { get; private set; } = new ElementGroupParameterPersistor();

        /// <summary>
        /// Swaps in a new instance rather than clearing the old one; code still holding the old
        /// instance keeps its cached values.
        /// </summary>
        public static void ResetParameterPersistor()
        {
            ParameterPersistor = new ElementGroupParameterPersistor();
        }

        public static BuiltInCategory GetBuiltinCategoryOfTool()
        {
            switch (FRAME_HOST_TYPE)
            {
                case TOOL_FRAME_HOST_TYPE.FLOOR: return BuiltInCategory.OST_Floors;
                case TOOL_FRAME_HOST_TYPE.ROOF: return BuiltInCategory.OST_Roofs;
                default: return BuiltInCategory.OST_Walls;
            }
        }

        public static bool IsRoof() => FRAME_HOST_TYPE == TOOL_FRAME_HOST_TYPE.ROOF;

        /// <summary>
        /// True only for a wall tool made of wood; a steel wall or a wood floor gives false.
        /// </summary>
        public static bool IsWoodWall() => FRAME_HOST_TYPE == TOOL_FRAME_HOST_TYPE.WALL && TOOL_MATERIAL == StructuralMaterialType.Wood;

        public static bool IsSteelTool() => TOOL_MATERIAL == StructuralMaterialType.Steel;

        public static bool IsConcreteTool() => TOOL_MATERIAL == StructuralMaterialType.Concrete;

        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case TOOL_FRAME_HOST_TYPE.FLOOR: return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case TOOL_FRAME_HOST_TYPE.ROOF: return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default: return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }

        /// <summary>
        /// An element without a category gives null, which never matches the tool's category.
        /// Evaluation is lazy, so FRAME_HOST_TYPE is read while enumerating. Example: with FLOOR,
        /// floors are kept and walls dropped.
        /// </summary>
        public static IEnumerable<Element> GetFrameHostFromElements(List<Element> elements) =>
            elements.Where(e => e is HostObject && e.Category?.BuiltInCategory == GetBuiltinCategoryOfTool());
    }
}
