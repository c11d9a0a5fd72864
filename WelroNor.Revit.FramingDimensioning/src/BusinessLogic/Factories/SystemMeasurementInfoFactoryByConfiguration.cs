/*
 * Turns a measure configuration and a set of elements into one SystemMeasurementInfo for the
 * current view. Create refreshes the view-dependent state, groups the elements by rule category,
 * and sends each matching rule through filtering, face-measure creation and view-orientation
 * grouping. A builder expands each rule's measure details into MeasurementInfo entries. Rules that
 * count toward the total also add their element system to a shared list, which ends up in the
 * returned object next to the total dimension settings. The view directions and plane are fields
 * that are rewritten on every call, so every private helper depends on InitalizeByView having run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using WelroNor.CommonControls.Filtering.Implementations.Persistance;
using WelroNor.Common.Filtering.Implementations.Comparers;
using WelroNor.Common.Filtering.Implementations.Filters;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.Common.Model;
using WelroNor.Common.ValueProviders.Implementations;
using WelroNor.Common.ValueProviders.Interfaces;
using WelroNor.ElementUtils.PartUtilities;
using WelroNor.Geometry;
using WelroNor.Geometry.Comparers;
using WelroNor.Geometry.Extensions;
using WelroNor.Repository.Repositories.Interfaces;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Builders;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Combination.JoinBetweenTabs;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.MeasureStrategies.PartOpening;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.MeasureStrategies.Rebar;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Base;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Providers;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Providers.DimeniosnTypeProviders;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Searchers.ElementFilters;
using WelroNor.Revit.FramingDimensioning.Common.Comparers.Equality.ElementEquality;
using WelroNor.Revit.FramingDimensioning.Common.Factories;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs.DisplayModels;
using WelroNor.Revit.FramingDimensioning.Common.Providers;
using WelroNor.Revit.FramingDimensioning.Common.Searching;
using WelroNor.Revit.FramingDimensioning.Common.Searching.Filters;
using WelroNor.Revit.FramingDimensioning.DataAccess.Repositories;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories
{
    /// <summary>
    /// Builds the measurement model for one run. Repositories and comparers are set once at
    /// construction. The view-dependent fields are reset at the start of each Create.
    /// </summary>
    public class SystemMeasurementInfoFactoryByConfiguration :
        IFactory<SystemMeasurementInfo, IEnumerable<ElementOrLinkedElement>>
    {
        private MeasureConfiguration _configuration;
        private XYZ _rightDirection;
        private XYZ _upDirection;
        private XYZ _viewDirection;
        private IProvider<View> _viewProvider;
        /// <summary>
        /// Maps the view's section, right and up vectors to an orientation. Keys are compared with
        /// a parallel-vector comparer, so any direction that compares as parallel to a key finds
        /// it.
        /// </summary>
        private Dictionary<XYZ,ElementViewType> _elementViewTypeDirection;
        private ElementDirectionProvider _directionProvider;
        /// <summary>
        /// Keyed by the rule's IncludeElements setting and read in CreateMeasureInfosByRule. A
        /// value outside the three keys added in Initialize would throw KeyNotFoundException at
        /// that lookup.
        /// </summary>
        private Dictionary<IncludeElementsForMeasure, IFilter<ElementWithFaceMeasure>> _elementMeasuresToIncludeMap;
        private IGetRepositoryWithCategory<DisplayModel<ElementComparerModel>> _equalityComparerRepository;
        private MeasureInfoBuilderByMeasureDetails _measureInfoBuilder;
        private IGetRepositoryWithMaybe<DisplayModel<IFilterProvider>> _filtersRepository;
        private IGetRepositoryWithCategory<IFilterBy<Element, Parameter, object>> _availableParameterFiltersRepository;
        private IProvider<Document> _docProvider;
        private Options _facesGetOptions;
        /// <summary>
        /// Plane through the model origin spanned by the view's right and up vectors. Element
        /// directions are projected onto it before they are classified.
        /// </summary>
        private Plane _viewPlane;
        private IEqualityComparer<XYZ> _pointEqualityComparer;
        private IEqualityComparer<XYZ> _parallelEqualityComparer;
        private IValueProvider<string,DimensionType> _dimensionTypeProvider;
        /// <summary>
        /// Convenience overload that builds the default repositories. It calls
        /// docProvider.Provide() right away, so the parameter-filter repository is bound to the
        /// document current at construction.
        /// </summary>
        public SystemMeasurementInfoFactoryByConfiguration(MeasureConfiguration configuration, 
            IProvider<Document> docProvider, 
            IProvider<View> viewProvider, 
            ISmartDimensionsAvailableParameterFilters parametersProvider) 
            :this(configuration,
                new MeasureGroupRepository(parametersProvider),
                new FiltersRepository(),
                new AvailableParameterFiltersRepository(parametersProvider, docProvider.Provide()),
                docProvider,
                viewProvider)
        {
            
        }

        /// <summary>
        /// Stores the collaborators and builds the view-independent helpers. The view-dependent
        /// fields stay null until the first Create.
        /// </summary>
        public SystemMeasurementInfoFactoryByConfiguration(MeasureConfiguration configuration,
            IGetRepositoryWithCategory<DisplayModel<ElementComparerModel>> equalityComparerRepository,
            IGetRepositoryWithMaybe<DisplayModel<IFilterProvider>> filtersRepository,
            IGetRepositoryWithCategory<IFilterBy<Element, Parameter, object>> availableParameterFiltersRepository,
            IProvider<Document> docProvider,
            IProvider<View> viewProvider)
        {
            _configuration = configuration;
            _viewProvider = viewProvider;
            _equalityComparerRepository = equalityComparerRepository;
            _filtersRepository = filtersRepository;
            _availableParameterFiltersRepository = availableParameterFiltersRepository;
            _docProvider = docProvider;
            Initialize();
        }

        /// <summary>
        /// Each call wraps ElementMeasureFactory in its own cache, so an element matched by several
        /// rules is measured once per call.
        /// </summary>
        public SystemMeasurementInfo Create(IEnumerable<ElementOrLinkedElement> elements)
        {
            // A fresh cache is created per call and keyed by link instance and element id, so repeated
            // rules reuse one measure per element within this run only.
            return CreateSystemMeasureInfosByConfig(_configuration, elements,
                new CachedFactory<ElementWithFaceMeasure, ElementMeasureFactoryHelper>(
                    new ElementMeasureFactory(), h => (h.Element.LinkedInstance?.Id.IntegerValue, h.Instance.Id.IntegerValue)));
        }

        /// <summary>
        /// Works through the rules in configuration order. CreateMeasureInfosByRule is lazy, so its
        /// additions to totalMeasureables happen only when ToList enumerates it. That means totals
        /// fill up rule by rule during this loop.
        /// </summary>
        private SystemMeasurementInfo CreateSystemMeasureInfosByConfig(MeasureConfiguration measureConfiguration, 
            IEnumerable<ElementOrLinkedElement> elements,
            IFactory<ElementWithFaceMeasure, ElementMeasureFactoryHelper> elementMeasureProvider)
        {
            // Must run before any helper below, because they all read the direction, plane and
            // direction-provider fields set here.
            InitalizeByView(_viewProvider.Provide());
            // Drops every element for which PartUtilities.IsElementPartAndIsPartSplitted returns
            // true, before any grouping is done.
            elements = elements.Where(x => !PartUtilities.IsElementPartAndIsPartSplitted(x.Instance));
            var measureRules = measureConfiguration.GetRules();
            // Builds the grouping comparer from the rule categories, leaving out the -1 entries.
            var elementGroupingComparer = new ElementGroupingByMeasureConfig(
                measureRules
                    .Select(r => r.Category)
                    .Where(i => i != -1));
            // Each element becomes a key made from the element and its category id. The comparer
            // decides which keys share a group, and each group's GroupId is matched against the
            // rules below.
            var groupedElements = elements.GroupBy(
                e => new ElementGroupingModel(e, e.Instance.Category.Id.IntegerValue), elementGroupingComparer)
                .ToList();

            // If any rule opts into the total explicitly, the implicit total used for the first
            // matching rule is turned off.
            var configContainsTotalMeasureRule = measureRules.Any(r => r.CommonDetails.IncludeIntoTotal);

            //if configuration doesn't contain total rules this is true and has first rule will include one total
            var includeTotal = true;
            var infos = new List<MeasurementInfo>();
            var totalMeasureables = new List<ElementMeasureBase>();

            // Rebar rules pass even when they have no measures and no total flag. Any other rule
            // needs at least one of the two.
            foreach (var rule in measureRules
                .Where(r => r.HasAnyMeasure()
                || r.CommonDetails.IncludeIntoTotal
                || r is RebarMeasureRule)) //Rebars can have no protection measure (but we still want them to pass, we can have diagonal rebar)
            {
                // A rule matches a group when either its Category or its GroupId equals the
                // group's GroupId. Only the first such group is used.
                var ruleMeasureElementsGroup = groupedElements.FirstOrDefault(g => rule.Category == g.Key.GroupId || rule.GroupId == g.Key.GroupId);
                if (ruleMeasureElementsGroup == null)//the category doesn't match therefore it doesn't match this rule
                    continue;

                // Example: no rule has IncludeIntoTotal. The first rule that finds a group gets
                // true here because includeTotal is still true. Every later rule gets false. Rules
                // skipped by the continue above leave includeTotal unchanged.
                var ruleIncludesTotal = rule.CommonDetails.IncludeIntoTotal || (!configContainsTotalMeasureRule && includeTotal);

                // When a rebar rule gets the total only through that implicit default,
                // RebarMeasurementStrategy.IncludeToTotal decides instead.
                if (rule is RebarMeasureRule && ruleIncludesTotal && !rule.CommonDetails.IncludeIntoTotal)
                    ruleIncludesTotal = RebarMeasurementStrategy.IncludeToTotal();

                var measureInfosByRule = 
                    CreateMeasureInfosByRule(ruleMeasureElementsGroup, rule, elementMeasureProvider, totalMeasureables, ruleIncludesTotal);

                // The rule's infos are materialised here, which also runs the total step inside
                // CreateMeasureInfosByRule, before tab joining.
                infos.AddRange(new RuleInterTabJoinDimensionLines(rule).JoinBetweenRuleTabs(measureInfosByRule.ToList()));

                // Reset only after a rule actually matched a group, so the implicit total goes to
                // the first matching rule and not simply the first rule.
                includeTotal = false;
            }

            // Dimension types are resolved by id through the document-bound provider in vertical,
            // horizontal, diagonal order. The general text note comes from the first rule, or is
            // null when there are no rules.
            return new SystemMeasurementInfo(totalMeasureables,
                infos,
                measureConfiguration.Settings.TotalMeasureDetails.MeasureHorizontalTotal, 
                measureConfiguration.Settings.TotalMeasureDetails.MeasureVerticalTotal,
                measureConfiguration.Settings.TotalMeasureDetails.MeasureDiagonalTotal,
                    _dimensionTypeProvider.Provide(measureConfiguration.Settings.TotalMeasureDetails.VerticalDimensionType.Id),
                    _dimensionTypeProvider.Provide(measureConfiguration.Settings.TotalMeasureDetails.HorizontalDimensionType.Id),
                    _dimensionTypeProvider.Provide(measureConfiguration.Settings.TotalMeasureDetails.DiagonalDimensionType.Id),
                    null, null, 
                measureConfiguration.Settings.TotalMeasureDetails.VerticalTextNote,
                measureConfiguration.Settings.TotalMeasureDetails.HorizontalTextNote,
                measureRules.FirstOrDefault()?.GeneralTextNoteSettings,
                measureConfiguration.Settings.TotalMeasureDetails.VerticalTotalDimensionSide,
                measureConfiguration.Settings.TotalMeasureDetails.HorizontalTotalDimensionSide);
        }

        /// <summary>
        /// Iterator that filters a rule's group, measures the elements' faces and keeps the allowed
        /// ones. It returns nothing when none remain. Otherwise it may register the element system
        /// for totals, then yields one MeasurementInfo per builder result for each orientation
        /// group and each matching measure detail.
        /// </summary>
        private IEnumerable<MeasurementInfo> CreateMeasureInfosByRule(IEnumerable<ElementOrLinkedElement> elements,
            MeasureRule rule,
            IFactory<ElementWithFaceMeasure, ElementMeasureFactoryHelper> elementMeasureProvider,
            ICollection<ElementMeasureBase> totalMeasurables, bool includeTotal)
        {
            var view = _viewProvider.Provide();
            // The material filter runs before the front/back section filter.
            elements = ApplyAdditionalFilters(elements, rule, view);
            var searcher = CreateSearcherByMeasureRule(rule);
            // Goes through the per-call cache, so elements already measured for an earlier rule
            // are reused.
            var additionalMeasurables = GetMeasureElements(elements, elementMeasureProvider, _viewPlane);
            var measureFilter = _elementMeasuresToIncludeMap[rule.CommonDetails.IncludeElements];
            var measurableResults = new Searcher<ElementWithFaceMeasure>(measureFilter).Search(additionalMeasurables).ToList(); 

            // For part-opening rules, only the opening loop face references are kept, before the
            // emptiness check.
            if (rule.IsPartOpenings()) 
                measurableResults = new PartOpeningHelper().LeaveOnlyOpeningLoopFaceReferences(measurableResults);

            if (measurableResults.Count == 0)
                yield break;

            // Built from the list before the rebar step reassigns measurableResults. The total
            // entry and the fallback curves therefore use the unreduced set.
            var measureElementsSystem = new ElementsSystemMeasure(measurableResults, _rightDirection, _upDirection);

            // For rebar, the rule's filters are applied first, then its settings. A rebar rule
            // without measures stops here, so it never reaches the total step below.
            if (rule is RebarMeasureRule rebarRule)
            {
                measurableResults = rebarRule.ApplySettings(
                    //start end closest should maintain after split - rebar -> diagonal rebar
                    searcher.Search(measurableResults),
                        _viewProvider.Provide());

                if(!rule.HasAnyMeasure())
                    yield break;
            }

            // Only reached when measurable elements remain, so a rule with an empty result never
            // adds an entry to the total.
            if (includeTotal) 
                totalMeasurables.Add(measureElementsSystem);

            // A non-rebar rule kept only because of IncludeIntoTotal stops here, after it has
            // contributed to the total.
            if(!rule.HasAnyMeasure())
                yield break;

            // Prefers the system's dimension line parallel to the view's right direction. If there
            // is none, it uses the system's length curve. The width line below works the same way
            // with the up direction.
            var parallelLengthLine = measureElementsSystem.ParallelDimensionLineToDirection(_rightDirection) ??
                                     measureElementsSystem.LengthCurve;
            var parallelWidthLine = measureElementsSystem.ParallelDimensionLineToDirection(_upDirection) ??
                                    measureElementsSystem.WidthCurve;
            var groupingModelForTag = rule.CommonDetails.GroupingConfig.DimensionGroups.Select(s=>s.SelectedModel);
            var dimensionTypeProviderByDetails = new DimensionTypeProviderByDetails(rule, _dimensionTypeProvider);
            // Outer key is the view orientation from GroupElementsByView. Inner groups gather
            // elements whose RightDirection values are equal under the parallel comparer.
            var groupedElementsByLocDir = measurableResults.GroupBy(m => GroupElementsByView(m.Element, _viewPlane, _elementViewTypeDirection))
                .ToDictionary(g => g.Key, g => g.GroupBy(e => e.RightDirection, _parallelEqualityComparer));

            // Measure details whose view type has no elements are skipped entirely.
            foreach (var measureDetails in rule.MeasureDetails.Where(m => groupedElementsByLocDir.ContainsKey(m.ViewType)))
            {
                //at this point we should only have one element in each key.
                foreach (var eGroupedSide in groupedElementsByLocDir[measureDetails.ViewType])
                {
                    // The first element's right and up directions stand for the whole group, since
                    // the group was formed by right direction.
                    var eRigthDirGood = eGroupedSide.First().RightDirection;
                    var eUpDirGood = eGroupedSide.First().UpDirection;

                    // A new list is made for each group, so the detail-level groupings appended
                    // next don't pile up across iterations.
                    var groupingModelForTagType = groupingModelForTag.ToList();
                    groupingModelForTagType.AddRange(measureDetails.Grouping.DimensionGroups.Select(s => s.SelectedModel));

                    // Joining is always turned off for diagonal details, whatever the rule setting
                    // says.
                    var joinMeasures = rule.CommonDetails.JoinMeasures && !(measureDetails.ViewType == ElementViewType.Diagonal);

                    foreach (var measureInfo in _measureInfoBuilder.Build(
                       measureDetails,
                       _viewProvider.Provide(),
                       rule,
                       groupingModelForTagType,
                       _viewPlane,
                       eRigthDirGood,
                       eUpDirGood,
                       _rightDirection,
                       _upDirection,
                       parallelLengthLine,
                       parallelWidthLine))
                    {
                        // The rule's searcher is run again on this orientation group, so the same
                        // filters apply to the elements actually dimensioned. The tag type becomes
                        // null when the looked-up element is not a FamilySymbol.
                        yield return new MeasurementInfo(searcher.Search(eGroupedSide),
                        measureElementsSystem,
                        measureInfo.MeasurementStrategy,
                        measureInfo.MeasurementJoinStrategy,
                        measureInfo.ElementEqualityComparer,
                        dimensionTypeProviderByDetails.Provide(measureInfo.MeasurementDetails),
                        rule.CommonDetails.SplitSettings,
                        _docProvider.Provide()?.GetElement(measureDetails.TagType?.Id) as FamilySymbol,
                        measureInfo.MeasurementDetails.TextNoteText,
                        rule.GeneralTextNoteSettings,
                        measureInfo.MeasurementDetails.VerticalDimensionSide,
                        measureInfo.MeasurementDetails.HorizontalDimensionSide,
                        joinMeasures,
                        includeTotal,
                        measureInfo.ElementPositionInView,
                        measureInfo.MeasurementDetails.OnlyMeasureTwoReferencesClosestToStartEnd,
                        measureInfo.MeasurementDetails.DontAddReferencesFromTotalMeasurements,
                        rule.CommonDetails.IncludeToMeasureSettings,
                        rule.ID.ToString(), rule.Category, rule.GroupId);
                    }
                }
            }
        }

        /// <summary>
        /// Material filter first, then the front/back section filter, both lazy over the input
        /// sequence.
        /// </summary>
        private IEnumerable<ElementOrLinkedElement> ApplyAdditionalFilters(IEnumerable<ElementOrLinkedElement> elements,MeasureRule rule ,View view)
        {
            return FilterFrontBackInView(FilterByStrMaterial(elements, rule), rule, view);
        }

        /// <summary>
        /// All passes everything through. OnlyFront keeps front elements. Any other setting keeps
        /// the elements that are not in front.
        /// </summary>
        private IEnumerable<ElementOrLinkedElement> FilterFrontBackInView(IEnumerable<ElementOrLinkedElement> elements, MeasureRule rule, View view)
        {
            if (rule.CommonDetails.SectionViewAdditionalFilter == MeasureFrontBackElements.All)
                return elements;

           // Built only when a filter is needed, and evaluated per element against the view passed
           // in.
           var frontInViewFeature = new ElementIsFrontInViewSmartDimensionsFeature(view);

            if (rule.CommonDetails.SectionViewAdditionalFilter == MeasureFrontBackElements.OnlyFront)
                return elements.Where(x => frontInViewFeature.IsElementFrontInView(x));

            return elements.Where(el => !frontInViewFeature.IsElementFrontInView(el));
        }

        /// <summary>
        /// Inactive filter configurations return the input unchanged. Otherwise each instance is
        /// checked against the rule's filter config.
        /// </summary>
        private IEnumerable<ElementOrLinkedElement> FilterByStrMaterial(IEnumerable<ElementOrLinkedElement> elements,
            MeasureRule rule)
        {
            if (!rule.CommonDetails.FilterElementsConfig.IsFilterActive())
                return elements;

            return elements.Where(x => rule.CommonDetails.FilterElementsConfig.PassesFilter(x.Instance));
        }

        /// <summary>
        /// Creates one face measure per element, using the element's outside faces in the current
        /// view and a right/up frame in the view plane. The up vector is the view direction crossed
        /// with the element's projected direction.
        /// </summary>
        private IList<ElementWithFaceMeasure> GetMeasureElements(IEnumerable<ElementOrLinkedElement> elements,
            IFactory<ElementWithFaceMeasure, ElementMeasureFactoryHelper> elementMeasureFactory,
            Plane viewPlane)
        {
            var additionalElements = new List<ElementWithFaceMeasure>();
            foreach (var element in elements)
            {
                // Revolved faces are removed before measuring. The list is captured by the lambda
                // below, so the factory gets these faces rather than recomputing them.
                var faces = element.Instance.OutsideFaces(_viewProvider.Provide())
                    .Where(f => !(f.Face is RevolvedFace))
                    .ToList();

                // Uses the view's right direction as the fallback when the element has no usable
                // direction in the plane.
                var elementDirectionOnPlane = GetElementDirectionOnPlane(element, viewPlane, _rightDirection);

                var elementMeasureFactoryHelper = new ElementMeasureFactoryHelper(
                    element, 
                    e => faces,
                    elementDirectionOnPlane, 
                    _viewDirection.CrossProduct(elementDirectionOnPlane), 
                    _docProvider.Provide());

                var elementMeasureInfo = elementMeasureFactory.Create(elementMeasureFactoryHelper);

                additionalElements.Add(elementMeasureInfo);
            }

            return additionalElements;
        }

        /// <summary>
        /// Parameter filters are taken from the rule's category, or from the substitute category
        /// that DefaultMeasureConfigurationFactory supplies when that category is invalid.
        /// </summary>
        private ISearcher<ElementWithFaceMeasure> CreateSearcherByMeasureRule(MeasureRule measureRule)
        {
            return CreateSearcher(measureRule.CommonDetails.Filters,
                DefaultMeasureConfigurationFactory.GetCategoryForParametersWhenCategoryInvalid(measureRule));
        }

        private ISearcher<ElementWithFaceMeasure> CreateSearcher(TypesFilter filters, int categoryId)
        {
            return new SearcherByFilter(new TypesFilterInstance(filters,
                _availableParameterFiltersRepository.GetForCatagory(categoryId)));
        }

        /// <summary>
        /// Classifies an element's orientation in the view. With no direction it is Section.
        /// Otherwise the projected direction is looked up among right, up and view direction, and
        /// anything unmatched is Diagonal. Rebar parallel to the view plane overrides this with
        /// ParallelSection.
        /// </summary>
        private ElementViewType GroupElementsByView(ElementOrLinkedElement e, Plane viewPlane,
            IDictionary<XYZ, ElementViewType> elementViewTypeDirection)
        {
            var direction = GetElementDirectionOnPlane(e, viewPlane);

            if (direction == null)
                return ElementViewType.Section;

            // The direction is turned into a bound line from the plane origin so Plane.Project can
            // be applied to it. Only its resulting Direction is used.
            var line = Line.CreateBound(viewPlane.Origin, viewPlane.Origin + direction);
            var projectedElementLineOnPlane = viewPlane.Project(line, true);
            var orientation = ElementViewType.Diagonal;

            // Example: a projected direction parallel to the view's up vector hits the up key and
            // gives Vertical. A direction at 45 degrees matches no key and stays Diagonal.
            if (elementViewTypeDirection.ContainsKey(projectedElementLineOnPlane.Direction))
                orientation = elementViewTypeDirection[projectedElementLineOnPlane.Direction];

            //special case is when rebar is showing it's front but length is not aligned perfectly in view
            //in that case dimensions could be off if not properly grouped
            if (e.Instance is Rebar || e.Instance is RebarInSystem)
                if (RebarMeasureHelper.IsRebarParallelInView(e.Instance, _viewPlane.Normal))
                    return ElementViewType.ParallelSection;

            return orientation;
        }

        /// <summary>
        /// Gets an element direction in the view plane. It uses the location line, moved into model
        /// coordinates for linked instances. Failing that, it uses the provider-based overload or
        /// the default. Directions parallel to the view return the default.
        /// </summary>
        private XYZ GetElementDirectionOnPlane(ElementOrLinkedElement element, Plane viewPlane, XYZ defaultDirection)
        {
            var line = element.Instance.GetLocationCurve() as Line;
            if (element.LinkedInstance != null)
                line = element.LinkedInstance.TransformLineToModel(line);
            // The location is not a Line (the "as" cast gives null), so a unit-origin line is
            // built from the provider direction, or from the default when that is null.
            if (line == null)
                line = Line.CreateBound(XYZ.Zero, XYZ.Zero + (GetElementDirectionOnPlane(element, viewPlane) ?? defaultDirection));

            //vector parallel to view cannot be projected --> projection will result in zero vector
            if (line.Direction.IsParallel(_viewDirection))
                return defaultDirection;

            // The projected line's Direction is used as the in-plane element direction.
            var elementLineOnPlane = viewPlane.Project(line);
            return elementLineOnPlane.Direction;
        }

        /// <summary>
        /// Asks the direction provider for the element's direction. A null is returned unchanged
        /// and means Section to the caller.
        /// </summary>
        private XYZ GetElementDirectionOnPlane(ElementOrLinkedElement element, Plane viewPlane)
        {
            var dir = _directionProvider.Provide(element);

            if (dir == null)
                return dir;

            // Parts whose direction is not parallel to the view direction are treated as running
            // along the view's right direction.
            if (element.Instance is Part &&
                !_viewDirection.IsParallel(dir))
            {
                dir = _rightDirection;
            }

            // Example: a direction along the view direction projects to the zero vector. The
            // comparer then matches XYZ.Zero and the unprojected direction is returned instead of
            // normalising a zero vector.
            var projectedDir = viewPlane.Project(dir);

            if (!_pointEqualityComparer.Equals(projectedDir, XYZ.Zero))
                return projectedDir.Normalize();

            return dir;
        }

        /// <summary>
        /// Sets up the view-independent helpers once. The include-elements filters receive the view
        /// provider rather than a view, so they read whichever view it returns when they run.
        /// </summary>
        private void Initialize()
        {
            _facesGetOptions = new Options()
            {
                ComputeReferences = true
            };
            
            _measureInfoBuilder = new MeasureInfoBuilderByMeasureDetails(_equalityComparerRepository);
            _pointEqualityComparer = new PointEqualityComparer(3);
            _parallelEqualityComparer = new ParallelVectorEqualityComparer(3);
            
            _dimensionTypeProvider = new DimensionTypeProvider(_docProvider);
            // NotIntersecting wraps a separate intersecting filter in an inverse, so it keeps
            // exactly the elements the intersecting check rejects.
            _elementMeasuresToIncludeMap = new Dictionary
                <IncludeElementsForMeasure, IFilter<ElementWithFaceMeasure>>
                {
                    { IncludeElementsForMeasure.All ,new EmptyFilter<ElementWithFaceMeasure>()},
                    { IncludeElementsForMeasure.Intersecting, new ElementsIntersectingViewFilter(_viewProvider)},
                    { IncludeElementsForMeasure.NotIntersecting, new InverseFilter<ElementWithFaceMeasure>(new ElementsIntersectingViewFilter(_viewProvider))}
                };
        }

        /// <summary>
        /// Rebuilds every view-dependent field from the given view. Because this runs on each
        /// Create, a factory reused across views follows the current one.
        /// </summary>
        private void InitalizeByView(View view)
        {
            _rightDirection = view.RightDirection;
            _upDirection = view.UpDirection;
            // The view direction is taken as right crossed with up rather than read from the view,
            // so it forms a right-handed frame with them.
            _viewDirection = _rightDirection.CrossProduct(_upDirection);
            _viewPlane = PlaneUtils.NewPlane(_rightDirection, _upDirection, XYZ.Zero);
            _directionProvider = new ElementDirectionProvider(_viewDirection);
            // Any direction parallel to the view direction counts as Section, to right as
            // Horizontal, and to up as Vertical, under the parallel comparer built on the point
            // comparer.
            _elementViewTypeDirection = new Dictionary<XYZ, ElementViewType>(new ParallelVectorEqualityComparer(_pointEqualityComparer))
            {
                {_viewDirection, ElementViewType.Section},
                {_rightDirection, ElementViewType.Horizontal},
                {_upDirection, ElementViewType.Vertical},
            };
        }
    }
}
