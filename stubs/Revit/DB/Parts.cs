// Stand-in for the host's API (Autodesk.Revit.DB): parts made from other elements, and the query whether an element has parts.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Part : Element
    {
        /// <summary>Stand-in only: the elements this part was made from.</summary>
        public List<ElementId> SourceElementIds { get; } = new List<ElementId>();
    }

    public static partial class PartUtils
    {
        public static bool HasAssociatedParts(Document document, ElementId elementId) =>
            document.Elements.OfType<Part>().Any(p => p.SourceElementIds.Contains(elementId));
    }
}
