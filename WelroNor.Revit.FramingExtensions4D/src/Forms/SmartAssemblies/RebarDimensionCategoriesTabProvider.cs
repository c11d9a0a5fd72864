/*
 * Defines the tree-view tabs for rebar dimensioning settings. Each provider's constructor sets a
 * tag, a display name and a side image. Most providers also rebuild the inner tab image in
 * RefreshTabImages from the current SmartAssembliesSettingsVM. They do this by appending a short
 * code for each enabled option to a base name, so each combination of options points to its own
 * picture in the Tabs resource folder. If reading the settings throws, the exception is swallowed
 * and the previous inner image stays.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;
using WelroNor.CommonControls.UI.TreeConfiguration.Controls;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Uses a fixed inner image set in the constructor, since its RefreshTabImages does nothing.
    /// </summary>
    public class RebarDimensionCategoriesTabProvider : TreeViewTabProviderBase
    {
        public RebarDimensionCategoriesTabProvider() : base()
        {
            TAG = "RebarReinforcementCategories";
            DisplayName = "Dimensioning";
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningSide.png";
            TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\Dimensioning.png";
        }

        /// <summary>
        /// Empty, so settings changes never alter this tab's images.
        /// </summary>
        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
        }
    }

    public class RebarParallelTabProvider : TreeViewTabProviderBase
    {
        public RebarParallelTabProvider() : base()
        {
            TAG = "DimRebars";
            DisplayName = "Parallel to View Plane";
            // The side image name is built from TAG, giving DimRebarsSide.png.
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + TAG + "Side.png";
        }

        /// <summary>
        /// Builds the inner image name from both the parallel and the perpendicular rebar options,
        /// separated by an underscore.
        /// </summary>
        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                // TAG is DimRebars here, so this produces the same file names as the two providers
                // below that start from the literal DimRebars.
                string checkValue = TAG;

                if (settings.RebarSettings.ParallelToViewPlane.DistancesBetweenRebars)
                {
                    checkValue = checkValue + "HVD";
                }

                if (settings.RebarSettings.ParallelToViewPlane.IncludeHostElementFaces)
                {
                    checkValue += "E";
                }

                // The underscore is always added, so with every option off the name is
                // DimRebars_.png. With both parallel options on and only perpendicular distances
                // on, it is DimRebarsHVDE_HVD.png.
                checkValue = checkValue + "_";

                if (settings.RebarSettings.PerpendicularToViewPlane.DistancesBetweenRebars)
                {
                    checkValue = checkValue + "HVD";
                }

                if (settings.RebarSettings.PerpendicularToViewPlane.IncludeHostElementFaces)
                {
                    checkValue += "E";
                }

                checkValue += ".png";

                TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component/Forms/Resources/Images/SM/Tabs/" + checkValue;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Shares the DimRebars side image and builds its inner image exactly as
    /// RebarParallelTabProvider does.
    /// </summary>
    public class RebarParallelAndPerpendicularTabProvider : TreeViewTabProviderBase
    {
        public RebarParallelAndPerpendicularTabProvider() : base()
        {
            TAG = "RebarParallelAndPerpendicular";
            DisplayName = "Common Dimensioning In View";
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimRebarsSide.png";
        }

        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                // Uses a literal base instead of TAG, because TAG here is
                // RebarParallelAndPerpendicular and would not match the image files.
                string checkValue = "DimRebars";

                if (settings.RebarSettings.ParallelToViewPlane.DistancesBetweenRebars)
                {
                    checkValue = checkValue + "HVD";
                }

                if (settings.RebarSettings.ParallelToViewPlane.IncludeHostElementFaces)
                {
                    checkValue += "E";
                }

                checkValue = checkValue + "_";

                if (settings.RebarSettings.PerpendicularToViewPlane.DistancesBetweenRebars)
                {
                    checkValue = checkValue + "HVD";
                }

                if (settings.RebarSettings.PerpendicularToViewPlane.IncludeHostElementFaces)
                {
                    checkValue += "E";
                }

                checkValue += ".png";

                TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component/Forms/Resources/Images/SM/Tabs/" + checkValue;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Same side image and same inner image naming as the parallel and combined tabs, so all three
    /// show the same picture for the same settings.
    /// </summary>
    public class RebarPerpendicularTabProvider : TreeViewTabProviderBase
    {
        public RebarPerpendicularTabProvider() : base()
        {
            TAG = "RebarPerpendicular";
            DisplayName = "Perpendicular to View Plane";
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimRebarsSide.png";
        }

        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                // A failure in the inner block, such as a null RebarSettings section, leaves
                // TabInnerImage unchanged.
                try
                {
                    string checkValue = "DimRebars";

                    if (settings.RebarSettings.ParallelToViewPlane.DistancesBetweenRebars)
                    {
                        checkValue = checkValue + "HVD";
                    }

                    if (settings.RebarSettings.ParallelToViewPlane.IncludeHostElementFaces)
                    {
                        checkValue += "E";
                    }

                    checkValue = checkValue + "_";

                    if (settings.RebarSettings.PerpendicularToViewPlane.DistancesBetweenRebars)
                    {
                        checkValue = checkValue + "HVD";
                    }

                    if (settings.RebarSettings.PerpendicularToViewPlane.IncludeHostElementFaces)
                    {
                        checkValue += "E";
                    }

                    checkValue += ".png";

                    TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\" + checkValue;
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Shows the positioning rule and the max-distance option of the common dimensioning settings.
    /// </summary>
    public class RebarDimRulesTabProvider : TreeViewTabProviderBase
    {
        public RebarDimRulesTabProvider() : base()
        {
            TAG = "DimRebarsRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + TAG + "Side.png";
        }

        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                try
                {
                    // The base is the TAG value DimRebarsRules.
                    string checkValue = TAG;

                    // Each rule is tested against PositioningRule separately. A rule other than
                    // these three adds no code, giving DimRebarsRules.png, or DimRebarsRulesE.png
                    // when max distance is used.
                    if (settings.RebarSettings.CommonDimensioningInView.PositioningRule == RebarDimensionPositioningRules.BottomRight)
                    {
                        checkValue = checkValue + "BR";
                    }
                    
                    if (settings.RebarSettings.CommonDimensioningInView.PositioningRule == RebarDimensionPositioningRules.NoRule)
                    {
                        checkValue += "NL";
                    }

                    if (settings.RebarSettings.CommonDimensioningInView.PositioningRule == RebarDimensionPositioningRules.TopLeftRule)
                    {
                        checkValue += "TL";
                    }

                    // Appended after the rule code, so BottomRight with max distance gives
                    // DimRebarsRulesBRE.png.
                    if (settings.RebarSettings.CommonDimensioningInView.UseMaxDistance)
                    {
                        checkValue += "E";
                    }

                    checkValue += ".png";

                    TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\" + checkValue;
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Reflects only the parallel bar sets options, so its name has no underscore section.
    /// </summary>
    public class RebarParallelBarSetsInViewTabProvider : TreeViewTabProviderBase
    {
        public RebarParallelBarSetsInViewTabProvider() : base()
        {
            TAG = "DimRebarsParallelSet";
            DisplayName = "Parallel Bar Sets";
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + TAG + "Side.png";
        }

        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                // With both options on this gives DimRebarsParallelSetHVDE.png.
                string checkValue = TAG;

                if (settings.RebarSettings.ParallelBarSetsInView.DistancesBetweenRebars)
                {
                    checkValue = checkValue + "HVD";
                }

                if (settings.RebarSettings.ParallelBarSetsInView.IncludeHostElementFaces)
                {
                    checkValue += "E";
                }

                checkValue += ".png";

                TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\" + checkValue;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Its TAG, RebarSingle, is not used for images; both the side and inner names use
    /// DimRebarsSingle.
    /// </summary>
    public class RebarSingleBarInViewTabProvider : TreeViewTabProviderBase
    {
        public RebarSingleBarInViewTabProvider() : base()
        {
            TAG = "RebarSingle";
            DisplayName = "Put Dimensions for Single Bars";
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimRebarsSingleSide.png";
        }

        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                // The codes are appended in a fixed order: HVD, then _P, then I. All three on
                // gives DimRebarsSingleHVD_PI.png, and only faces on gives DimRebarsSingleI.png.
                string checkValue = "DimRebarsSingle";

                if (settings.RebarSettings.SingleBarInView.DistancesBetweenRebars)
                {
                    checkValue = checkValue + "HVD";
                }

                if (settings.RebarSettings.SingleBarInView.PutDimensionOnStraigthBarOutsideHostFaces)
                {
                    // The underscore appears only when this option is on, unlike the other tabs,
                    // where it is always added.
                    checkValue = checkValue + "_P";
                }

                if (settings.RebarSettings.SingleBarInView.IncludeHostElementFaces)
                {
                    checkValue = checkValue + "I";
                }

                checkValue += ".png";

                TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\" + checkValue;
            }
            catch
            {
            }
        }
    }
}
