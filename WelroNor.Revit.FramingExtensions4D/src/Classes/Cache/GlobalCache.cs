namespace WelroNor.Revit.FramingExtensions4D.Classes.Cache
{
    /// <summary>The process-wide caches of the framing tools.</summary>
    public static class GlobalCache
    {
        public static CacheManager CacheManager { get; } = new CacheManager();
    }
}
