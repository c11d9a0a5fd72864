namespace WelroNor.Revit.FramingExtensions4D.Properties
{
    public static partial class Resources
    {
        /// <summary>The product folder under the user's application data; one value, kept in WelroNor.Utilities.</summary>
        public static string ApplicationData_ProductD6 => WelroNor.Utilities.Properties.Resources.ApplicationData_ProductD6;
    }
}
