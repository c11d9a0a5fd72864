namespace WelroNor.CommonControls.UI.TreeConfiguration.Controls
{
    /// <summary>Home of the tree-window view controls; the tree windows' files import this namespace.</summary>
    public static class TreeWindowControls
    {
    }
}
