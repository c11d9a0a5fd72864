using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingDimensioning.Common.Model.DTOs
{
    /// <summary>An element of the host model, or of a linked model (then LinkedInstance places it).</summary>
    public class ElementOrLinkedElement
    {
        public ElementOrLinkedElement(Element instance, RevitLinkInstance linkedInstance = null)
        {
            Instance = instance;
            LinkedInstance = linkedInstance;
        }

        public Element Instance { get; }

        public RevitLinkInstance LinkedInstance { get; }
    }
}
