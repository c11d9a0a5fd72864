/*
 * Declares repository reads: every item, or one item by id wrapped in Maybe.
 */
using System.Collections.Generic;
using WelroNor.CollectionExtensions;

namespace WelroNor.Repository.Repositories.Interfaces
{
    public interface IGetRepositoryWithMaybe<T>
    {
        List<T> Get();

        Maybe<T> Get(string id);
    }
}
