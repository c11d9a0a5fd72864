namespace WelroNor.Utilities.Properties
{
    /// <summary>
    /// Default folder names under the user's application data: product level, then sub-product level.
    /// </summary>
    public static class Resources
    {
        public static string ApplicationData_ProductD6 => "WelroNor";

        public static string ApplicationData_SubProductD6 => "Tools";
    }
}
