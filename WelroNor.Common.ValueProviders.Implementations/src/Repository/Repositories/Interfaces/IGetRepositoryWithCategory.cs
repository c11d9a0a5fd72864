/*
 * Adds to the Maybe-based repository a lookup of items by category id.
 */
using System.Collections.Generic;

namespace WelroNor.Repository.Repositories.Interfaces
{
    public interface IGetRepositoryWithCategory<T> : IGetRepositoryWithMaybe<T>
    {
        List<T> GetForCatagory(int categoryId);
    }
}
