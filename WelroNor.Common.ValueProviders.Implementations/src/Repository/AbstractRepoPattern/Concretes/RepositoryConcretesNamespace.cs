namespace WelroNor.Repository.AbstractRepoPattern.Concretes
{
    /// <summary>
    /// Placeholder: a using in ParsedBeamCutsFactory names this namespace while nothing in it is used.
    /// </summary>
    public static class RepositoryConcretesNamespace
    {
    }
}
