// Stand-in for the host's API (Autodesk.Revit.UI.Selection, Autodesk.Revit.DB.Reference): picking elements
// returns the picks preset on the Selection that the filter allows, in order; no prompt is shown.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Element = 1 }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
    }

    public partial class Selection
    {
        /// <summary>Stand-in only: the elements the user will pick.</summary>
        public List<Element> PresetPicks { get; } = new List<Element>();

        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt) =>
            PresetPicks.Where(e => selectionFilter == null || selectionFilter.AllowElement(e)).Select(e => new Reference(e)).ToList();
    }
}

namespace Autodesk.Revit.DB
{
    public partial class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }

        public ElementId ElementId { get; }
    }

    public partial class Document
    {
        public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);
    }
}
