/*
 * Static settings shared across the whole process: on/off switches that start false, two object
 * slots, and the current document, which only SetStaticDocument can assign. Any caller may change
 * the switches, and every later reader sees the last value written.
 */
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D
{
    /// <summary>Process-wide switches and the current document.</summary>
    public static partial class GLOBAL_SETTINGS
    {
        public static bool UseFramingDimensioningSystem { get; set; }
        public static bool TRY_TO_REFRESH_AFTER_ASSIGNING_CURVE { get; set; }
        public static bool ENABLE_PARAMETER_CACHE { get; set; }
        public static bool OPTIMIZATION_DISABLE_REFRESH { get; set; }
        public static bool OPTIMIZATION_DISABLE_SET_EXTENDED { get; set; }
        public static bool OPTIMIZATION_DISABLE_DISSALLOW_JOINS { get; set; }
        public static bool OPTIMIZATION_DISABLE_CENTER_PARAMETRS { get; set; }
        public static bool OPTIMIZATION_DISABLE_SECTION_ROTATION_PARAMETER { get; set; }
        public static bool OPEN_ALL_TREE { get; set; }

        /// <summary>
        /// Typed as object, so each reader has to cast to whatever type was stored here.
        /// </summary>
        public static object GlobalBeamsCache { get; set; }
        public static object GlobalDetailsStatic { get; set; }

        /// <summary>
        /// Null until SetStaticDocument is first called; readers cannot count on a document before
        /// that.
        /// </summary>
        public static Document DocumentStatic { get; private set; }

        public static void SetStaticDocument(Document doc)
        {
            DocumentStatic = doc;
        }
    }
}
