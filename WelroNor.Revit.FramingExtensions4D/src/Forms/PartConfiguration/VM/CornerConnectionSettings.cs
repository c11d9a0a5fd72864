namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Connection settings of both sheathing layers at a corner.</summary>
    public class CornerConnectionSettings
    {
        public PartConnectionSettings LConnectionFirstLayerSettings { get; set; } = new PartConnectionSettings();

        public PartConnectionSettings LConnectionSecondLayerSettings { get; set; } = new PartConnectionSettings();

        /// <summary>Captions and image keys of the two layers, for an L corner or, when isV, a V corner.</summary>
        public void InitDisplayAttributes(bool isV)
        {
            string c = isV ? "V" : "L";
            LConnectionFirstLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaption" + c + "ConnectedWall");
            LConnectionSecondLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaption" + c + "ConnectedWallSecondLayer");

            LConnectionFirstLayerSettings.DisplayImage = c + "1";
            LConnectionSecondLayerSettings.DisplayImage = c + "2";
        }
    }
}
