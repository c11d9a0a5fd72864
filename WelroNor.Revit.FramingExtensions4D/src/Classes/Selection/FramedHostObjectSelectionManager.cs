using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Selection
{
    public static class FramedHostObjectSelectionManager
    {
        /// <summary>Lets the user pick host objects the filter allows.</summary>
        public static IEnumerable<HostObject> PrompToSelectHostObjects(UIDocument uiDoc, ISelectionFilter filter)
        {
            return uiDoc.Selection.PickObjects(ObjectType.Element, filter, FramingLocalizationUtils.GetString("selectFramedHostObjects", "Select framed elements"))
                .Select(x => uiDoc.Document.GetElement(x) as HostObject).Where(x => x != null).ToList();
        }
    }
}
