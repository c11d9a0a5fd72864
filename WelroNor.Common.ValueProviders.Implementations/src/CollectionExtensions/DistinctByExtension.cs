using System;
using System.Collections.Generic;
using System.Linq;

namespace WelroNor.CollectionExtensions
{
    public static class DistinctByExtension
    {
        /// <summary>Keeps the first item of each key, in order.</summary>
        public static IEnumerable<T> DistinctByExt<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return source.DistinctBy(keySelector);
        }
    }
}
