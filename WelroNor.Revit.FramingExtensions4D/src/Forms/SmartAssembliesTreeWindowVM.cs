/*
 * Builds the view model for the smart-assemblies settings window: a tree of nodes, each holding
 * tab providers, whose tab images follow the current settings. The window view model's constructor
 * attaches one handler, SettingsChangeed, to the settings object and to many of its nested
 * settings objects. It then calls TestInit, which fills TreeNodes and runs the handler once. On
 * each change the handler visits every tab and uses reflection to call a public
 * RefreshTabImages(SmartAssembliesSettingsVM) on tabs that declare one. The providers below build
 * image file names by appending short suffixes for the current settings, and every failure during
 * a refresh is swallowed.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using WelroNor.Revit.WPFStyles.ObservableCollections;
using System.ComponentModel;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies;

namespace WelroNor.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds a display name, two image resource strings, a tag and a visibility flag, all set once
    /// by the constructor except the flag.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;

        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }

        /// <summary>
        /// Visibility is not a constructor argument, so every instance starts visible until
        /// IsVisible is set.
        /// </summary>
        private bool _isVisible = true;

        /// <summary>
        /// Public field rather than a property; the constructor always overwrites this empty
        /// default with its tag argument.
        /// </summary>
        public string TAG = "";

        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }

    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        private WPF_DOC_HACk _RDOC;
        public WPF_DOC_HACk RDOC
        {
            get { return _RDOC; }
            set { _RDOC = value; }
        }

        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }

        /// <summary>
        /// The constructor always replaces this default with its argument, so handlers attach only
        /// to the passed-in settings object.
        /// </summary>
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        /// <summary>
        /// sas must not be null, because the first subscription dereferences it before any try
        /// block. Handlers are attached before TestInit so that the tree and its initial refresh
        /// see a fully wired settings object.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas)
        {
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;
            // If MainElementPriorities or its Priorities collection is null or throws, the window
            // still opens, but item changes in that collection will not refresh tab images.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }

            // The main-element visibility object's own handler and this window's SettingsChangeed
            // both hear its changes.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            // Each nested settings object raises its own PropertyChanged, so changes inside it
            // would not reach the outer object's event; the handler is attached to each object
            // separately.
            _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
            _sas.VisibilitySteelDetails.PropertyChanged += SettingsChangeed;
            _sas.VisibilityConcreteDetails.PropertyChanged += SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            _sas.HostedSteelSplitOnEquality.PropertyChanged += SettingsChangeed;
            _sas.HostedConcreteSplitOnEquality.PropertyChanged += SettingsChangeed;
            _sas.RebarsSplitOnEquality.PropertyChanged += SettingsChangeed;
            _sas.RebarSettings.ParallelToViewPlane.PropertyChanged += SettingsChangeed;
            _sas.RebarSettings.PerpendicularToViewPlane.PropertyChanged += SettingsChangeed;
            _sas.RebarSettings.ParallelBarSetsInView.PropertyChanged += SettingsChangeed;
            _sas.RebarSettings.SingleBarInView.PropertyChanged += SettingsChangeed;
            _sas.RebarSettings.CommonDimensioningInView.PropertyChanged += SettingsChangeed;
            // ForEach runs once over the list as it is now, so priority items added after
            // construction are not subscribed.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            TestInit();
        }

        /// <summary>
        /// Adds seven nodes to TreeNodes in this order: main element geometry, hosted metal, hosted
        /// concrete, smart dimensions, rebar, dimensioning priority and note positioning. Each node
        /// gets a display text, its tab collection, a third string and a pack URI for its tree
        /// image. The method finishes with one refresh so tab images match the settings before any
        /// change event fires.
        /// </summary>
        private void TestInit()
        {
            //Main СЭ
            var mainElementTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
               new CommonDimensioningInViewTabProvider(),
               new DimensioningRulesTabProvider(),
                new NonStandartCutsTabProvider(),
                new StandartCutsTabProvider(),
                new OpeningsTabProvider(),
                new MeSlitOnEqualityTabProvider()
            };
            // The image string is a WPF pack URI pointing into this assembly's embedded resources;
            // a wrong path shows no image rather than throwing here.
            var mainElementNode = new TreeViewNodeProvider("Main Element Geometry", mainElementTabs, "MainElementGeometry");
            mainElementNode.ImageResourceName =
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";

            //Metal Details
            var hostedMetalDetailsTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                new HdCommonDimensioningInViewTabProvider(),
                new HdDimensioningRulesTabProvider(),
                new HdSlitOnEqualityTabProvider()
            };
            var hostedMetalDetails = new TreeViewNodeProvider("Hosted Metal Details", hostedMetalDetailsTabs, "HostedNestedDetails");
            hostedMetalDetails.ImageResourceName = 
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\HostedDetails.png";

            //Concrete Details
            var concreteDetailsTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                new HmCommonDimensioningInViewTabProvider(),
                new HmDimensioningRulesTabProvider(),
                new HmSlitOnEqualityTabProvider()
            };
            var concreteDetails = new TreeViewNodeProvider("Hosted Concrete Details", concreteDetailsTabs, "HostedNestedMasses");
            concreteDetails.ImageResourceName = 
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\HostedMasses.png";


            //Smart Dimensions
            var smartDimensioningTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                new SmartDimensioningTabProvider()
            };
            var smartDimensions = new TreeViewNodeProvider("Smart Dimensions", smartDimensioningTabs, "SmartDimensions");
            smartDimensions.ImageResourceName = 
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";


            this.TreeNodes.Add(mainElementNode);
            this.TreeNodes.Add(hostedMetalDetails);
            this.TreeNodes.Add(concreteDetails);
            this.TreeNodes.Add(smartDimensions);

            //Арматура
            var rebarTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                new RebarParallelAndPerpendicularTabProvider(),
                new RebarDimRulesTabProvider(),
                new RebarParallelBarSetsInViewTabProvider(),
                new RebarSingleBarInViewTabProvider(),
                new RebarSplitOnEqualityTabProvider()
            };

            var rebarNode = new TreeViewNodeProvider("Rebar Bars", rebarTabs, "Rebar");
            rebarNode.ImageResourceName =
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\Rebars.png";

            this.TreeNodes.Add(rebarNode);
            //DimensioningPriority
            var dimPriorityTabs = new DimensionPriorityTabProvider();
            var dimPriorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes", new ObservableCollectionEx<ITreeViewTabProvider>
            {
                dimPriorityTabs

            }, "DimPriority");

            dimPriorityNode.ImageResourceName = 
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";

            this.TreeNodes.Add(dimPriorityNode);

            var notePostioningTabs = new NotePositioningTabProvider();
            // This node is given the same third string, "DimPriority", as the
            // dimensioning-priority node above it.
            var notePositionNode = new TreeViewNodeProvider("Note Positioning", new ObservableCollectionEx<ITreeViewTabProvider>
            {
                notePostioningTabs

            }, "DimPriority");
            notePositionNode.ImageResourceName =
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";

            this.TreeNodes.Add(notePositionNode);

            // Runs the refresh once with null arguments; the handler never reads sender or e, so
            // nulls are accepted.
            SettingsChangeed(null, null);
        }

        /// <summary>
        /// Looks up RefreshTabImages by name on each tab's runtime type; tabs without one are
        /// skipped by the null-conditional. A type with overloads of that name makes GetMethod
        /// throw, and a signature that cannot take SAS makes Invoke throw; both are caught per tab,
        /// so other tabs still refresh. The outer catch covers the node loop, for example an item
        /// in TreeNodes that cannot be cast to TreeViewNodeProvider.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (TreeViewNodeProvider node in TreeNodes)
                {
                    foreach (ITreeViewTabProvider tab in node.TabsProvider)
                    {
                        try
                        {
                            // SAS is passed as the only argument, so the target method must take
                            // exactly one parameter that accepts a SmartAssembliesSettingsVM.
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { SAS });
                        }
                        catch { }

                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Sets both tab images at construction; RefreshTabImages afterwards changes only the outer
    /// side image.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            this.TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            this.TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }

        /// <summary>
        /// Reached only through reflection by name, so renaming it or changing its parameter stops
        /// refreshes without any error. Example: if the first selected priority item is Openings,
        /// the name becomes "DimensionPrioritySideOO" and the outer image points to
        /// TabSide\DimensionPrioritySideOO.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensionPrioritySide";
                try
                {
                    // Find returns only the first selected item; with none selected, or an item
                    // type missing from the switch, the base name is kept and matches the
                    // constructor's image.
                    var item = settings.DimesnionPrioritys.Priority.Find(x =>
                   x.IsSelected);
                    if (item != null)
                    {
                        switch (item.Item)
                        {
                            // HostedElements and HostedSteelElements share the "HE" suffix and
                            // therefore the same image.
                            case DimensionableItemType.HostedElements:
                            case DimensionableItemType.HostedSteelElements:
                                imageName += "HE";
                                break;
                            case DimensionableItemType.Openings:
                                imageName += "OO";
                                break;
                            case DimensionableItemType.ClosedLoopHoles:
                                imageName += "HH";
                                break;
                            case DimensionableItemType.HostedMasses:
                                imageName += "WS";
                                break;
                            case DimensionableItemType.TotalDimenison:
                                imageName += "TD";
                                break;
                            case DimensionableItemType.CutOpeningByDepth:
                                imageName += "SC";
                                break;
                            case DimensionableItemType.CutOpeningNonStandart:
                                imageName += "NC";
                                break;
                            case DimensionableItemType.CutHole:
                                imageName += "PC";
                                break;
                            case DimensionableItemType.Rebar:
                                imageName += "RB";
                                break;
                        }
                    }
                }
                catch { }

                this.TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + imageName + ".png";
            }
            catch { }
        }
    }

    /// <summary>
    /// Only the outer image is set at construction; the inner image stays unset until the first
    /// refresh.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            this.TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>
        /// Suffixes are appended in the fixed order T, B, L, R, then C, and the side letters are
        /// added only when PutNoteUnderlines is true. Example: underlines on with top and right,
        /// and corners joined, gives NotePositioningTRC.png. With underlines off, only C can be
        /// added.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "NotePositioning";
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        imageName += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        imageName += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        imageName += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        imageName += "R";
                    }
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    imageName += "C";
                }
                imageName += ".png";

                // The inner image is built as a relative path, while the outer images use pack
                // URIs.
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";
    }

    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            this.TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Adds F, S and B for each of Front(), Side() and Back() that returns true, always in that
        /// order. Example: Front and Back true gives CommonDimensioningFB.png, and none true gives
        /// CommonDimensioning.png. If any call throws, TabInnerImage keeps its previous value.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "CommonDimensioning";
                if (settings.MainElementPriorities.Front())
                {
                    imageName += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    imageName += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    imageName += "B";
                }
                imageName += ".png";

                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            this.TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }

        /// <summary>
        /// PositioningRule holds one value at a time, so at most one of the two suffixes is added.
        /// Any other rule yields the plain DimensioningRules.png. Example: TopLeftLoop gives
        /// DimensioningRulesTL.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensioningRules";
                if (settings.PositioningRule == DimensionPositioningRules.TopLeftLoop)
                {
                    imageName += "TL";
                }

                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    imageName += "NS";
                }
                imageName += ".png";

                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }

    }

    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            this.TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }

        /// <summary>
        /// The rule suffix comes first, then J when JoinNonStandartCuts is true. Example: NoRule
        /// with joining on gives NonStandartCutsNSJ.png, and any other rule without joining gives
        /// NonStandartCuts.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "NonStandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TopLeftLoop)
                {
                    imageName += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    imageName += "NS";
                }
                if (settings.JoinNonStandartCuts)
                {
                    imageName += "J";
                }
                imageName += ".png";
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }
}
