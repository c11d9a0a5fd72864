using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>Pairs an element id with the name shown for it in a choice list.</summary>
    public class ElementIdAndName
    {
        public ElementIdAndName(ElementId id, string name)
        {
            Id = id;
            Name = name;
        }

        public ElementId Id { get; }

        public string Name { get; }
    }
}
