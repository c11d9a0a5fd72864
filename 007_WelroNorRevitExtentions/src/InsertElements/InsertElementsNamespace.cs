namespace WelroNor.Revit.Extentions.InsertElements
{
    /// <summary>Placeholder: files import this namespace and use nothing from it yet.</summary>
    internal static class InsertElementsNamespace
    {
    }
}
