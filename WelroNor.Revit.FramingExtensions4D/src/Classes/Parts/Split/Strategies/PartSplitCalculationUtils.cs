using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Parts.Split.Strategies
{
    public static class PartSplitCalculationUtils
    {
        /// <summary>The division-profile family types of the document.</summary>
        public static List<FamilySymbol> GetAvailableDivisionProfiles(Document doc)
        {
            return new FilteredElementCollector(doc)
                .OfClass(typeof(FamilySymbol))
                .OfCategory(BuiltInCategory.OST_DivisionProfile)
                .Cast<FamilySymbol>()
                .ToList();
        }
    }
}
