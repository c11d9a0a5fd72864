namespace WelroNor.Repository.AbstractRepoPattern.Concretes
{
    /// <summary>
    /// Placeholder: a using names this namespace (001 ParsedBeamCutsFactory) while nothing in it is used.
    /// </summary>
    public static class RepositoryConcretesNamespace
    {
    }
}
