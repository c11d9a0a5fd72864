using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Selection
{
    /// <summary>Allows frame hosts of the tool that have a frame and belong to a group.</summary>
    public class FramedHostObjectInFrameGroupFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            HostObject host = elem as HostObject;
            return host != null && host.GroupId != ElementId.InvalidElementId
                && GLOBAL_STATE.GetFrameHostFromElements(new List<Element> { host }).Any()
                && FrameGroupUtils.GetElementsFromFrame(WallAndFrames.Get(host), host.Document).Any();
        }
    }
}
