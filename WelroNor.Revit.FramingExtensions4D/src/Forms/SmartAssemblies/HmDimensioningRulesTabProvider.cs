/*
 * Tree tab tagged HmDimensioningRules, captioned Dimensioning Rules.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class HmDimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public HmDimensioningRulesTabProvider() : base()
        {
            // The caption is shared with the Hd rules tab; only the tag is unique.
            TAG = "HmDimensioningRules";
            DisplayName = "Dimensioning Rules";
        }
    }
}
