namespace WelroNor.CommonControls.Controls
{
    /// <summary>Home of the common controls; a given file imports this namespace and uses nothing from it yet.</summary>
    internal static class CommonControlsNamespace
    {
    }
}
