namespace WelroNor.CommonControls.Filtering.Implementations.Persistance
{
    /// <summary>The persisted element-filter conditions of a rule.</summary>
    public partial class TypesFilter
    {
    }
}
