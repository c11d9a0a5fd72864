/*
 * Rebuilds a frame group after its membership changes and moves every other instance of the same
 * group type onto the rebuilt type. RemoveFromGroup works out which elements leave, ungroups the
 * group, and prunes those ids and their analytical sticks from the shared GroupState. It then
 * calls ReCreateGroup with no new elements. ReCreateGroup groups the remaining ids, stores frame
 * group info, retypes and shifts each sibling instance, deletes the old type once unused and gives
 * the new type the old name. Last, it refreshes the frames in each retyped group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Ac.Revit.FramingIntegration;
using WelroNor.CollectionExtensions;
using WelroNor.ElementUtils;
using WelroNor.Revit.Extentions.InsertElements;
using WelroNor.Revit.Extentions.Utilities;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Create.Persistance;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.ProfileComparison;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using WelroNor.Revit.FramingExtensions4D.Classes.Selection;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.GroupUpdater
{
    public class GroupModifier
    {
        /// <summary>
        /// Group snapshot shared by both public methods; RemoveFromGroup prunes its
        /// OriginalElementsInGroup list in place before ReCreateGroup reads it.
        /// </summary>
        private GroupState _groupState;
        private Document _doc;

        private string _progressTitle;

        public GroupModifier(Document doc, GroupState groupState, string progressTitle)
        {
            _doc = doc;
            _groupState = groupState;
            _progressTitle = progressTitle;
        }

        /// <summary>
        /// When the state is null, only the progress display and the updater toggle happen.
        /// Otherwise the new group is built from the given elements plus the remaining original
        /// ids.
        /// </summary>
        public void ReCreateGroup<T>(IEnumerable<T> newElements) where T : Element
        {
            try
            {
                ProgressUtilities.Show(_progressTitle, false);

                // Kept off until the finally block so the group edits below run with the frame
                // copy updater disabled; it is turned back on even if a step throws.
                FrameCopyTriggerUpdater.AllowExecution = false;

                if (_groupState != null)
                {
                    ProgressUtilities.SetStatus("Updating Group");

                    GlobalTransaction.CommitTransactionWallPlus();

                    // Distinct drops an id present both in the new elements and in the original
                    // list, so it is grouped once.
                    List<ElementId> elementIds = newElements.Select(x => x.Id)
                    .Concat(_groupState.OriginalElementsInGroup).Distinct().ToList();

                    Group newGroup = GroupUtils.NewGroup(_doc, elementIds);

                    GlobalTransaction.CommitTransactionWallPlus();

                    // Recalculated from the new group before the loop, where the synchronizer
                    // built from the same state applies the delta to each sibling.
                    _groupState.Location.RecalculateDelta(newGroup);

                    FrameGroupInfo fgi = null;

                    // A former main group gets fresh info built from the new group, and the second
                    // pass writes that same object onto every retyped sibling. Otherwise the saved
                    // info goes onto the new group only.
                    if (_groupState.WasOriginalMainGroup)
                    {
                        fgi = new FrameGroupInfo(newGroup);
                        new FrameGroupInfoProvider().SetValue(newGroup, fgi);
                    }
                    else
                    {
                        new FrameGroupInfoProvider().SetValue(newGroup, _groupState.GroupInfo);
                    }

                    int i = 0;

                    ProgressUtilities.SetStatus("Fixing Groups");

                    GroupChangeTypeOriginSynch g = new GroupChangeTypeOriginSynch(_groupState);
                    List<Group> retypedGroups = new List<Group>();

                    foreach (Group group in _groupState.SameGroupTypeGroups)
                    {
                        ProgressUtilities.SetComment(string.Format(FramingLocalizationUtils.GetString("globalCaptionOneOfElements"), ++i, _groupState.SameGroupTypeGroups.Count), false);

                        var tempGroup = group;
                        // Changing the type can replace the group instance, which is why a copy is
                        // passed by ref instead of the loop variable, and the instance it now holds is
                        // the one moved and kept for the second pass.
                        ElementInfoUtils.ChangeTypeId(ref tempGroup, newGroup.GroupType.Id);

                        g.ApplyDelta(tempGroup);
                        retypedGroups.Add(tempGroup);
                    }

                    // The old type is deleted only when retyping has left it with no instances.
                    if (_groupState.OriginalGroupType.Groups.Size == 0)
                    {
                        DocumentUtils.DeleteElement(_groupState.OriginalGroupType);
                    }

                    newGroup.GroupType.Name = _groupState.OriginalGroupTypeName;

                    GlobalTransaction.CommitTransactionWallPlus();

                    ProgressUtilities.SetStatus("Fixing Frames in Groups");

                    i = 0;

                    // The second pass runs after the commit above and walks the instances returned
                    // by ChangeTypeId, not the originals. The counter's total uses the
                    // SameGroupTypeGroups count, which equals the retypedGroups count because the
                    // first loop adds one entry per instance.
                    foreach (Group group in retypedGroups)
                    {
                        ProgressUtilities.SetComment(string.Format(FramingLocalizationUtils.GetString("globalCaptionOneOfElements"), ++i, _groupState.SameGroupTypeGroups.Count), false);

                        FixFramesInGroup(@group);
                        if (fgi != null)
                        {
                            new FrameGroupInfoProvider().SetValue(group, fgi);
                        }
                    }
                }
            }
            finally
            {
                FrameCopyTriggerUpdater.AllowExecution = true;
            }
        }

        /// <summary>
        /// Does nothing when the removal set would cover every group member, because a group with
        /// no members left cannot be rebuilt. Any exception is passed on to the caller.
        /// </summary>
        public void RemoveFromGroup(Group group, IEnumerable<WallAndFrames> selected)
        {
            try
            {
                // The removal set is the frame elements of each selected host, each parent host,
                // everything depending on those parent hosts, and the openings of each frame host.
                var elementsToRemove = selected.SelectMany(x => FrameGroupUtils.GetElementsFromFrame(x, @group.Document)).ToList().Cast<Element>();

                elementsToRemove = elementsToRemove.Concat(selected.Select(x => x.FrameHost.ParentHost));
                elementsToRemove = elementsToRemove.Concat(selected.Select(x => x.FrameHost.ParentHost)
                .SelectMany(h => CollectorUtils.GetAllDependantElements(h)));

                elementsToRemove = elementsToRemove.Concat(selected.Select(x => x.FrameHost)
                .SelectMany(h => FrameOpeningUtils.GetFrameHostOpenings(h, true)));

                // Deduplicated by id and materialized, so the concatenated queries run once rather
                // than on every Any call below.
                elementsToRemove = elementsToRemove.DistinctByExt(x => x.Id).ToList();
                if (!group.GetMemberIds().All(x => elementsToRemove.Any(remove => remove.Id == x)))
                {
                    group.UngroupMembers();

                    _groupState.OriginalElementsInGroup.RemoveAll(existing => elementsToRemove.Any(toDelete => toDelete.Id == existing));

                    RemoveAnalyticalModelSticks(elementsToRemove.ToList());

                    // Called with an empty list, so the rebuilt group holds only the pruned
                    // original ids.
                    ReCreateGroup(new List<FamilyInstance>());
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Drops from the state each id that resolves to an AnalyticalModelStick whose associated
        /// element id is in the removal set. Ids that are not sticks, or that resolve to nothing,
        /// stay.
        /// </summary>
        private void RemoveAnalyticalModelSticks(List<Element> elementsToRemove)
        {
            _groupState.OriginalElementsInGroup.RemoveAll(id =>
            {
                AnalyticalModelStick modelStick = CollectorUtils.GetElement(_doc, id) as AnalyticalModelStick;
                if (modelStick != null)
                {
                    var stickFramingElementId = modelStick.GetElementId();

                    return elementsToRemove.Any(x => x.Id == stickFramingElementId);
                }
                return false;
            });
        }

        /// <summary>
        /// A null group is skipped. Each frame host found among the group's members is fixed
        /// against the whole member list, with a commit after every host.
        /// </summary>
        private void FixFramesInGroup(Group group)
        {
            if (group != null)
            {
                List<Element> allGroupElements = GroupUtils.GetAllGroupElements(group);

                var allGroupHosts = GLOBAL_STATE.GetFrameHostFromElements(allGroupElements);

                allGroupHosts.Any();
                foreach (Element element in allGroupHosts)
                {
                    FrameCopyMapper.FixFramesInSelectedFrameHost(new FramingHost(element as HostObject), allGroupElements);

                    GlobalTransaction.CommitTransactionWallPlus();
                }
            }
        }
    }
}
