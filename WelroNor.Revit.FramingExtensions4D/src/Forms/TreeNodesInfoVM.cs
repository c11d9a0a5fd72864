/*
 * Builds and applies the descriptors for a framing settings tree: each TreeNodeInfoVM held here
 * carries a node's caption, icon pack URI, preview key and visibility. Field initialisers and the
 * parameterless constructor create a default wall layout. Static factories then reshape it per
 * configuration, several by calling one another in a chain (GetLogInfo, then GetSidingInfo, then
 * GetVerticalSidingInfo or GetBattenInfo), so each later step overwrites only the fields it cares
 * about. Once built, SetTo pushes captions, icons and visibility onto the real tree tabs matched
 * by TAG, and SetTabNames relabels the rule providers inside those tabs. GetPreviewImage turns a
 * tag and stud type into a preview key prefixed by configuration.
 */
using System;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB.Structure;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;
using WelroNor.Revit.FramingExtensions4D.Forms.RP;
using WelroNor.Revit.WPFStyles.ObservableCollections;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;

namespace WelroNor.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Tree's Info For Controls and ViewModels
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Configuration the tree was built for. GetPreviewImage switches on it to pick the
        /// preview-key prefix, and SetTabNames passes it to StudTypeUtilities through GetTabName.
        /// It keeps the enum's default value until a factory, the setter or SetTo assigns it.
        /// </summary>
        private ConfigurationType ct;
        /// <summary>
        /// Host kind. GetPreviewImage only reads it for the Wood configuration, where any non-wall
        /// host adds the Floor prefix.
        /// </summary>
        public FrameHostType Ft { get { return _ft; } set { _ft = value; } }
        public ConfigurationType Ct { get => ct; set => ct = value; }
        /// <summary>
        /// Each node property is a plain get/set over its field. Factories can therefore edit a
        /// node in place, and SetTo can swap whole node objects.
        /// </summary>
        public TreeNodeInfoVM CommonSettings { get { return _commonSettings; } set { _commonSettings = value; } }
        public TreeNodeInfoVM WallFraming { get { return _wallFraming; } set { _wallFraming = value; } }
        public TreeNodeInfoVM WindowFraming { get { return _windowFraming; } set { _windowFraming = value; } }
        public TreeNodeInfoVM DoorFraming { get { return _doorFraming; } set { _doorFraming = value; } }
        public TreeNodeInfoVM OpeningFraming { get { return _openingFraming; } set { _openingFraming = value; } }
        public TreeNodeInfoVM LConnection { get { return _lConnection; } set { _lConnection = value; } }
        public TreeNodeInfoVM TConnection { get { return _tConnection; } set { _tConnection = value; } }
        public TreeNodeInfoVM FConnection { get { return _fConnection; } set { _fConnection = value; } }
        public TreeNodeInfoVM VConnection { get { return _vConnection; } set { _vConnection = value; } }
        public TreeNodeInfoVM Ridge { get { return _ridge; } set { _ridge = value; } }
        public TreeNodeInfoVM Nogging { get { return _nogging; } set { _nogging = value; } }
        public TreeNodeInfoVM Nogging2 { get { return _nogging2; } set { _nogging2 = value; } }
        public TreeNodeInfoVM VerticalNogging { get { return _verticalNogging; } set { _verticalNogging = value; } }
        public TreeNodeInfoVM CutOpenings { get { return _cutOpenings; } set { _cutOpenings = value; } }
        public TreeNodeInfoVM HorAdditionalElements { get { return _horAdditionalElements; } set { _horAdditionalElements = value; } }
        /// <summary>
        /// The matching tab carries the TAG VerHoleElements rather than this property's name; SetTo
        /// and SetTabNames both test that string.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements { get { return _vertHolesElements; } set { _vertHolesElements = value; } }
        public TreeNodeInfoVM DetailsOnStud { get { return _detailsOnStud; } set { _detailsOnStud = value; } }
        public TreeNodeInfoVM DetailsOnHorElements { get { return _detailsOnHorElements; } set { _detailsOnHorElements = value; } }
        public TreeNodeInfoVM VerAdditionalElements { get { return _verAdditionalElements; } set { _verAdditionalElements = value; } }
        public TreeNodeInfoVM Brace { get { return _brace; } set { _brace = value; } }
        /// <summary>
        /// Chains to the parameterless constructor, so the default nodes and captions exist before
        /// the host and material adjustments run. Order inside the body matters, because later
        /// assignments overwrite earlier ones on the same node.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood)
            : this()
        {
            Ft = ft;
            // GetFloorInfo uses the parameterless constructor, not this one, so this call cannot
            // recurse. SetTo then replaces every node reference, plus Ft and Ct, with the floor
            // tree's values. Afterwards Ft is FloorFrame and Ct is Wood for any non-wall ft, and
            // the nodes made by this instance's own initialisers are no longer referenced.
            if (ft != FrameHostType.WallFrame)
            {
                GetFloorInfo().SetTo(this);
            }

            // Steel switches both nogging nodes to the Bridging icon and sets Nogging's TAG and
            // preview. After a floor copy the fields point at the floor tree's nodes, so these
            // edits land on those objects. For a non-wall host the icons are replaced again below,
            // so only the TAG and preview changes survive there.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
                _nogging2.TAG = "Nogging";
            }

            // Applied for every host and material. On a floor tree this drops the Floor prefix
            // that GetFloorInfo gave this node's preview key, leaving plain Bridging.
            _nogging2.PreviewResourceImage = "Bridging";
            // Restores the floor nogging icons after the steel branch, so a steel floor still
            // shows the FloorFrame images for both nogging nodes.
            if (ft != FrameHostType.WallFrame)
            {
                _nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Noging.png";
                _nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Starts as FloorFrame. The Ft setter, the two-argument constructor, GetFloorInfo and
        /// SetTo can change it.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Node defaults for a wall tree. These run once per instance, before any constructor body.
        /// Most captions come from FramingLocalizationUtils. The literal Wall Framing, L Connection
        /// and T Connection captions, and the free-end caption, are overwritten by the
        /// parameterless constructor.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png", "CommonSettings", "WallFrame");
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png", "WallFraming", "OpeningFrame");
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Window_Framing.png", "WindowFraming", "OpeningFrame");
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Door_Framing.png", "DoorFraming", "DoorFraming");
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection", @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\L_Connections.png", "LConnection", "OpeningFrame");
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection", @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\T_Connections.png", "TConnection", "OpeningFrame");
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Free_End_Connection.png", "FConnection", "OpeningFrame");
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\V_Connections.png", "VConnection", "OpeningFrame");
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Ridge.png", "Ridge", "OpeningFrame");
        /// <summary>
        /// Both nogging nodes start with the same generic icon and differ in caption and last
        /// argument. The two-argument constructor, GetFloorInfo and the factories later give them
        /// distinct icons.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png", "Nogging", "Nogging");
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png", "Nogging", "Bridging");
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddHor.png", "Nogging", "AddHorElement");
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging", "AddVerHoles");
        /// <summary>
        /// In the wall layout DetailsOnStud reuses the vertical-holes icon; GetFloorInfo gives it
        /// the horizontal-details icon instead.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud",""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddVer.png", "Nogging", "AddVerElement");
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// Fixes captions that depend on global state. The framing node's caption joins the host
        /// string from GLOBAL_STATE with the localised Framing word, unless the roof check passes,
        /// in which case a roof-specific caption replaces it. Every factory reaches this
        /// constructor, either directly or through the two-argument constructor.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            // Replaces the connection captions from the initialisers with their localised strings.
            // VConnection's key is the same one its initialiser already used.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }
        /// <summary>
        /// Builds the wood floor tree: FloorFrame icons, floor-specific captions, visibility that
        /// shows window and ridge but hides door and the L, T and V connections, and a Floor prefix
        /// on preview keys. It uses the parameterless constructor, so the floor copy in the
        /// two-argument constructor never runs here and no recursion occurs.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            TreeNodesInfoVM tree = new TreeNodesInfoVM();

            // Set explicitly so that SetTo, when called from the two-argument constructor, hands
            // FloorFrame and Wood to the receiving instance.
            tree.Ft = FrameHostType.FloorFrame;
            tree.Ct = ConfigurationType.Wood;

            // Every icon moves to the FloorFrame folder. DetailsOnStud shares the
            // DetailsOnHorizontal image, and VerticalNogging shares the continuous-nogging image
            // with Nogging2.
            tree.CommonSettings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";
            tree.WallFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";
            tree.WindowFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";
            tree.DoorFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";
            tree.OpeningFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";
            tree.LConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";
            tree.TConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";
            tree.FConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";
            tree.VConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";
            tree.Ridge.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Ridge.png";
            tree.Nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Noging.png";
            tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            tree.Brace.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Bracing.png";
            tree.HorAdditionalElements.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddHor.png";
            tree.VerAdditionalElements.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
            tree.CutOpenings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";
            tree.DetailsOnHorElements.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            tree.DetailsOnStud.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            tree.VertHolesElements.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\VerticalHoles.png";

            // Set to a full key rather than prefixed, which is why CommonSettings is absent from
            // the prefixing list below.
            tree.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // Captions switch to their floor variants; the additional-stud caption uses the same
            // key as its field initialiser.
            tree.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            tree.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            tree.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            tree.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            tree.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Nodes not assigned here keep whatever visibility they were given at construction;
            // FConnection is left untouched.
            tree.WindowFraming.IsVisible = true;
            tree.DoorFraming.IsVisible = false;
            tree.Ridge.IsVisible = true;

            tree.LConnection.IsVisible = false;
            tree.TConnection.IsVisible = false;
            tree.VConnection.IsVisible = false;
            tree.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Each line below prepends the prefix to the key already on the node, so this must run
            // once per tree; a second pass would give keys starting with FloorFloor. For example,
            // a node whose key is OpeningFrame becomes FloorOpeningFrame. Nodes for cut openings,
            // additional elements, holes and details are not prefixed.
            var addInPrefix = "Floor";

            tree.WallFraming.PreviewResourceImage = addInPrefix + tree.WallFraming.PreviewResourceImage;
            tree.WindowFraming.PreviewResourceImage = addInPrefix + tree.WindowFraming.PreviewResourceImage;
            tree.DoorFraming.PreviewResourceImage = addInPrefix + tree.DoorFraming.PreviewResourceImage;
            tree.OpeningFraming.PreviewResourceImage =  addInPrefix + tree.OpeningFraming.PreviewResourceImage;
            tree.LConnection.PreviewResourceImage = addInPrefix + tree.LConnection.PreviewResourceImage;
            tree.TConnection.PreviewResourceImage = addInPrefix + tree.TConnection.PreviewResourceImage;
            tree.FConnection.PreviewResourceImage =  addInPrefix + tree.FConnection.PreviewResourceImage;
            tree.VConnection.PreviewResourceImage = addInPrefix + tree.VConnection.PreviewResourceImage;
            tree.Ridge.PreviewResourceImage =  addInPrefix + tree.Ridge.PreviewResourceImage;
            tree.Nogging.PreviewResourceImage =  addInPrefix + tree.Nogging.PreviewResourceImage;
            tree.Nogging2.PreviewResourceImage =  addInPrefix + tree.Nogging2.PreviewResourceImage;
            tree.VerticalNogging.PreviewResourceImage = addInPrefix + tree.VerticalNogging.PreviewResourceImage;
            tree.Brace.PreviewResourceImage =  addInPrefix + tree.Brace.PreviewResourceImage;
            return tree;
        }
        /// <summary>
        /// Builds the wood-log wall tree, the base that GetSidingInfo starts from, and through it
        /// the vertical siding and batten factories. It always constructs a wall host, so the floor
        /// copy in the constructor never applies. It then sets Log-folder icons and LogOpeningFrame
        /// previews, shows every connection, and hides bracing, ridge and most element nodes.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            TreeNodesInfoVM tree = new TreeNodesInfoVM(FrameHostType.WallFrame);

            // Set after construction because the two-argument constructor never assigns Ct for a
            // wall host.
            tree.Ct = ConfigurationType.WoodLog;

            // CommonSettings gets the LogWallFrame preview; most other nodes in this method get
            // LogOpeningFrame.
            tree.CommonSettings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Common_Settings.png";
            tree.CommonSettings.PreviewResourceImage = "LogWallFrame";
            tree.WallFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Wall_Framing.png";
            tree.WindowFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Window_Framing.png";
            tree.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            tree.DoorFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Door_Framing.png";
            tree.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            tree.OpeningFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Opening_Framing.png";
            tree.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            tree.LConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\L_Connections.png";
            tree.TConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\T_Connections.png";
            tree.FConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
            tree.VConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\V_Connections.png";
            tree.Ridge.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Ridge.png";
            tree.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tree.Nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
            tree.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";

            tree.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
            // A literal caption; GetSidingInfo replaces it with the localised siding caption.
            tree.Nogging.DisplayName = "Wood Log";
            tree.Brace.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Bracing.png";
            // Unlike GetFloorInfo, which hides L, T and V, the log tree shows all four connection
            // nodes.
            tree.Brace.IsVisible = false;
            tree.Ridge.IsVisible = false;
            tree.LConnection.IsVisible = true;
            tree.TConnection.IsVisible = true;
            tree.VConnection.IsVisible = true;
            tree.FConnection.IsVisible = true;
            tree.CutOpenings.IsVisible = false;
            tree.HorAdditionalElements.IsVisible = true;
            tree.DetailsOnStud.IsVisible = false;
            tree.VerAdditionalElements.IsVisible = false;
            tree.VertHolesElements.IsVisible = false;
            tree.DetailsOnHorElements.IsVisible = false;

            // This replaces the door preview set above. The door node ends
            // with the bottom-plate-cut picture.
            tree.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            // LogOpeningFrame is also the key GetPreviewImage builds, under the Log prefix, for
            // stud types it has no mapping for outside opening and door tags.
            tree.LConnection.PreviewResourceImage = "LogOpeningFrame";
            tree.TConnection.PreviewResourceImage = "LogOpeningFrame";
            tree.FConnection.PreviewResourceImage = "LogOpeningFrame";
            tree.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // This replaces the Log-folder icon set above with the generic one.
            tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            return tree;

        }
        /// <summary>
        /// Builds a nailer wall tree with Nail-folder icons for whatever configuration cf names.
        /// Unlike the log chain, it keeps the captions and preview keys set by the constructors. Ct
        /// is set before the visibility helpers run, though their result depends only on
        /// IsConcreteVisible.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            TreeNodesInfoVM tree = new TreeNodesInfoVM(FrameHostType.WallFrame);
            tree.Ct = cf;
            
            // All icons come from the Nail folder; CommonSettings is the only node given a new
            // preview key here.
            tree.CommonSettings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Common_Settings.png";
            tree.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            tree.WallFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
            tree.WindowFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Window_Framing.png";
            tree.DoorFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Door_Framing.png";
            tree.OpeningFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
            tree.LConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\L_Connections.png";
            tree.TConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\T_Connections.png";
            tree.FConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
            tree.VConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\V_Connections.png";
            tree.Ridge.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Ridge.png";
            tree.Nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
            tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
            tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
            tree.Brace.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Bracing.png";
            tree.Brace.IsVisible = false;
            // Nogging is shown only when IsConcreteVisible allows it; Nogging2 is always shown for
            // nailers.
            tree.Nogging.IsVisible = IsHorizontalNoggingVisible(tree.Ct);
            tree.Nogging2.IsVisible = true;
            // TConnection is hidden here and then set visible at the end of the method. The later
            // assignment decides, so the T connection node ends visible.
            tree.TConnection.IsVisible = false;
            tree.DetailsOnStud.IsVisible = false;
            tree.CutOpenings.IsVisible = false;
            tree.HorAdditionalElements.IsVisible = true;
            tree.VerAdditionalElements.IsVisible = false;
            tree.VertHolesElements.IsVisible = false;
            tree.DetailsOnHorElements.IsVisible = false;
            tree.TConnection.IsVisible = true;
            return tree;
        }
        /// <summary>
        /// Starts from the siding tree, which itself starts from the log tree, and overrides Ct and
        /// several previews. For a non-wall host it inherits the flooring icons and visibility from
        /// GetSidingInfo. The CommonSettings icon is still replaced with the vertical-nogging one
        /// for both hosts.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM tree = GetSidingInfo(ft);
            // Ct changes after GetSidingInfo computed visibility with Ct Siding. The visibility
            // helpers return IsConcreteVisible for any configuration, so this later change does
            // not alter visibility.
            tree.Ct = ConfigurationType.VerticalSiding;
            tree.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";

            tree.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tree.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tree.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tree.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";

            // Worked match with GetPreviewImage: a BottomStud with tag Bottom_Plate_Cut under the
            // VerticalSiding prefix gives VerticalSidingWallFraming_Bottom_Plate_Cut, the key set
            // here on the door node.
            tree.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            // The nogging previews keep the Log keys rather than a VerticalSiding one.
            tree.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tree.Nogging2.PreviewResourceImage = "LogOpeningFrame";


            // The same icon is assigned twice; the second assignment wins, so the node shows
            // VerticalNoging.png.
            tree.VerticalNogging.ResourceImage =	@"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
            tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            tree.CommonSettings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

            return tree;
        }
        /// <summary>
        /// Turns the log tree into a siding tree: Ct becomes Siding, siding captions are applied,
        /// then one of two branches runs. Non-wall hosts get flooring icons and visibility; walls
        /// get vertical-siding and log previews. Visibility common to both branches is applied last
        /// and overrides either branch. Ridge, for example, is assigned in each branch and again
        /// after them.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM tree = GetLogInfo(ft);

            tree.Ct = ConfigurationType.Siding;
            tree.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Replaces the Wood Log caption that GetLogInfo set.
            tree.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            tree.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // The tree is still a wall-host tree from GetLogInfo (Ft stays WallFrame), so for a
            // non-wall ft this branch supplies the flooring icons, LogOpeningFrame previews and
            // floor-style visibility itself.
            if (ft != FrameHostType.WallFrame)
            {
                tree.CommonSettings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Common_Settings.png";
                tree.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                tree.WallFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Wall_Framing.png";
                tree.WindowFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Window_Framing.png";
                tree.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                tree.DoorFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Door_Framing.png";
                tree.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                tree.OpeningFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Opening_Framing.png";
                tree.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                tree.LConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\L_Connections.png";
                tree.TConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\T_Connections.png";
                tree.FConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Free_End_Connection.png";
                tree.VConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\V_Connections.png";
                tree.Ridge.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Ridge.png";
                tree.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal flooring nodes reuse the common-settings flooring icon; the
                // longitudinal node gets its own FLFlooring icon.
                tree.Nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Common_Settings.png";
                tree.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Common_Settings.png";

                tree.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\FLFlooring.png";
                // A literal caption, unlike the localised ones given to the other flooring nodes.
                tree.Nogging2.DisplayName = "Flooring";
                tree.Brace.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Flooring\Bracing.png";
                tree.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                tree.WallFraming.IsVisible = true;
                tree.WindowFraming.IsVisible = true;
                tree.DoorFraming.IsVisible = false;
                tree.LConnection.IsVisible = false;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
                tree.VConnection.IsVisible = false;
                tree.TConnection.IsVisible = false;
                tree.Nogging2.IsVisible = true;
                tree.Brace.IsVisible = false;
                tree.VerticalNogging.IsVisible = true;
                tree.Nogging.IsVisible = IsHorizontalNoggingVisible(tree.Ct);
                // This replaces the vertical-siding caption set above for non-wall hosts.
                tree.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                tree.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // The additional-element and cut-opening nodes borrow the same FloorFrame icons
                // GetFloorInfo uses.
                tree.VerAdditionalElements.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
                tree.HorAdditionalElements.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddHor.png";
                tree.CutOpenings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";
            }
            else
            {
                // Wall hosts get vertical siding previews and icons, a NoggingNotAlternating
                // preview for the second nogging node, and log previews for the door and
                // connection nodes. The first VerticalNogging icon set here is replaced a few
                // lines below by VerticalNoging.png.
                tree.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";

                tree.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";

                tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

                tree.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                tree.LConnection.PreviewResourceImage = "LogOpeningFrame";
                tree.TConnection.PreviewResourceImage = "LogOpeningFrame";
                tree.FConnection.PreviewResourceImage = "LogOpeningFrame";
                tree.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // Connections are shown for walls; VConnection keeps the visible state GetLogInfo
                // gave it.
                tree.LConnection.IsVisible = true;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
                tree.TConnection.IsVisible = true;
            }

            // Applied to both hosts after the branch, so these values are final for the siding
            // tree and become the starting point for the vertical siding and batten factories.
            tree.CutOpenings.IsVisible = true;
            tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
            tree.HorAdditionalElements.IsVisible = true;
            tree.VerAdditionalElements.IsVisible = true;
            // Bracing now follows IsConcreteVisible, whereas GetLogInfo hid it outright.
            tree.Brace.IsVisible = IsBraceVisible(tree.Ct);
            tree.DetailsOnStud.IsVisible = false;
            tree.VertHolesElements.IsVisible = false;
            tree.DetailsOnHorElements.IsVisible = false;

            return tree;
        }

        /// <summary>
        /// Returns IsConcreteVisible(); the configuration passed in does not change the result. The
        /// two helpers below behave the same way.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True unless the concrete tool is active, and OPEN_ALL_TREE overrides that. Only the
        /// combination concrete tool on and flag off gives false, which hides ridge, brace and
        /// horizontal nogging nodes built under that state; every other combination gives true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }
        /// <summary>
        /// Builds the batten tree on top of the siding tree. It sets Ct to Batting and gives every
        /// framing, nogging and connection node the BattenOpeningFrame preview. Non-wall hosts then
        /// get Floor_Batten icons and floor visibility, while walls get horizontal-nailer captions
        /// and icons. The VerticalNogging caption is reset at the end for both hosts.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM tree = GetSidingInfo(ft);
            tree.Ct = ConfigurationType.Batting;
            tree.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            tree.Nogging.DisplayName = "Horizontal Siding";

            // Every framing, nogging and connection node shares one preview key here. The non-wall
            // branch then gives the L, T and F connections BattenFreeEnd instead, while V keeps
            // this key.
            tree.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            tree.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            tree.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            tree.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            tree.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            tree.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            tree.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            tree.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            tree.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            tree.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // Non-wall hosts get Floor_Batten icons, with VerticalNogging using the FloorFrame
            // continuous-nogging icon. Nogging gets the Batten caption, and floor visibility is
            // applied with Nogging2 hidden. Bracing keeps the IsConcreteVisible result from
            // GetSidingInfo.
            if (ft != FrameHostType.WallFrame)
            {
                tree.CommonSettings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Common_Settings.png";
                tree.WallFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Wall_Framing.png";
                tree.WindowFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Window_Framing.png";
                tree.DoorFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Door_Framing.png";
                tree.OpeningFraming.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Opening_Framing.png";
                tree.LConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\L_Connections.png";
                tree.TConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\T_Connections.png";
                tree.FConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Free_End_Connection.png";
                tree.VConnection.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\V_Connections.png";
                tree.Ridge.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Ridge.png";
                tree.Nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Noging.png";
                tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Noging.png";
                tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
                tree.Brace.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Floor_Batten\Bracing.png";
                tree.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                tree.Nogging.DisplayName = "Batten";
                tree.LConnection.PreviewResourceImage = "BattenFreeEnd";
                tree.TConnection.PreviewResourceImage = "BattenFreeEnd";
                tree.FConnection.PreviewResourceImage = "BattenFreeEnd";

                tree.WallFraming.IsVisible = true;
                tree.LConnection.IsVisible = false;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
                tree.TConnection.IsVisible = false;
                tree.Nogging2.IsVisible = false;
                tree.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall hosts get the log secondary-nogging icon, localised horizontal nailer
                // captions, and HorizontalNailer icons for Nogging and CommonSettings. Nogging's
                // icon is set twice, and the HorizontalNailer one is kept.
                tree.VerticalNogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";

                tree.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                tree.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                tree.Nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
                tree.Nogging.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                tree.CommonSettings.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                tree.Nogging2.ResourceImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
                tree.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                tree.LConnection.IsVisible = true;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
            }
            // Runs for both hosts and replaces the vertical siding or longitudinal flooring
            // caption set in GetSidingInfo.
            tree.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return tree;
        }

        /// <summary>
        /// Copies Ct, Ft and every node reference onto TreeInfo; a null target is ignored. Node
        /// members are assigned through these properties elsewhere, so TreeNodeInfoVM must be a
        /// reference type. After this call both trees share the same node objects, and an edit
        /// through one shows in the other. The two-argument constructor relies on this to adopt the
        /// floor layout.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }
        /// <summary>
        /// Pushes each node's caption, icon and visibility onto the first tab whose TAG matches.
        /// Each lookup has its own try, so one failing tab does not stop the rest. A null
        /// collection makes every FirstOrDefault throw, which is caught, so nothing changes. Only
        /// the first tab with a given TAG is updated, and tabs with unlisted TAGs are left alone.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging); }
                catch {}
                // Bridging and Bridging2 tabs take their data from the two nogging nodes. A tree
                // holding both a Nogging and a Bridging tab therefore gives both the same caption,
                // icon and visibility.
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements); }
                catch {}
                // The tab TAG VerHoleElements differs from the property name VertHolesElements;
                // this string must match the tab, and SetTabNames tests the same value.
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements); }
                catch {}
                try {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud); }
                catch {}
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Copies caption and icon onto one tab; a null tab is skipped. Visibility is copied only
        /// while OPEN_ALL_TREE is off, so with that setting on, tabs keep whatever visibility they
        /// already had. A null nodeInfo throws on DisplayName before anything is written, and the
        /// catch absorbs it.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if(realNode!=null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Maps a tab tag and stud type to a preview key: a prefix chosen from Ct and Ft, followed
        /// by a fixed key, or the node's stored key when the stud type has no mapping. For example,
        /// Ct Batting, tag DoorFraming and KingStud give BattenDoorFraming_King_Studs. Ct Wood on a
        /// wall host, tag Nogging and NoggingStud give just Nogging.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string addInPrefix = "";
            // WoodLog and Siding share the Log prefix. Only Wood looks at Ft, getting Floor off
            // wall hosts. Any configuration not listed keeps the empty prefix, as Wood on a wall
            // does.
            switch (Ct)
            {
                case ConfigurationType.VerticalSiding:
                    addInPrefix = "VerticalSiding";
                    break;
                case ConfigurationType.WoodLog:
                case ConfigurationType.Siding:
                    addInPrefix = "Log";
                    break;
                case ConfigurationType.Batting:
                    addInPrefix = "Batten";
                    break;
                case ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        addInPrefix = "Floor";
                    }
                    break;
            }

            try
            {
                // Every path of this switch returns, so the final return below is reached only
                // after a caught exception, such as a null node property.
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        // Opening and window tags share the window keys.
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return addInPrefix + "WindowFraming_Header";
                            case StudType.KingStud:
                                return addInPrefix + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return addInPrefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return addInPrefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return addInPrefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return addInPrefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return addInPrefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return addInPrefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopSupportHeaderStud:
                                return addInPrefix + "WindowFraming_Header";
                            default:
                                // Stud types without a window mapping fall back to the window
                                // node's stored key. That key already carries any prefix a factory
                                // gave it, so addInPrefix is not added again.
                                return WindowFraming.PreviewResourceImage;
                        }
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return addInPrefix + "DoorFraming_Header";
                            case StudType.KingStud:
                                return addInPrefix + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // Door sills use the window sill key under the same prefix, for
                                // example LogWindowFraming_Sill for a log tree.
                                return addInPrefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return addInPrefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return addInPrefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return addInPrefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.TopSupportHeaderStud:
                                return addInPrefix + "DoorFraming_Header";
                            default:
                                return DoorFraming.PreviewResourceImage;
                        }
                    // Any other tag lands here, including null, because a switch on a null string
                    // selects default.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return addInPrefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // The bottom-plate key varies with the tag. Tag Bottom_Plate_Cut
                                // under Ct VerticalSiding gives
                                // VerticalSidingWallFraming_Bottom_Plate_Cut; any unlisted tag
                                // gives the plain WallFraming_Bottom_Plate form.
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return addInPrefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return addInPrefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return addInPrefix + "WallFraming_Bottom_Plate";
                                }
                            case StudType.NoggingStud:
                                // The tag itself becomes the key, so Ct WoodLog with tag Nogging
                                // gives LogNogging; a null tag leaves just the prefix.
                                return addInPrefix + tag;
                            case StudType.VerticalStud:
                                return addInPrefix + "WallFraming_Vertical_Stud";
                            default:
                                return addInPrefix + "OpeningFrame";
                        }
                        
                }
            }
            catch 
            {
            }

            // Used only after a caught exception; OpeningFraming's stored key serves as the
            // fallback.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Relabels the rule providers inside each tab using GetTabName. It skips tabs for details,
        /// vertical holes and horizontal additional elements, tabs whose provider list is null, and
        /// providers tagged CustomDisplayName. Each tab has its own try, so an exception stops only
        /// the remaining providers of that tab.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try 
            {
                if (treeTabs != null)
                {
                    foreach (var item in treeTabs)
                    {
                        try
                        {
                            // Handles a null tab and a null provider list here; the TAG tests are
                            // exact, case-sensitive string comparisons.
                            if (item?.RuleParamProvider != null &&
                                item.TAG != "DetailsOnHorElements" &&
                                item.TAG != "VerHoleElements" &&
                                item.TAG != "DetailsOnStud" &&
                                item.TAG != "HorAdditionalElements")
                            {

                                foreach (var rpProvider in item.RuleParamProvider)
                                {
                                    // CustomDisplayName providers are skipped entirely, nested
                                    // collections included.
                                    if (rpProvider.TAG != "CustomDisplayName")
                                    {
                                        // Custom header/sill and joined trimmer providers keep
                                        // their own captions. If they are double-tab providers,
                                        // their nested items are still relabelled below.
                                        if (rpProvider.TAG != "CustomHeaderSill" && 
                                            rpProvider.TAG != "JoinedOpeningBottomTrimmer" && 
                                            rpProvider.TAG != "JoinedTrimmerCustomType")
                                        {
                                            rpProvider.DisplayName = GetTabName(Ct, rpProvider.TAG,rpProvider.GroupName, rpProvider.StudsType, mt);
                                            // Nogging providers get a roman numeral from their
                                            // Index appended, and block providers their index
                                            // string, so repeated items of one kind stay distinct.
                                            // The suffix goes onto the freshly computed name, so
                                            // calling this again does not stack suffixes.
                                            if (rpProvider is NoggingInfoVM)
                                            {
                                                rpProvider.DisplayName += (rpProvider as NoggingInfoVM).GetRomanNumberFromIndex((rpProvider as NoggingInfoVM).Index);
                                            }

                                            if (rpProvider is NoggingBlockVm)
                                            {
                                                rpProvider.DisplayName += (rpProvider as NoggingBlockVm).GetIndexString();
                                            }


                                        }
                                        // Double-tab opening providers hold further providers
                                        // inside parameter values. Only values that are an
                                        // ObservableCollectionEx of IRuleParameterExtendedProvider
                                        // are walked; collections of any other element type fail
                                        // the type test and are skipped.
                                        if (rpProvider is DoubleTabOpeningRuleParameterProviderBase)
                                        {
                                            try { 
                                            foreach (var rpParam in (rpProvider as DoubleTabOpeningRuleParameterProviderBase).RuleParameters)
                                            {
                                                if (rpParam.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider>)
                                                {
                                                    var currenCollection = rpParam.ValueObject as ObservableCollectionEx<IRuleParameterExtendedProvider>;
                                                    foreach (var currentItem in currenCollection)
                                                    {
                                                        // Nested items skip only CustomHeaderSill and
                                                        // CustomDisplayName, plus null entries. Joined
                                                        // trimmer items at this level are therefore
                                                        // relabelled, although those TAGs keep their
                                                        // captions at the outer level.
                                                        if (currentItem != null && 
                                                            currentItem.TAG != "CustomHeaderSill" && 
                                                            currentItem.TAG != "CustomDisplayName")
                                                        {
                                                            currentItem.DisplayName = GetTabName(Ct, currentItem.TAG, currentItem.GroupName, currentItem.StudsType, mt);

                                                            if (currentItem is NoggingInfoVM)
                                                            {
                                                                currentItem.DisplayName += (currentItem as NoggingInfoVM).GetRomanNumberFromIndex((currentItem as NoggingInfoVM).Index);
                                                            }

                                                            if (currentItem is NoggingBlockVm)
                                                            {
                                                                currentItem.DisplayName += (currentItem as NoggingBlockVm).GetIndexString();
                                                            }


                                                        }
                                                    }
                                                }
                                            }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch 
                        {
                        }
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Returns the stud-type name StudTypeUtilities gives for this configuration, material and
        /// tab. It returns defaultValue, which callers pass as the provider's GroupName, when the
        /// stud type is INVALID, when the name is null, empty or whitespace, or when the lookup
        /// throws.
        /// </summary>
        string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // INVALID skips the lookup entirely, so such a provider always gets its GroupName
                // as its caption.
                if (st != StudType.INVALID)
                {
                    var enumName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(enumName))
                    {
                        return enumName;
                    }
                }
            }
            catch
            {
            }

            return defaultValue;
        }
    }
}
