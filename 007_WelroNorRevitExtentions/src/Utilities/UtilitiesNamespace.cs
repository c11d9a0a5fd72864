namespace WelroNor.Revit.Extentions.Utilities
{
    /// <summary>Placeholder: files import this namespace and use nothing from it yet.</summary>
    internal static class UtilitiesNamespace
    {
    }
}
