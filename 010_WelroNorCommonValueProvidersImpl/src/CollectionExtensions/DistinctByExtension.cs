using System;
using System.Collections.Generic;

namespace WelroNor.CollectionExtensions
{
    public static class DistinctByExtension
    {
        /// <summary>Keeps the first item of each key, in order.</summary>
        public static IEnumerable<T> DistinctByExt<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            var seen = new HashSet<TKey>();
            foreach (T item in source)
            {
                if (seen.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
