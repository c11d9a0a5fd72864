using System.Collections.Generic;
using WelroNor.Common.ValueProviders.Interfaces;

namespace WelroNor.Revit.FramingDimensioning.Common.Providers
{
    /// <summary>The user's shared parameters that elements can also be filtered by.</summary>
    public interface ISharedParameterProvider : IProvider<IEnumerable<SharedParameterFilterInfo>>
    {
    }
}
