using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.GroupUpdater
{
    /// <summary>
    /// A copy moved onto the rebuilt type keeps its origin, while the new type's origin lies off the old one by the
    /// state's delta; moving the copy by that delta puts its members back where they were.
    /// </summary>
    public class GroupChangeTypeOriginSynch
    {
        private GroupState _groupState;

        public GroupChangeTypeOriginSynch(GroupState groupState)
        {
            _groupState = groupState;
        }

        public void ApplyDelta(Group group)
        {
            if (!_groupState.Location.Delta.IsZeroLength())
            {
                group.Location.Move(_groupState.Location.Delta);
            }
        }
    }
}
