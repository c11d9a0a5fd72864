namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement
{
    /// <summary>A block of noggings.</summary>
    public class NoggingBlock
    {
    }
}
