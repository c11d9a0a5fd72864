namespace WelroNor.Repository
{
    /// <summary>Placeholder: gives the namespace WelroNor.Repository (imported by FramingStartupUtils) a type until its own types come in.</summary>
    internal static class RepositoryNamespace
    {
    }
}
