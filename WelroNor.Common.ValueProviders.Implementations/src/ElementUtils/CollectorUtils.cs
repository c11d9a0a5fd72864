/*
 * Finds elements in a document by class, by id, or as hosted family instances of an element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class CollectorUtils
    {
        public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
        {
            // The collector's results are copied into a new list.
            return new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
        }

        public static Element GetElement(Document doc, ElementId id)
        {
            return doc.GetElement(id);
        }

        /// <summary>The family instances hosted by the element.</summary>
        public static IEnumerable<Element> GetAllDependantElements(Element element)
        {
            // Scans every family instance in the element's document and keeps those whose Host id
            // equals the element's id; instances with no host have a null Host and never match.
            return new FilteredElementCollector(element.Document).OfClass(typeof(FamilyInstance))
                .Where(x => (x as FamilyInstance).Host?.Id == element.Id).ToList();
        }
    }
}
