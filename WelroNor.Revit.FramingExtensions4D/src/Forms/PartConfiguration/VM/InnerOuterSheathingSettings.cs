/*
 * Groups the settings of the two sheathing layers on one page. Captions are set on the layer
 * objects themselves, so a layer assigned later through a setter carries only the caption it was
 * given until InitDisplayAttributes runs again.
 */
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Page data of the inner and the outer sheathing layer.</summary>
    public class InnerOuterSheathingSettings
    {
        public SheathingLayerSettings InnerSheathing { get; set; } = new SheathingLayerSettings();

        public SheathingLayerSettings OuterSheathing { get; set; } = new SheathingLayerSettings();

        public void InitDisplayAttributes()
        {
            InnerSheathing.DisplayName = Localization.GetString("globalCaptionInnerSheating");
            OuterSheathing.DisplayName = Localization.GetString("globalCaptionOuterSheating");
        }
    }
}
