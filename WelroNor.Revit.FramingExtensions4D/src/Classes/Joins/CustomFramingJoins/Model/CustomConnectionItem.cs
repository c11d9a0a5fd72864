namespace WelroNor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>One element of a custom connection.</summary>
    public class CustomConnectionItem
    {
        public CustomConnectionTypeDefinition TypeDefinition { get; set; }
    }
}
