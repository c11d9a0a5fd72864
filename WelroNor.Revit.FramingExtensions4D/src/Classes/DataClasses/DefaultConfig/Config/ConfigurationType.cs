namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    public enum ConfigurationType
    {
        /// <summary>
        /// Wood is 0, the value of an unset ConfigurationType.
        /// </summary>
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting,
    }
}
