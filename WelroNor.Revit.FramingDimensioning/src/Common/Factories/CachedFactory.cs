/*
 * Wraps another factory so that the result for each key computed from the input is created once
 * and then reused.
 */
using System;
using System.Collections.Generic;

namespace WelroNor.Revit.FramingDimensioning.Common.Factories
{
    /// <summary>Creates one result per key and gives the same result for that key afterwards.</summary>
    public class CachedFactory<TResult, TInput> : IFactory<TResult, TInput>
    {
        readonly IFactory<TResult, TInput> _factory;
        readonly Func<TInput, object> _key;
        /// <summary>
        /// Entries are never removed and live as long as this factory.
        /// </summary>
        readonly Dictionary<object, TResult> _cache = new Dictionary<object, TResult>();

        public CachedFactory(IFactory<TResult, TInput> factory, Func<TInput, object> key)
        {
            _factory = factory;
            _key = key;
        }

        public TResult Create(TInput input)
        {
            var key = _key(input);
            // When the inner Create fails, nothing is stored, so the next call with that key tries
            // again; a null key makes the dictionary throw.
            if (!_cache.TryGetValue(key, out var result))
            {
                result = _factory.Create(input);
                _cache[key] = result;
            }
            return result;
        }
    }
}
