/*
 * Tests the smart assemblies and smart details settings screens. A tree window builds nodes and
 * tabs over one settings view model and changes each tab's preview image when those settings
 * change, and each tab provider picks its image name from settings flags. Other tests cover tag
 * settings read from a document, change notices on a template file item, the cut sorter's include
 * and exclude flags and its comparer, configuration group items with two Prism events, and a few
 * smart details tabs. Img keeps only file names, so asserts don't depend on the resource folders.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Prism.Events;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;
using WelroNor.Revit.FramingExtensions4D.Forms;
using WelroNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels.TextNotes;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using WelroNor.WorkshopDrawings.TextNote;
using Xunit;

namespace WelroNor.Tests
{
    public class SmartAssembliesTests
    {
        /// <summary>
        /// Keeps the text after the last '\' or '/', so "a/b\\c.png" gives "c.png".
        /// </summary>
        static string Img(string image) => image.Split('\\', '/').Last();

        [Fact]
        public void A1_TreeWindow_SevenNodes_SettingsChangeRefreshesTabs()
        {
            var sas = new SmartAssembliesSettingsVM();
            // One dimension priority and one main-element priority are added before the window is
            // built.
            sas.DimesnionPrioritys.Priority.Add(new DimensionPriorityItem { Item = DimensionableItemType.Openings });
            sas.MainElementPriorities.Priorities.Add(new MainElementPriorityItem { Face = MainElementViewFace.Side });
            var vm = new SmartAssembliesTreeWindowVM(sas);

            // Seven nodes with their tab counts, where DimPriority appears twice and the last node
            // uses the note positioning image.
            Assert.Equal(new[] { "MainElementGeometry:6", "HostedNestedDetails:3", "HostedNestedMasses:3", "SmartDimensions:1", "Rebar:5", "DimPriority:1", "DimPriority:1" },
                vm.TreeNodes.Select(n => n.TAG + ":" + n.TabsProvider.Count));
            Assert.EndsWith("NotePositioning.png", vm.TreeNodes[6].ImageResourceName);
            // Tabs are keyed by TAG, and ToDictionary throws on a repeated key, so every tab TAG
            // across all nodes has to be distinct.
            var tabs = vm.TreeNodes.SelectMany(n => n.TabsProvider).ToDictionary(t => t.TAG);
            Assert.Equal("CommonDimensioning.png", Img(tabs["CommonDimensioningInView"].TabInnerImage));
            Assert.Equal("DimRebars_.png", Img(tabs["RebarParallelAndPerpendicular"].TabInnerImage));

            // The settings change only after the window exists. The asserts below read the same
            // tab objects with no further call, so the tabs follow the settings on their own.
            sas.DimesnionPrioritys.Priority[0].IsSelected = true;
            sas.MainElementPriorities.Priorities[0].IsEnabled = true;
            sas.PositioningRule = DimensionPositioningRules.NoRule;
            sas.RebarSettings.SingleBarInView.DistancesBetweenRebars = true;
            sas.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners = true;

            // Each image name gains a suffix from the changed settings, for example
            // CommonDimensioning.png becomes CommonDimensioningS.png once the main-element
            // priority is enabled.
            Assert.Equal("DimensionPrioritySideOO.png", Img(tabs["DimensioningPriority"].TabOutterImage));
            Assert.Equal("CommonDimensioningS.png", Img(tabs["CommonDimensioningInView"].TabInnerImage));
            Assert.Equal("DimensioningRulesNS.png", Img(tabs["DimensioningRules"].TabInnerImage));
            Assert.Equal("DimRebarsSingleHVD.png", Img(tabs["RebarSingle"].TabInnerImage));
            Assert.Equal("NotePositioningC.png", Img(tabs["NotesPositioning"].TabInnerImage));
        }

        [Fact]
        public void A2_TabPreviewRules_NameImagesFromSettings()
        {
            var s = new SmartAssembliesSettingsVM { JoinNonStandartCuts = true };
            s.DimesnionPrioritys.Priority.Add(new DimensionPriorityItem { Item = DimensionableItemType.CutHole });
            s.DimesnionPrioritys.Priority.Add(new DimensionPriorityItem { Item = DimensionableItemType.HostedSteelElements, IsSelected = true });
            var np = s.DimesnionPrioritys.NotePositioningSettings;
            np.NoteUnderlineTop = np.NoteUnderlineRight = true;
            s.MainElementPriorities.Priorities.Add(new MainElementPriorityItem { Face = MainElementViewFace.Front, IsEnabled = true });
            s.MainElementPriorities.Priorities.Add(new MainElementPriorityItem { Face = MainElementViewFace.Back, IsEnabled = true });
            var r = s.RebarSettings;
            r.ParallelToViewPlane.IncludeHostElementFaces = true;
            r.PerpendicularToViewPlane.DistancesBetweenRebars = r.PerpendicularToViewPlane.IncludeHostElementFaces = true;
            r.ParallelBarSetsInView.DistancesBetweenRebars = true;
            r.SingleBarInView.PutDimensionOnStraigthBarOutsideHostFaces = r.SingleBarInView.IncludeHostElementFaces = true;
            r.CommonDimensioningInView.PositioningRule = RebarDimensionPositioningRules.BottomRight;
            r.CommonDimensioningInView.UseMaxDistance = true;

            string Refresh(TreeViewTabProviderBase tab, bool outer = false)
            {
                // GetMethod with no binding flags finds only a public method, so every provider
                // tested here needs a public RefreshTabImages. It is called with s, and the inner
                // image name, or the outer one if outer is set, is returned.
                tab.GetType().GetMethod("RefreshTabImages").Invoke(tab, new object[] { s });
                return Img(outer ? tab.TabOutterImage : tab.TabInnerImage);
            }

            Assert.Equal("DimensionPrioritySideHE.png", Refresh(new DimensionPriorityTabProvider(), true));
            Assert.Equal("NotePositioning.png", Refresh(new NotePositioningTabProvider()));
            // The note image stays plain until PutNoteUnderlines is on. After that, the top and
            // right underlines set earlier give "TR".
            np.PutNoteUnderlines = true;
            Assert.Equal("NotePositioningTR.png", Refresh(new NotePositioningTabProvider()));
            // Enabling both the front and back priorities gives "FB".
            Assert.Equal("CommonDimensioningFB.png", Refresh(new CommonDimensioningInViewTabProvider()));
            Assert.Equal("DimensioningRulesTL.png", Refresh(new DimensioningRulesTabProvider()));
            Assert.Equal("NonStandartCutsTLJ.png", Refresh(new NonStandartCutsTabProvider()));
            Assert.Equal("DimRebarsE_HVDE.png", Refresh(new RebarParallelTabProvider()));
            Assert.Equal("DimRebarsRulesBRE.png", Refresh(new RebarDimRulesTabProvider()));
            Assert.Equal("DimRebarsParallelSetHVD.png", Refresh(new RebarParallelBarSetsInViewTabProvider()));
            Assert.Equal("DimRebarsSingle_PI.png", Refresh(new RebarSingleBarInViewTabProvider()));
        }

        [Fact]
        public void A3_TagSettingsVM_CategoriesAndDocumentTagTemplates()
        {
            var doc = new Document();
            // Two tag family types are added, plus one framing type that is not a tag.
            doc.Add(new FamilySymbol { Name = "Rebar Tag", Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_RebarTags) });
            doc.Add(new FamilySymbol { Name = "Beam Tag", Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFramingTags) });
            doc.Add(new FamilySymbol { Name = "Beam 45x195", Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming) });

            var vm = new TagSettingsVM(doc);

            // Two tag category rows are built.
            Assert.Equal(2, vm.TagCategoryItems.Count);
            var connections = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructConnections).Name;
            foreach (var pair in vm.TagCategoryItems)
            {
                // Each row's category list opens with "-- None --" holding InvalidElementId,
                // followed by three categories. The connections name is read from the document.
                Assert.Equal(new[] { "-- None --", "Rebar", connections, "StructuralFraming" }, pair.Cat.AllTemplates.Select(x => x.Name));
                Assert.Equal(ElementId.InvalidElementId, pair.Cat.AllTemplates[0].Id);
                // Every row offers both tag types, not only the one of its own category, and the
                // framing type is not offered.
                Assert.Equal(new[] { "Rebar Tag", "Beam Tag" }, pair.ConfigItem.AllTemplates.Select(x => x.Name));
            }
            // Without a document, no rows are built.
            Assert.Empty(new TagSettingsVM().TagCategoryItems);
        }

        // Browse (a file dialog) and the path validator it applies are followed through the code, not run.
        [Fact]
        public void A4_TemplateFileItem_PathNotices()
        {
            var item = new ConfigureRevitTemplateFilesConfigItem();
            var notices = new List<string>();
            item.PropertyChanged += (s, e) => notices.Add(e.PropertyName);
            item.FullPath = "C:\\a.rte";
            item.FullPath = "C:\\a.rte";
            // Assigning the same path twice raises two notices, so the setter does not skip an
            // unchanged value.
            Assert.Equal(new[] { "FullPath", "FullPath" }, notices);
        }

        /// <summary>
        /// Allow passes when position shares a flag with include and none with exclude. Top within
        /// Top|Left passes, Top|Right hits the excluded Right, Bottom shares nothing with Top, and
        /// an empty include passes nothing.
        /// </summary>
        [Theory]
        [InlineData(PositionType.Top | PositionType.Left, PositionType.Right, PositionType.Top, true)]
        [InlineData(PositionType.Top | PositionType.Left, PositionType.Right, PositionType.Top | PositionType.Right, false)]
        [InlineData(PositionType.Top, PositionType.None, PositionType.Bottom, false)]
        [InlineData(PositionType.None, PositionType.None, PositionType.Top, false)]
        public void A5_CutSorter_Allow(PositionType include, PositionType exclude, PositionType position, bool expected)
        {
            Assert.Equal(expected, new CutSorterConfigItem(include, exclude).Allow(position));
        }

        [Fact]
        public void A5_CutSorterComparer_EqualOnBothFlagSets()
        {
            var c = new CutSorterConfigItemComparer();
            var a = new CutSorterConfigItem(PositionType.Top, PositionType.Left);
            Assert.True(c.Equals(a, new CutSorterConfigItem(PositionType.Top, PositionType.Left)));
            // Both flag sets are compared in their own roles, so swapping include and exclude
            // makes the items unequal.
            Assert.False(c.Equals(a, new CutSorterConfigItem(PositionType.Left, PositionType.Top)));
            // Two nulls compare unequal.
            Assert.False(c.Equals(null, null));
            Assert.Equal(c.GetHashCode(a), c.GetHashCode(new CutSorterConfigItem(PositionType.Top, PositionType.Left)));
        }

        [Fact]
        public void A6_ConfigurationGroupItem_And_SmartDetailsEvents()
        {
            var none = ConfigurationGroupItem.GetNotAssignedItem();
            // The not-assigned item has id "-1" and a label key as its name, and it is not a valid
            // group.
            Assert.Equal(("-1", "labelNotAssigned"), (none.Id, none.Name));
            Assert.False(none.IsValidConfigurationGroup());
            Assert.True(new ConfigurationGroupItem("7", "Walls").IsValidConfigurationGroup());
            // Equality and hash code go by Id only, so the names may differ.
            Assert.True(new ConfigurationGroupItem("7", "Walls").Equals(new ConfigurationGroupItem("7", "Other")));
            Assert.False(new ConfigurationGroupItem("7", "Walls").Equals(new ConfigurationGroupItem("8", "Walls")));
            Assert.Equal(new ConfigurationGroupItem("7", "A").GetHashCode(), new ConfigurationGroupItem("7", "B").GetHashCode());

            var aggregator = new EventAggregator();
            var received = new List<string>();
            aggregator.GetEvent<SmartDetailsConfgurationViewCurrentCategoryChangedEvent>().Subscribe(() => received.Add("category"));
            aggregator.GetEvent<SmartDetailsConfigurationGroupChangedEvent>().Subscribe(() => received.Add("group"));
            aggregator.GetEvent<SmartDetailsConfigurationGroupChangedEvent>().Publish();
            aggregator.GetEvent<SmartDetailsConfgurationViewCurrentCategoryChangedEvent>().Publish();
            // The two events are independent: each publish reaches only its own subscriber, and
            // the record follows publish order.
            Assert.Equal(new[] { "group", "category" }, received);
        }

        [Fact]
        public void A7_SmartDetailsTabs_CaptionsImages_TextNoteViewModel()
        {
            var line = new LineEndFacesTab();
            // TAG equals the class name. The line tab has an empty caption, while the third point
            // tab reads "Detail Priority 3".
            Assert.Equal(("LineEndFacesTab", ""), (line.TAG, line.DisplayName));
            Assert.Equal("LineBasedEndFacesTree_Tab1_2D_X.png", Img(line.TabInnerImage));
            var side = new PointSideFacesTab3();
            Assert.Equal(("PointSideFacesTab3", "Detail Priority 3"), (side.TAG, side.DisplayName));
            Assert.Equal("PointSideFacesTree_Tab1_2D_X.png", Img(side.TabInnerImage));

            var model = new TextNoteGeneralSettings();
            var vm = new TextNoteGeneralSettingsViewModel(model, true);
            // The view model wraps the model object it was given, and the true argument shows up
            // as DisplayFullTextNoteSetting.
            Assert.Same(model, vm.Model);
            Assert.True(vm.DisplayFullTextNoteSetting);
        }
    }
}
