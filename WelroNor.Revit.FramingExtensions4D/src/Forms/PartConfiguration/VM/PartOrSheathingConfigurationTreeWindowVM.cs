/*
 * Builds the navigation tree and tabs of a settings window for one of two configuration view
 * models, a part configuration or a sheathing configuration. The constructor takes or creates the
 * settings object of type T, subscribes to its property changes if it raises them, and then calls
 * InitTabs. InitTabs checks the runtime type of that object and calls one of two builders. Each
 * builder appends nodes to the inherited TreeNodes collection, and each node carries its own list
 * of tab providers bound to sub-objects of the settings. After any property change,
 * SettingsChangeed walks every node's tabs and asks each one through reflection to refresh its
 * images from the current settings object.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using WelroNor.Repository.Configuration;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using WelroNor.Revit.WPFStyles.ObservableCollections;
using WelroNor.Utilities.ErrorLogUtils;
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The constraints let any persistable XML configuration class with a parameterless constructor
    /// serve as T. Only PartConfigurationVM and SheathingConfigurationVM instances get tree nodes
    /// or image refreshes; for any other T, InitTabs adds nothing.
    /// </summary>
    public class PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// Starts out as a fresh T, so the window has an object to bind to even when the
        /// constructor gets no argument.
        /// </summary>
        private T _sas = new T();
        public WPF_DOC_HACk RDOC { get; set; }
        /// <summary>
        /// The setter only swaps the field. The PropertyChanged subscription and the tree built in
        /// the constructor stay bound to the instance present at construction, while
        /// SettingsChangeed passes whatever SAS holds when it runs.
        /// </summary>
        public T SAS { get => _sas; set => _sas = value; }
        /// <summary>
        /// Tree construction runs inside the constructor, so TreeNodes is filled and the first
        /// image refresh has run before the caller gets the instance.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T sas = null)
        {
            // The constructor argument replaces the default instance made by the field
            // initializer; called with no argument, the default instance is kept.
            _sas = sas ?? _sas;
            // Subscribes only if the runtime object raises change notifications; otherwise tab
            // images are set once by the call at the end of InitTabs and never refreshed.
            if (_sas is INotifyPropertyChanged pc)
            {
                // The subscription is made before InitTabs, so the handler is in place by the time
                // the nodes exist, and it stays attached for the life of the settings object.
                pc.PropertyChanged += SettingsChangeed;
            }

            // Called last, after _sas has its final value, because both builders read their data
            // from it.
            InitTabs();
        }

        /// <summary>
        /// Gives the folder prefix for tree node icons in the part configuration. Callers append a
        /// file name such as "SheathingDimensionsTree.png" to it. The host type chooses between the
        /// floor folders and the default folders, and IsSteelTool chooses between the metal and the
        /// other variant, which gives four possible prefixes, each inside the NonSheathingParts
        /// resources.
        /// </summary>
        private string TreeImagesBasePathPartConf
        {
            get
            {
                // Any host type other than NONE selects the floor image sets. For example, with a
                // host type set and a steel tool, the result is the ImagesFloorMetal tree folder.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != TOOL_FRAME_HOST_TYPE.NONE)
                {
                    return GLOBAL_STATE.IsSteelTool()
                        ? "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal\\Tree\\"
                        : "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood\\Tree\\";
                }

                // With host type NONE, a steel tool uses the ImagesM folder and any other tool
                // uses the Images folder.
                return GLOBAL_STATE.IsSteelTool()
                    ? "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM\\Tree\\"
                    : "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tree\\";
            }
        }

        /// <summary>
        /// Works like the part prefix, with the same two checks, but points at the resource folders
        /// outside NonSheathingParts. The sheathing builder uses it for its node icons.
        /// </summary>
        private string TreeImagesBasePathSheathingConf
        {
            get
            {
                // Host type set: a steel tool gives ImagesFloorMetal and any other tool gives
                // ImagesFloorWood.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != TOOL_FRAME_HOST_TYPE.NONE)
                {
                    return GLOBAL_STATE.IsSteelTool()
                        ? "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal\\Tree\\"
                        : "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood\\Tree\\";
                }

                return GLOBAL_STATE.IsSteelTool()
                    ? "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM\\Tree\\"
                    : "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tree\\";
            }
        }


        #region InitTabs

        /// <summary>
        ///     Инициализирует содержимое контрола с табами и деревом просмотра
        /// </summary>
        private void InitTabs()
        {
            // Defaults to true and drives the visibility of the L, V and T connection nodes and of
            // the start-end connection tabs in both builders.
            var isVisibleTreeOrTab = true;
            try
            {
                // The flag becomes false only when a host type is set and OPEN_ALL_TREE is off.
                // With host type NONE, the nodes stay visible whatever OPEN_ALL_TREE holds.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != TOOL_FRAME_HOST_TYPE.NONE && !GLOBAL_SETTINGS.OPEN_ALL_TREE)
                {
                    isVisibleTreeOrTab = false;
                }

                // These are runtime type checks on the same object, so at most one of the two
                // builders adds nodes in practice, unless a type derives from both view models.
                if (_sas is PartConfigurationVM sas)
                {
                    InitTabsPartConfiguration(sas, isVisibleTreeOrTab);
                }

                // The sheathing builder reads inner and outer sheathing members, where the part
                // builder reads single-layer members.
                if (_sas is SheathingConfigurationVM csas)
                {
                    InitTabsSheathingConfiguration(csas, isVisibleTreeOrTab);
                }

                // Runs the refresh handler once by hand so every tab shows images for the current
                // settings before any property changes. It passes null for sender and arguments
                // because the handler reads neither.
                SettingsChangeed(null, null);
            }
            catch (Exception ex)
            {
                // Any exception from either builder is logged and swallowed. Nodes added before
                // the failure stay in TreeNodes, and the initial image refresh above is skipped.
                ErrorLogger.LogError(ex);
            }
        }


        /// <summary>
        /// Appends ten nodes in this order: dimensions, layout, division profile, mark, opening, L,
        /// V, free end, T and CNC nailing. The order of the Add calls sets the order in the tree.
        /// Most tabs use the generic image-switching provider, built from a localized caption and a
        /// pack URI folder of tab images, with Data pointing at the matching settings sub-object.
        /// </summary>
        private void InitTabsPartConfiguration(PartConfigurationVM sas, bool isVisibleTreeOrTab)
        {
            // Display attributes are set up on the whole view model before any provider is bound
            // to its sub-objects.
            sas.InitDisplayAttributes();

            #region Размеры детали


            // The tab and the node both point at the same SheatingDimensionSettings object, so
            // edits made in the tab are what the node represents.
            var sheathingDimensionsTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "SheathingDimensionsTree_Tab1",
                    Localization.GetString("globalCaptionPartDimensions"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheatingDimensions\\",
                    "SheathingDimensionsTree_Tab1")
                {
                    Data = sas.SheatingDimensionSettings
                };
            var treeTabSheathingDimensions = Localization.GetString("globalCaptionPartDimensions");
            var sheathingDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                sheathingDimensionsTabProvider
            };

            // A node takes its caption, its list of tabs and a string key, while ImageResourceName
            // joins the host-dependent prefix with a fixed icon file name.
            var sheathingDimensionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabSheathingDimensions,
                sheathingDimensionsTabs,
                "SheatingDimensions")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "SheathingDimensionsTree.png",
                Data = sas.SheatingDimensionSettings
            };
            // This node sets no IsVisible, so the host-type flag does not affect it.
            TreeNodes.Add(sheathingDimensionTreeViewNodeProvider);

            #endregion Размеры детали

            #region Данные для панелей


            // The caption is read through FramingLocalizationUtils here, while the node caption
            // further down uses Localization, both with the same key.
            var sheathingLayoutTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "SheathingLayoutTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\",
                    "Sheathing_LayoutTree_Tab1") { Data = sas.SheatingLayoutSettings };


            // The split tab is a dedicated provider type rather than the generic image provider.
            var sheathingLayoutSplitTabProvider = new SplitSettingsTabProvider();
            // Creates a split settings object only when none is stored, so the split tab always
            // has something to bind to while an existing value is kept.
            if (sas.SplitSettings.SplitS == null) sas.SplitSettings.SplitS = new SplitExtentions.SplitSettings();
            sheathingLayoutSplitTabProvider.Data = sas.SplitSettings;

            var treeTabSheathingLayout = Localization.GetString("globalCaptionPartLayout");
            // The order in this collection sets the order of the layout node's tabs: the general
            // layout tab first, then the split settings tab.
            var sheathingLayoutTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                sheathingLayoutTabProvider,
                sheathingLayoutSplitTabProvider
            };
            
            // The node's Data is the layout settings, not the split settings that the second tab
            // edits.
            var sheatingLayoutTreeViewNodeProvider = new TreeViewNodeProvider(treeTabSheathingLayout,
                sheathingLayoutTabs,
                "SheathingLayout")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png",
                Data = sas.SheatingLayoutSettings
            };
            TreeNodes.Add(sheatingLayoutTreeViewNodeProvider);


            // Built with the same caption, image folder and settings object as the first layout
            // tab, so both nodes edit one SheatingLayoutSettings instance and a change in one
            // shows in the other.
            var divisionProfileTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "DivisionProfileSingleLayerTab",
                    FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\",
                    "Sheathing_LayoutTree_Tab1") { Data = sas.SheatingLayoutSettings };


            
            var treeTabDivisionProfile = Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                divisionProfileTabProvider,
            };
            
            // The caption comes from the division profile key, while the icon is the layout tree
            // image.
            var divisionProfileTreeViewNodeProvider = new TreeViewNodeProvider(treeTabDivisionProfile,
                divisionProfileTabs,
                "DivisionProfile")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png",
                Data = sas.SheatingLayoutSettings
            };
            TreeNodes.Add(divisionProfileTreeViewNodeProvider);




            // Points at SheatingMarkSettings, and the node below points at the same object.
            var sheatingMarkTabProvider =
                            new GenericMouseMoveChangeImageTabProviderBase(
                    "SheatingMarkTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionSheathingMark"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Mark\\",
                    "Sheathing_MarkTree_Tab1") { Data = sas.SheatingMarkSettings };


            var treeTabSheathingMark = Localization.GetString("globalCaptionSheathingMark");
            var sheathingMarkTabs = new ObservableCollectionEx<ITreeViewTabProvider>
        {
        sheatingMarkTabProvider
        };
            var sheathingMarkTreeViewNodeProvider = new TreeViewNodeProvider(treeTabSheathingMark,
                sheathingMarkTabs,
                "SheathingMark")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png",
                Data = sas.SheatingMarkSettings
            };
            TreeNodes.Add(sheathingMarkTreeViewNodeProvider);


            // Opening offsets use their own image folder and the OpeningTree icon. The tab and the
            // node share AdditionalOpeningOffsets.
            var additionalOpeningOffsetTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "AdditionalOpeningOffsetTabTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionOpening"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Opening\\",
                    "Sheathing_OpeningTree_Tab1") { Data = sas.AdditionalOpeningOffsets };

            var treeTabAdditionalOpeningOffset = Localization.GetString("globalCaptionOpening");
            var additionalOpeningOffsetTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                additionalOpeningOffsetTabProvider
            };
            var additionalOffsetTreeViewNodeProvider = new TreeViewNodeProvider(treeTabAdditionalOpeningOffset,
                additionalOpeningOffsetTabs,
                "Opening")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "OpeningTree.png",
                Data = sas.AdditionalOpeningOffsets
            };
            TreeNodes.Add(additionalOffsetTreeViewNodeProvider);

            #endregion

            #region L-Соединение

            // The L connection tabs bind to the OuterCorner and InnerCorner children, and the node
            // holds the parent LConnectionSettings.
            var lOuterCornerTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionOuterCorner"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\",
                    "LConnectionTree_Tab1") { Data = sas.LConnectionSettings.OuterCorner };

            var lInnerCornerTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionInnerInnerCorner"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\",
                    "LConnectionTree_Tab2") { Data = sas.LConnectionSettings.InnerCorner };

            var treeTabLConnection = Localization.GetString("globalCaptionLConnection");
            // The inner corner tab is listed first even though the outer corner provider is
            // created first, because this collection, not creation order, decides the tab
            // sequence.
            var lConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                lInnerCornerTabProvider,
                lOuterCornerTabProvider
            };
            // Hidden when the host-type rule clears isVisibleTreeOrTab. It uses the node key
            // "LOutterCornerInner", which the V connection node below also uses.
            var lConnectionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabLConnection,
                lConnectionTabs,
                "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "LConnectionTree.png",
                Data = sas.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(lConnectionTreeViewNodeProvider);

            #endregion L-Соединение

            #region V-Соединение

            // The V connection reuses the L tab image prefixes but reads its images from the V
            // folders and binds to VConnectionSettings children.
            var vOuterCornerTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionOuterCorner"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\",
                    "LConnectionTree_Tab1") { Data = sas.VConnectionSettings.OuterCorner };

            var vInnerCornerTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionInnerInnerCorner"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\",
                    "LConnectionTree_Tab2") { Data = sas.VConnectionSettings.InnerCorner };

            var treeTabVConnection = Localization.GetString("globalCaptionVConnectionTree");
            var vConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                vInnerCornerTabProvider,
                vOuterCornerTabProvider
            };
            // Visibility follows the same flag as the L node, so both connection nodes appear or
            // hide together.
            var vConnectionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabVConnection,
                vConnectionTabs,
                "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "VConnectionTree.png",
                Data = sas.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(vConnectionTreeViewNodeProvider);

            #endregion V-Соединение

            #region Need free end connection

            // Only this start-end tab carries the visibility flag. The two free-end tabs after it
            // keep their default visibility, so the node stays in the tree with at least those
            // tabs when the flag is false.
            var startEndTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionStartEndConnection"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\",
                    "EndConnectionTree_Tab1")
                {
                    Data = sas.FreeEndConnectionSettings.StartEndConnectionSheatingSettings,
                    IsVisible = isVisibleTreeOrTab
                };


            // Binds the free-end-start child, with its caption from FramingLocalizationUtils,
            // unlike the neighbouring tabs.
            var freeEndStartTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSingleSettingsTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionFreeEndStart"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-Outer-Inner\\",
                    "EndConnectionTree_Tab3") { Data = sas.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings };

            var freeEndEndTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSingleSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionFreeEndEnd"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-End-Outer-Inner\\",
                    "EndConnectionTree_Tab4") { Data = sas.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings };

            var treeTabFreeEndConnection = Localization.GetString("globalCaptionFreeEndConnection");
            // Tab order: start-end, then free-end start, then free-end end.
            var freeEndConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                startEndTabProvider,
                freeEndStartTabProvider,
                freeEndEndTabProvider
            };
            var freeEndConnectionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabFreeEndConnection,
                freeEndConnectionTabs,
                "FConnection")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "EndConnectionTree.png",
                Data = sas.FreeEndConnectionSettings
            };
            TreeNodes.Add(freeEndConnectionTreeViewNodeProvider);

            #endregion free end connection

            #region T-Соединение

            // The T connection has one tab bound to the whole TConnectionSettings object, which is
            // also the node's Data.
            var tConnectionTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionTConnection"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\T\\",
                    "TConnectionTree_Tab1") { Data = sas.TConnectionSettings };

            var treeTabTConnection = Localization.GetString("globalCaptionTConnection");
            var tConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                tConnectionTabProvider
            };
            var tConnectionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabTConnection,
                tConnectionTabs,
                "TConnection")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "TConnectionTree.png",
                Data = sas.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(tConnectionTreeViewNodeProvider);

            #endregion T-Соединение

            #region Cnc Nailing

            // The CNC tab is a dedicated type, and its caption is set through DisplayName instead
            // of a constructor argument.
            var cncNailingTabProvider = new CncNailingTab();
            cncNailingTabProvider.DisplayName =
                Localization.GetString("globalCaptionPartCncNailing");
            cncNailingTabProvider.Data = sas.CncNailingSettings;



            var treeTabCncNailing = Localization.GetString("globalCaptionPartCncNailing");
            var cncNailingTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                cncNailingTabProvider
            };
            // The node's Data is SheatingLayoutSettings while its only tab edits
            // CncNailingSettings. Visibility follows OPEN_ALL_TREE directly, not the host-type
            // flag, so the node appears only when that setting is on.
            var cncNailingTreeViewNodeProvider = new TreeViewNodeProvider(treeTabCncNailing,
                cncNailingTabs,
                "SheathingCncNailing")
            {
                ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png",
                Data = sas.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            TreeNodes.Add(cncNailingTreeViewNodeProvider);

            #endregion cnc
        }

        /// <summary>
        /// Builds the same ten nodes in the same order as the part builder, but most nodes get two
        /// or four tabs that split the settings into inner and outer sheathing (and, for corners,
        /// inner and outer corner). Each tab binds to the matching child object, and each node
        /// binds to the parent.
        /// </summary>
        private void InitTabsSheathingConfiguration(SheathingConfigurationVM sas, bool isVisibleTreeOrTab)
        {
            // Инициализация атрибутов отображения для VM оболочки
            sas.SheatingDimensionSettings.InitDisplayAttributes(false);  // Габариты
            // The boolean argument differs between the calls: false for dimensions and L, true for
            // V, and none for the remaining groups.
            sas.LConnectionSettings.InitDisplayAttributes(false);        // L-образное
            // V is the only group initialised with true.
            sas.VConnectionSettings.InitDisplayAttributes(true);         // V-образное
            sas.TConnectionSettings.InitDisplayAttributes();             // T-образное
            sas.FreeEndConnectionSettings.InitDisplayAttributes();       // F-образное
            sas.SheatingLayoutSettings.InitDisplayAttributes();
            sas.SheatingMarkSettings.InitDisplayAttributes();
            sas.AdditionalOpeningOffsets.InitDisplayAttributes();

            #region Размеры детали

            // Размеры детали
            var sheathingDimensionsTabProvider = new SheatingDimensionsTabProvider
            {
                Data = sas.SheatingDimensionSettings
            };
            var treeTabSheathingDimensions = Localization.GetString("globalCaptionSheatingDimensions");
            var sheathingDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                sheathingDimensionsTabProvider
            };
            // The icon comes from the sheathing prefix, so the image set is the one outside
            // NonSheathingParts.
            var sheathingDimensionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabSheathingDimensions,
                sheathingDimensionsTabs,
                "SheatingDimensions")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingDimensionsTree.png",
                Data = sas.SheatingDimensionSettings
            };
            TreeNodes.Add(sheathingDimensionTreeViewNodeProvider);

            #endregion

            #region Данные для панелей

            // Two layers of one layout object: the inner tab edits InnerSheathing and the outer
            // tab edits OuterSheathing.
            var innerProvider = new SheatingLayoutInnerTabProvider { Data = sas.SheatingLayoutSettings.InnerSheathing };
            var outerProvider = new SheatingLayoutOuterTabProvider { Data = sas.SheatingLayoutSettings.OuterSheathing };

            var treeTabSheathingLayout = Localization.GetString("globalCaptionSheathingLayout");
            var sheathingLayoutTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                innerProvider,
                outerProvider
            };
            // The node's Data is the parent layout settings, which holds both layers.
            var sheatingLayoutTreeViewNodeProvider = new TreeViewNodeProvider(treeTabSheathingLayout,
                sheathingLayoutTabs,
                "SheathingLayout")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png",
                Data = sas.SheatingLayoutSettings
            };
            TreeNodes.Add(sheatingLayoutTreeViewNodeProvider);

            // The division profile tabs bind to the same inner and outer layout children as the
            // layout tabs, so both nodes edit shared data.
            var innerDivisionProfileProvider = new DivisionProfileInnerTabProvider { Data = sas.SheatingLayoutSettings.InnerSheathing };
            var outerDivisionProfileProvider = new DivisionProfileOuterTabProvider { Data = sas.SheatingLayoutSettings.OuterSheathing };

            var treeTabDivisionProfile = Localization.GetString("globalCaptionDivisionProfile");
            var DivisionProfileTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                innerDivisionProfileProvider,
                outerDivisionProfileProvider
            };
            // Uses the layout icon, as in the part builder.
            var divisionProfileTreeViewNodeProvider = new TreeViewNodeProvider(treeTabDivisionProfile,
                DivisionProfileTabs,
                "DivisionProfile")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png",
                Data = sas.SheatingLayoutSettings
            };
            TreeNodes.Add(divisionProfileTreeViewNodeProvider);

            // Mark settings follow the same inner and outer split, with the parent object on the
            // node.
            var innerSheathingMarkProvider = new SheatingMarkInnerTabProvider { Data = sas.SheatingMarkSettings.InnerSheathing };
            var outerSheathingMarkProvider = new SheatingMarkOuterTabProvider { Data = sas.SheatingMarkSettings.OuterSheathing };

            var treeTabSheathingMark = Localization.GetString("globalCaptionSheathingMark");
            var sheathingMarkTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                innerSheathingMarkProvider,
                outerSheathingMarkProvider
            };
            var sheathingMarkTreeViewNodeProvider = new TreeViewNodeProvider(treeTabSheathingMark,
                sheathingMarkTabs,
                "SheathingMark")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png",
                Data = sas.SheatingMarkSettings
            };
            TreeNodes.Add(sheathingMarkTreeViewNodeProvider);

            // The opening offset tabs bind the inner and outer children of
            // AdditionalOpeningOffsets.
            var innerOffsetProvider = new AdditionalOpeningOffsetInnerTabProvider { Data = sas.AdditionalOpeningOffsets.InnerSheathing };
            var outerOffsetProvider = new AdditionalOpeningOffsetOutterTabProvider { Data = sas.AdditionalOpeningOffsets.OuterSheathing };

            var treeTabOffset = Localization.GetString("globalCaptionOpening");
            var offsetTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                innerOffsetProvider,
                outerOffsetProvider
            };
            var offsetTreeViewNodeProvider = new TreeViewNodeProvider(treeTabOffset,
                offsetTabs,
                "Opening")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "OpeningTree.png",
                Data = sas.AdditionalOpeningOffsets
            };
            TreeNodes.Add(offsetTreeViewNodeProvider);

            #endregion

            #region L-Соединение

            // L-Соединение
            var lOuterCornerInnerProvider = new LOutterCornerInnerTabProvider { Data = sas.LConnectionSettings.OuterCornerInnerSheatingSettings };
            // The four L providers cover each pairing of outer or inner corner with outer or inner
            // sheathing.
            var lOuterCornerOuterProvider = new LOuterCornerOuterTabProvider { Data = sas.LConnectionSettings.OuterCornerOuterSheatingSettings };
            var lInnerCornerOuterProvider = new LInnerCornerOuterTabProvider { Data = sas.LConnectionSettings.InnerCornerOuterSheatingSettings };
            var lInnerCornerInnerProvider = new LInnerCornerInnerTabProvider { Data = sas.LConnectionSettings.InnerCornerInnerSheatingSettings };
            // Created here but bound to TConnectionSettings.Settings and used only as the single
            // tab of the T node further down.
            var connectionProvider = new ConnectionTabProvider { Data = sas.TConnectionSettings.Settings };

            var treeTabLConnection = Localization.GetString("globalCaptionLConnection");
            // Inner-sheathing tabs come first (outer corner, then inner corner), followed by the
            // outer-sheathing tabs in the same corner order.
            var lConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                lOuterCornerInnerProvider,
                lInnerCornerInnerProvider,
                lOuterCornerOuterProvider,
                lInnerCornerOuterProvider
            };
            var lConnectionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabLConnection,
                lConnectionTabs,
                "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "LConnectionTree.png",
                Data = sas.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(lConnectionTreeViewNodeProvider);

            #endregion L-Соединение

            #region V-Соединение

            // V-Соединение
            var vOuterCornerInnerProvider = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab",
                Localization.GetString("globalCaptionOuterInnerSheating"),
                "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab1") { Data = sas.VConnectionSettings.OuterCornerInnerSheatingSettings };
            // The remaining V providers use the generic image tab with the
            // "PartConnectionSettingsTab" name and one image folder for each corner and sheathing
            // pair.
            var vOuterCornerOuterProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTab",
                    Localization.GetString("globalCaptionOuterOutterSheating"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\",
                    "LConnectionTree_Tab3") { Data = sas.VConnectionSettings.OuterCornerOuterSheatingSettings };
            var vInnerCornerOuterProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTab",
                    Localization.GetString("globalCaptionInnerOuterSheating"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\",
                    "LConnectionTree_Tab4") { Data = sas.VConnectionSettings.InnerCornerOuterSheatingSettings };
            var vInnerCornerInnerProvider =
                new GenericMouseMoveChangeImageTabProviderBase(
                    "PartConnectionSettingsTab",
                    Localization.GetString("globalCaptionInnerInnerSheating"),
                    "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\",
                    "LConnectionTree_Tab2") { Data = sas.VConnectionSettings.InnerCornerInnerSheatingSettings };

            var treeTabVConnection = Localization.GetString("globalCaptionVConnectionTree");
            // Listed in the same corner and sheathing order as the L tabs, so both connection
            // nodes present matching sequences.
            var vConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                vOuterCornerInnerProvider,
                vInnerCornerInnerProvider,
                vOuterCornerOuterProvider,
                vInnerCornerOuterProvider
            };
            // As in the part builder, this node shares the key "LOutterCornerInner" with the L
            // node and uses the same visibility flag.
            var vConnectionTreeViewNodeProvider = new TreeViewNodeProvider(treeTabVConnection,
                vConnectionTabs,
                "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "VConnectionTree.png",
                Data = sas.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(vConnectionTreeViewNodeProvider);

            #endregion V-Соединение

            #region Need free end connection

            // F-Соединение
            var startEndInner = new FreeStartEndInner
            {
                Data = sas.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };
            var startEndOuter = new FreeStartEndOuter
            {
                Data = sas.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // The free-end start and end tabs get no visibility setting; only the two start-end
            // tabs above follow the flag.
            var freeEndConnectionProvider = new FreeEndStartTabProvider
            {
                Data = sas.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings
            };
            var freeEndEndConnectionProvider = new FreeEndEndTabProvider
            {
                Data = sas.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings
            };

            var freeEndConnection = Localization.GetString("globalCaptionFreeEndConnection");
            // Four tabs: start-end inner, start-end outer, free-end start, free-end end.
            var freeEndConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                startEndInner,
                startEndOuter,
                freeEndConnectionProvider,
                freeEndEndConnectionProvider
            };
            var freeEndConnectionTreeViewNodeProvider = new TreeViewNodeProvider(freeEndConnection,
                freeEndConnectionTabs,
                "FConnection")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "EndConnectionTree.png",
                Data = sas.FreeEndConnectionSettings
            };
            TreeNodes.Add(freeEndConnectionTreeViewNodeProvider);

            #endregion

            #region T-Соединение

            // T-Соединение
            var tConnection = Localization.GetString("globalCaptionTConnection");
            // The single tab is the provider created in the L region, bound to
            // TConnectionSettings.Settings, while the node holds the whole TConnectionSettings.
            var tConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                connectionProvider
            };
            var tConnectionTreeViewNodeProvider = new TreeViewNodeProvider(tConnection,
                tConnectionTabs,
                "TConnection")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "TConnectionTree.png",
                Data = sas.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(tConnectionTreeViewNodeProvider);

            #endregion

            #region Cnc Nailing

            // Unlike the part builder, no DisplayName is set on this CNC tab.
            var ssheathingCncNailingProvider = new CncNailingTab();
            ssheathingCncNailingProvider.Data = sas.CncNailingSettings;

            var ssheathingCncNailing = Localization.GetString("globalCaptionSheathingCncNailing");
            var sheathingCncNailingTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                ssheathingCncNailingProvider
            };
            // As in the part builder, the node shows only when OPEN_ALL_TREE is on, and its Data
            // is the layout settings rather than the CNC settings.
            var ssheathingCncNailingNodeProvider = new TreeViewNodeProvider(ssheathingCncNailing,
                sheathingCncNailingTabs,
                "SheathingCncNailing")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png",
                Data = sas.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            TreeNodes.Add(ssheathingCncNailingNodeProvider);
            #endregion cnc
        }

        #endregion InitTabs

        /// <summary>
        /// Handles every property change of the settings object and runs once at the end of
        /// InitTabs. Both arguments are ignored, so any change, whatever property it names,
        /// refreshes every tab of every node. Exceptions are swallowed at two levels: a failing tab
        /// is skipped and the others still refresh, and a failure while walking the collections
        /// ends the pass silently.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Walks the nodes in insertion order, including hidden ones, so their images are
                // current when they become visible.
                foreach (var item in TreeNodes)
                {
                    //раз нельзя накинуть интерфейс на каждый таб - то накинем на каждый тип подключаемых VM
                    foreach (var tabProvider in item.TabsProvider)
                    {
                        try
                        {
                            // Looks up a public method by name on the runtime type of each tab.
                            // This avoids requiring a shared interface on every tab type. A tab
                            // without such a method returns null and is skipped, and an ambiguous
                            // overload throws, which the inner catch absorbs.
                            MethodInfo mi = tabProvider.GetType().GetMethod("RefreshTabImages");
                            if (mi != null)
                            {
                                // The refresh runs only for the two known view model types. For
                                // any other T, found methods are never called.
                                if (SAS is PartConfigurationVM ||
                                    SAS is SheathingConfigurationVM)
                                {
                                    // Passes the current SAS as the only argument. A method whose
                                    // parameters don't match throws, and the inner catch swallows
                                    // it for that tab only.
                                    mi.Invoke(tabProvider, new object[] { SAS });
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }

        }
    }
}
