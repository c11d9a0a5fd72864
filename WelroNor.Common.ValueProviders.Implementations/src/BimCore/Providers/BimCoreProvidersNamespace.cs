namespace WelroNor.BimCore.Providers
{
    /// <summary>
    /// Placeholder: a using names this namespace (001 FileNameProviderBtl) while nothing in it is used.
    /// </summary>
    public static class BimCoreProvidersNamespace
    {
    }
}
