namespace WelroNor.CommonControls.Controls
{
    /// <summary>Home of the common controls; the files that import this namespace use no type from it.</summary>
    internal static class CommonControlsNamespace
    {
    }
}
