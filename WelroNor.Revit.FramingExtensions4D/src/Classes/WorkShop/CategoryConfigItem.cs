/*
 * Holds the list of choices. SetAllTemplates assigns the caller's list object itself, so later
 * changes the caller makes to that list also show here.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using WelroNor.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace WelroNor.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>A category choice: the categories that can be picked.</summary>
    public class CategoryConfigItem
    {
        public List<ElementIdAndName> AllTemplates { get; private set; } = new List<ElementIdAndName>();

        public void SetAllTemplates(List<ElementIdAndName> items, Document doc)
        {
            AllTemplates = items;
        }
    }
}
