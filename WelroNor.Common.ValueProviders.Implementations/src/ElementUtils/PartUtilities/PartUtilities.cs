using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils.PartUtilities
{
    public static class PartUtilities
    {
        /// <summary>True for a part that has been divided into further parts.</summary>
        public static bool IsElementPartAndIsPartSplitted(Element element)
        {
            return element is Part && PartUtils.HasAssociatedParts(element.Document, element.Id);
        }
    }
}
