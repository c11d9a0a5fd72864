/*
 * Lets the user pick framed hosts that sit in frame groups and removes them from their groups, one
 * group at a time. The selection is split by group, and a group found to be a mirrored copy is
 * refused with a message. Every other group is snapshotted into a GroupState and handed to
 * GroupModifier, which rebuilds it.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using WelroNor.CollectionExtensions;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Selection;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using WelroNor.Revit.FramingExtensions4D.Classes.Selection;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.GroupUpdater
{
    public class RemoveFromGroup
    {
        private UIDocument _uiDoc;
        private string _progressTitle;
        public RemoveFromGroup(UIDocument uiDoc, string progressTitle)
        {
            _progressTitle = progressTitle;
            _uiDoc = uiDoc;
        }

        public Result Prompt()
        {
            var selected = FramedHostObjectSelectionManager.PrompToSelectHostObjects(_uiDoc, new FramedHostObjectInFrameGroupFilter())
                .Select(x => WallAndFrames.Get(x))
                .ToList();

            if (selected.Any())
            {
                // Grouping by the parent host's group id means each group is rebuilt once, even
                // when several of its hosts were picked.
                foreach (var elementIdGrouping in selected.GroupBy(x => x.FrameHost.ParentHost.GroupId))
                {
                    var host = elementIdGrouping.FirstOrDefault().FrameHost;
                    Group group = host.ParentHost.GetGroup();

                    FramingHost unmirroredHostInOriginalGroup;
                    // Only the first picked host of each group is checked for mirroring; the
                    // result decides for the whole group.
                    if (new UnmirroredFinder().IsFrameHostInMirroredGroup(host, group, out unmirroredHostInOriginalGroup))
                    {
                        FrameGroupUtils.ShowThisGroupIsMirroredMessage();
                    }
                    else
                    {
                        RemovesFromGroup(group, elementIdGrouping);
                    }
                }
            }

            // Succeeded is returned even when nothing was selected or every group was refused.
            return Result.Succeeded;
        }

        private void RemovesFromGroup(Group group, IEnumerable<WallAndFrames> selected)
        {
            try
            {
               // The snapshot is taken before any change, because the modifier prunes and regroups
               // from it.
               var groupState = new GroupState(group);

               var modifier = new GroupModifier(group.Document, groupState, _progressTitle);
               modifier.RemoveFromGroup(group, selected);
            }
            catch
            {
                throw;
            }
        }
    }
}
