// Stand-in for the maker's framework (Ac.Revit.FramingIntegration): the namespace, imported by GroupModifier,
// which uses nothing from it.
namespace Ac.Revit.FramingIntegration
{
    internal static class FramingIntegrationNamespace
    {
    }
}
