// Stand-in for Prism.Mvvm and Prism.Commands: given files import these namespaces and use nothing from them.
namespace Prism.Mvvm
{
    internal static class PrismMvvmNamespace
    {
    }
}

namespace Prism.Commands
{
    internal static class PrismCommandsNamespace
    {
    }
}
