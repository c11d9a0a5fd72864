using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using WelroNor.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace WelroNor.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>A tag template choice: the tag types that can be picked.</summary>
    public class TagTemplateConfigItem
    {
        public List<ElementIdAndName> AllTemplates { get; private set; } = new List<ElementIdAndName>();

        public void SetAllTemplates(List<ElementIdAndName> items, Document doc)
        {
            AllTemplates = items;
        }

        /// <summary>The document's tag types of the rebar, structural connection and structural framing tag categories.</summary>
        public static List<ElementIdAndName> GetAllTagTemplatesInDocument(Document doc)
        {
            var tagCategories = new List<BuiltInCategory> { BuiltInCategory.OST_RebarTags, BuiltInCategory.OST_StructConnectionTags, BuiltInCategory.OST_StructuralFramingTags };

            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol))
                .Where(x => x.Category != null && tagCategories.Contains(x.Category.BuiltInCategory))
                .Select(x => new ElementIdAndName(x.Id, x.Name)).ToList();
        }
    }
}
