using System.Collections.Generic;

namespace WelroNor.CommonControls.Filtering.Implementations.Persistance
{
    /// <summary>The persisted element-filter conditions of a rule.</summary>
    public partial class TypesFilter
    {
        /// <summary>The conditions, combined in order; none means every element passes.</summary>
        public List<TypesFilterItem> Items { get; set; } = new List<TypesFilterItem>();
    }
}
