using System.Collections.Generic;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Cache
{
    /// <summary>Holds keyed caches; Clear empties them all.</summary>
    public class CacheManager
    {
        private readonly Dictionary<string, object> _caches = new Dictionary<string, object>();

        public void Clear()
        {
            _caches.Clear();
        }
    }
}
