/*
 * Holds per-instance settings for a marking configuration UI. It has a set of boolean switches and
 * a dictionary that maps each MarkingUiCategory to a MarkingTabUISettings. Each
 * MarkingTabUISettings holds WPF Visibility values, one per control.
 */
using System.Collections.Generic;
using System.Windows;

namespace WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    public class MarkingConfigUISettings
    {
        /// <summary>
        /// Defaults: this flag and the next three start false, and the remaining seven start true.
        /// </summary>
        public bool AddFrameNamingNode { get; set; } = false;
        public bool AddMaterialTab { get; set; } = false;
        public bool AddMemberTypeNameTab { get; set; } = false;
        public bool AddMemberTypeIdNameTab { get; set; } = false;
        public bool AddCommonSettingsTab { get; set; } = true;
        public bool AddDetailsNode { get; set; } = true;
        public bool AddFiltersNode { get; set; } = true;
        public bool AddPlatesMarkingNode { get; set; } = true;
        public bool AddStudsMarkingNode { get; set; } = true;
        public bool AddCltPanelsMarkingNode { get; set; } = true;
        public bool AddModuleMarkingNode { get; set; } = true;
        /// <summary>
        /// Starts empty, so no category has tab settings until an entry is added. Reading a missing
        /// category through the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<MarkingUiCategory, MarkingTabUISettings> TabsUiSettings
            = new Dictionary<MarkingUiCategory, MarkingTabUISettings>();
    }
    /// <summary>
    /// Holds one WPF Visibility value per control of a marking tab.
    /// </summary>
    public class MarkingTabUISettings
    {
        public Visibility PrintDetailPositionLinesVisible { get; set; } = Visibility.Collapsed;
        public Visibility MoveOverlappingPositionMarksVisible { get; set; } = Visibility.Collapsed;
        /// <summary>
        /// Properties without an initializer get default(Visibility), which is Visibility.Visible
        /// because that member's value is zero. Only the five properties set explicitly to
        /// Collapsed start hidden.
        /// </summary>
        public Visibility EnablePrintElementPositionMarkingVisible { get; set; }
        public Visibility PrintElementPositionMarkingVisible { get; set; }
        public Visibility MarkingTextSettingsVisible { get; set; }
        public Visibility MarkingTextSizeVisible { get; set; }
        public Visibility MarkingTextPositionVisible { get; set; }
        public Visibility PositionElementMarkingTextSettingsVisible { get; set; }
        public Visibility PositionElementMarkingTextSizeVisible { get; set; }
        public Visibility PrintElementPositionSideLayoutMarkingVisible { get; set; }
        public Visibility ProjectLeftElementPositionSideLayoutMarkingVisible { get; set; } = Visibility.Collapsed;
        public Visibility ProjectRightElementPositionSideLayoutMarkingVisible { get; set; } = Visibility.Collapsed;
        public Visibility PrintElementPositionGroupVisible { get; set; }
        public Visibility PrintElementPositionVisible { get; set; }
        public Visibility IncludeRotatedPrintElementPositionVisible { get; set; }
        public Visibility IncludeWithCutEndsPrintElementPositionVisible { get; set; }
        public Visibility MarkingTextYesNoBtlVisible { get; set; }
        public Visibility MarkingTextVerticalBtlVisible { get; set; }
        public Visibility MarkingTextHorizontalBtlVisible { get; set; }
        public Visibility ElementMarkingHeightOfTextVisible { get; set; }
        public Visibility PositionElementMarkingHeightOfTextVisible { get; set; }
        public Visibility ElementMarkingTextCrossMeasOffsetVisible { get; set; }
        /// <summary>
        /// Collapsed removes the element from layout rather than just hiding it, so no space is
        /// left for it.
        /// </summary>
        public Visibility ElementAnnotationTabVisible { get; set; } = Visibility.Collapsed;
    }
}
