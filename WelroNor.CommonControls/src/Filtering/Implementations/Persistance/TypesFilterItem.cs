using WelroNor.Common.Filtering.Model;

namespace WelroNor.CommonControls.Filtering.Implementations.Persistance
{
    /// <summary>One condition: the value the named filter-by must give, and how it joins the conditions before it.</summary>
    public class TypesFilterItem
    {
        public string FilterByName { get; set; }

        public string Value { get; set; }

        public FilterBooleanOperation BooleanOperation { get; set; }
    }
}
