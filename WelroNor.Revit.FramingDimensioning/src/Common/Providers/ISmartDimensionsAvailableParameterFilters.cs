using Autodesk.Revit.DB;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.Repository.Repositories.Interfaces;

namespace WelroNor.Revit.FramingDimensioning.Common.Providers
{
    /// <summary>The parameter filters offered per category.</summary>
    public interface ISmartDimensionsAvailableParameterFilters : IGetRepositoryWithCategory<IFilterBy<Element, Parameter, object>>
    {
    }
}
