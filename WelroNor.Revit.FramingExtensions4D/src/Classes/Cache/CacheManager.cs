namespace WelroNor.Revit.FramingExtensions4D.Classes.Cache
{
    /// <summary>Holds the keyed caches; Clear empties them all (nothing in this project fills one).</summary>
    public class CacheManager
    {
        public void Clear()
        {
        }
    }
}
