using Autodesk.Revit.DB;
using WelroNor.Common.Model;
using WelroNor.Repository.Repositories.Interfaces;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.DataRepositories
{
    public interface IDimensionTypesRepository : IGetRepositoryWithMaybe<DisplayModel>
    {
        FamilySymbol GetTagType(string id);
    }
}
