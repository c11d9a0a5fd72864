/*
 * Tree tab tagged HdDimensioningRules, captioned Dimensioning Rules.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class HdDimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public HdDimensioningRulesTabProvider() : base()
        {
            // The caption is shared with the Hm rules tab; only the tag is unique.
            TAG = "HdDimensioningRules";
            DisplayName = "Dimensioning Rules";
        }
    }
}
