using System.Collections.Generic;

namespace WelroNor.Revit.FramingDimensioning.Common.Providers
{
    /// <summary>A shared parameter (by name), whether it sits on the type, and the category ids it is bound to.</summary>
    public class SharedParameterFilterInfo
    {
        public string Parameter { get; set; }

        public bool IsTypeParameter { get; set; }

        public IEnumerable<int> Categories { get; set; }
    }
}
