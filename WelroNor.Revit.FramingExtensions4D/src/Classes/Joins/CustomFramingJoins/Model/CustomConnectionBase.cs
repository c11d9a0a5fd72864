namespace WelroNor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>A custom framing connection and its definition.</summary>
    public class CustomConnectionBase
    {
        public CustomConnectionDefinition Definition { get; set; }
    }
}
