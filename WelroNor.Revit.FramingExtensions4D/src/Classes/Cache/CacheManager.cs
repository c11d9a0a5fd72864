namespace WelroNor.Revit.FramingExtensions4D.Classes.Cache
{
    /// <summary>Holds the keyed caches; Clear empties them all (nothing in this tree fills one yet).</summary>
    public class CacheManager
    {
        public void Clear()
        {
        }
    }
}
