namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>The split configuration of a layered type: a sheathing configuration or a part (paneling) configuration.</summary>
    public class PartOrSheathingConfiguration
    {
        public dynamic SheathingConfiguration { get; set; }

        public dynamic PanelingConfiguration { get; set; }
    }
}
