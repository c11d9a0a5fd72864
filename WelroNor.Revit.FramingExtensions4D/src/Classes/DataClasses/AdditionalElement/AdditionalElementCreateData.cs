namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement
{
    /// <summary>Settings of an additional element row of a frame.</summary>
    public class AdditionalElementCreateData
    {
        public NoggingSettings NoggingSettings { get; set; } = new NoggingSettings();
    }
}
