/*
 * Classifies the instances of a group type as mirrored or non-mirrored copies of the type's
 * original group by comparing host profiles. Each method finds the original group and builds
 * profile data for the original's hosts and for every host of every instance. This data is cached
 * per group id and element id, and each instance host is checked against the original hosts.
 * GetMirroredGroups uses the mirrored profile comparer, and GetNonMirroredGroups uses the plain
 * comparer with default options. IsFrameHostInMirroredGroup combines both lists for one group, and
 * every method swallows exceptions, returning false or whatever list it had gathered.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.ProfileComparison;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.GroupUpdater
{
    public class UnmirroredFinder
    {
        /// <summary>
        /// True only when the type has more than one instance and an original group is found that
        /// is not the current one. The current group must also appear among the mirrored copies but
        /// not among the non-mirrored ones. Any exception gives false.
        /// </summary>
        public bool IsFrameHostInMirroredGroup(FramingHost frameHost, Group currentGroup, out FramingHost unmirroredHostInOriginalGroup)
        {
            unmirroredHostInOriginalGroup = null;
            try
            {
                if (currentGroup.GroupType.Groups.Size > 1)
                {
                    Group originalGroup = FrameGroupUtils.GetOriginalGroup(currentGroup);
                    if (originalGroup != null && originalGroup.Id != currentGroup.Id)
                    {
                        // A group found in both lists is not treated as mirrored; for example, a
                        // copy whose hosts match the original under both comparers gives false.
                        return GetMirroredGroups(currentGroup).Any(x => x.Id == currentGroup.Id) && !GetNonMirroredGroups(currentGroup).Any(x => x.Id == currentGroup.Id);
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// With checkOnlySingleHostEquality false, an instance is listed only when each of its
        /// hosts matches some original host under the mirrored comparer. With the flag true, the
        /// first matching host lists the instance. Example: original hosts A and B, instance hosts
        /// C and D, with C matching A and D matching nothing; the instance is listed with the flag
        /// and left out without it. An instance with no hosts is never listed.
        /// </summary>
        public static List<Group> GetMirroredGroups(Group currentGroup, bool checkOnlySingleHostEquality = false)
        {
            List<Group> mirroredGroups = new List<Group>();
            try
            {
                // A type with a single instance has no copy to compare against, so the list stays
                // empty.
                if (currentGroup.GroupType.Groups.Size > 1)
                {
                    Group originalGroup = FrameGroupUtils.GetOriginalGroup(currentGroup);
                    if (originalGroup != null)
                    {
                        var groupTypeGroups = originalGroup.GetGroupTypeGroups();
                        var originalElements = FrameGroupUtils.GetHostObjectsInGroup(originalGroup);

                        if (originalElements.Any())
                        {
                            // Profile data is cached per group id, then per element id, so each
                            // original host's data is built once and reused for every instance.
                            Dictionary<int, Dictionary<int, ProfileComparerData>> cachedProfiles = new Dictionary<int, Dictionary<int, ProfileComparerData>>();
                            cachedProfiles.Add(originalGroup.Id.IntegerValue, new Dictionary<int, ProfileComparerData>());

                            foreach (var otherGroup in groupTypeGroups)
                            {
                                bool isMirrored = false;
                                cachedProfiles.Add(otherGroup.Id.IntegerValue, new Dictionary<int, ProfileComparerData>());

                                foreach (var otherElement in FrameGroupUtils.GetHostObjectsInGroup(otherGroup))
                                {
                                    bool thisElementIsMirrored = false;

                                    ProfileComparerData otherHostProfileComparerData;
                                    if (!cachedProfiles[otherGroup.Id.IntegerValue].TryGetValue(otherElement.Id.IntegerValue, out otherHostProfileComparerData))
                                    {
                                        otherHostProfileComparerData = new ProfileComparerData(new FramingHost(otherElement));
                                        cachedProfiles[otherGroup.Id.IntegerValue][otherElement.Id.IntegerValue] = otherHostProfileComparerData;
                                    }

                                    foreach (var originalElement in originalElements)
                                    {
                                        ProfileComparerData originalProfileComparerData;
                                        if (!cachedProfiles[originalGroup.Id.IntegerValue].TryGetValue(originalElement.Id.IntegerValue, out originalProfileComparerData))
                                        {
                                            originalProfileComparerData = new ProfileComparerData(new FramingHost(originalElement));
                                            cachedProfiles[originalGroup.Id.IntegerValue][originalElement.Id.IntegerValue] = originalProfileComparerData;
                                        }

                                        // Stops at the first original host that matches, so a host
                                        // needs just one matching original host.
                                        if (MirroredProfileComparer.IsProfilesEqual(originalProfileComparerData,
                                            otherHostProfileComparerData, currentGroup.Document))
                                        {
                                            thisElementIsMirrored = true;

                                            if (checkOnlySingleHostEquality)
                                            {
                                                mirroredGroups.Add(otherGroup);
                                            }

                                            isMirrored = true;
                                            break;
                                        }
                                    }

                                    // In single-host mode the instance was already added above, so
                                    // its remaining hosts are skipped.
                                    if (thisElementIsMirrored && checkOnlySingleHostEquality)
                                    {
                                        break;
                                    }

                                    // Unless one host is enough, a single host with no mirrored
                                    // match makes the whole copy count as not mirrored.
                                    if (!thisElementIsMirrored && !checkOnlySingleHostEquality)
                                    {
                                        isMirrored = false;
                                        break;
                                    }

                                    // Set after each matched host, so an instance whose loop ends
                                    // without a break counts as mirrored.
                                    isMirrored = true;

                                }

                                // In single-host mode the listing already happened inside the host
                                // loop, so it is not repeated here.
                                if (isMirrored && !checkOnlySingleHostEquality)
                                {
                                    mirroredGroups.Add(otherGroup);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return mirroredGroups;
        }

        /// <summary>
        /// Returns true when one copy has all its hosts mirrored against the original group. A copy
        /// with a host that matches none of them does not count; false on any error.
        /// </summary>
        public static bool GetMirroredGroups(Group currentGroup, Group originalGroup)
        {
            List<Group> mirroredGroups = new List<Group>();
            try
            {
                // Unlike the list overload, the caller supplies the original group. currentGroup
                // is used only for the instance-count guard and for the document passed to the
                // comparer.
                if (currentGroup.GroupType.Groups.Size > 1 && originalGroup != null)
                {
                    var groupTypeGroups = originalGroup.GetGroupTypeGroups();
                    var originalElements = FrameGroupUtils.GetHostObjectsInGroup(originalGroup);

                    if (originalElements.Any())
                    {
                        Dictionary<int, Dictionary<int, ProfileComparerData>> cachedProfiles = new Dictionary<int, Dictionary<int, ProfileComparerData>>();
                        cachedProfiles.Add(originalGroup.Id.IntegerValue, new Dictionary<int, ProfileComparerData>());

                        foreach (var otherGroup in groupTypeGroups)
                        {
                            bool isMirrored = false;
                            cachedProfiles.Add(otherGroup.Id.IntegerValue, new Dictionary<int, ProfileComparerData>());

                            foreach (var otherElement in FrameGroupUtils.GetHostObjectsInGroup(otherGroup))
                            {
                                bool thisElementIsMirrored = false;

                                ProfileComparerData otherHostProfileComparerData;
                                if (!cachedProfiles[otherGroup.Id.IntegerValue].TryGetValue(otherElement.Id.IntegerValue, out otherHostProfileComparerData))
                                {
                                    otherHostProfileComparerData = new ProfileComparerData(new FramingHost(otherElement));
                                    cachedProfiles[otherGroup.Id.IntegerValue][otherElement.Id.IntegerValue] = otherHostProfileComparerData;
                                }

                                foreach (var originalElement in originalElements)
                                {
                                    ProfileComparerData originalProfileComparerData;
                                    if (!cachedProfiles[originalGroup.Id.IntegerValue].TryGetValue(originalElement.Id.IntegerValue, out originalProfileComparerData))
                                    {
                                        originalProfileComparerData = new ProfileComparerData(new FramingHost(originalElement));
                                        cachedProfiles[originalGroup.Id.IntegerValue][originalElement.Id.IntegerValue] = originalProfileComparerData;
                                    }

                                    // The mirrored comparer takes the document from currentGroup.
                                    if (MirroredProfileComparer.IsProfilesEqual(originalProfileComparerData,
                                        otherHostProfileComparerData, currentGroup.Document))
                                    {
                                        thisElementIsMirrored = true;

                                        isMirrored = true;
                                        break;
                                    }
                                }

                                // One unmatched host ends the check for this instance and leaves
                                // it out.
                                if (!thisElementIsMirrored)
                                {
                                    isMirrored = false;
                                    break;
                                }

                                isMirrored = true;
                            }

                            if (isMirrored)
                            {
                                mirroredGroups.Add(otherGroup);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Only whether any instance qualified is returned; the loop still runs over every
            // instance before this point.
            return mirroredGroups.Any();
        }
        /// <summary>
        /// An instance is listed when each of its hosts has an equal profile, under the plain
        /// comparer with default options, among the original hosts. Because the flag starts true,
        /// an instance with no hosts is listed, unlike in GetMirroredGroups. Returns an empty list
        /// when the type has one instance, no original is found, or the original has no hosts.
        /// </summary>
        public static List<Group> GetNonMirroredGroups(Group currentGroup)
        {
            List<Group> nonMirroredGroups = new List<Group>();
            try
            {
                if (currentGroup.GroupType.Groups.Size > 1)
                {
                    Group originalGroup = FrameGroupUtils.GetOriginalGroup(currentGroup);
                    if (originalGroup != null)
                    {
                        var originalElements = FrameGroupUtils.GetHostObjectsInGroup(originalGroup);

                        if (originalElements.Any())
                        {
                            Dictionary<int, Dictionary<int, ProfileComparerData>> cachedProfiles = new Dictionary<int, Dictionary<int, ProfileComparerData>>();
                            cachedProfiles.Add(originalGroup.Id.IntegerValue, new Dictionary<int, ProfileComparerData>());

                            foreach (var otherGroup in originalGroup.GetGroupTypeGroups())
                            {
                                // Starts true and is cleared by the first host that has no equal
                                // original profile.
                                bool thisElementIsNonMirrored = true;
                                cachedProfiles.Add(otherGroup.Id.IntegerValue, new Dictionary<int, ProfileComparerData>());

                                foreach (var otherElement in FrameGroupUtils.GetHostObjectsInGroup(otherGroup))
                                {
                                    bool thisElementIsMirrored = false;

                                    ProfileComparerData otherHostProfileComparerData;
                                    if (!cachedProfiles[otherGroup.Id.IntegerValue].TryGetValue(otherElement.Id.IntegerValue, out otherHostProfileComparerData))
                                    {
                                        otherHostProfileComparerData = new ProfileComparerData(new FramingHost(otherElement));
                                        cachedProfiles[otherGroup.Id.IntegerValue][otherElement.Id.IntegerValue] = otherHostProfileComparerData;
                                    }

                                    foreach (var originalElement in originalElements)
                                    {
                                        ProfileComparerData originalProfileComparerData;
                                        if (!cachedProfiles[originalGroup.Id.IntegerValue].TryGetValue(originalElement.Id.IntegerValue, out originalProfileComparerData))
                                        {
                                            originalProfileComparerData = new ProfileComparerData(new FramingHost(originalElement));
                                            cachedProfiles[originalGroup.Id.IntegerValue][originalElement.Id.IntegerValue] = originalProfileComparerData;
                                        }

                                        // Here thisElementIsMirrored means the host found an equal
                                        // match under the plain, non-mirrored comparison.
                                        if (ProfileComparer.IsProfilesEqual(originalProfileComparerData,
                                            otherHostProfileComparerData, new FrameHostComaringOptions()))
                                        {
                                            thisElementIsMirrored = true;
                                            break;
                                        }
                                    }

                                    if (!thisElementIsMirrored)
                                    {
                                        thisElementIsNonMirrored = false;
                                        break;
                                    }
                                }

                                if (thisElementIsNonMirrored)
                                {
                                    nonMirroredGroups.Add(otherGroup);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return nonMirroredGroups;
        }
    }
}
