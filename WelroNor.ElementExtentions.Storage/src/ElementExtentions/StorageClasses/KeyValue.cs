namespace WelroNor.ElementExtentions.StorageClasses
{
    /// <summary>A stored key and value.</summary>
    public class KeyValue
    {
    }
}
