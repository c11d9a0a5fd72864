namespace WelroNor.BimCore.Providers
{
    /// <summary>
    /// Placeholder: a using in FileNameProviderBtl names this namespace while nothing in it is used.
    /// </summary>
    public static class BimCoreProvidersNamespace
    {
    }
}
