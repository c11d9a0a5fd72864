/*
 * Names a repository of dimension-type display models, adding no members to
 * IGetRepositoryWithMaybe.
 */
using WelroNor.Common.Model;
using WelroNor.Repository.Repositories.Interfaces;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.DataRepositories
{
    public interface IDimensionTypesRepository : IGetRepositoryWithMaybe<DisplayModel>
    {
    }
}
