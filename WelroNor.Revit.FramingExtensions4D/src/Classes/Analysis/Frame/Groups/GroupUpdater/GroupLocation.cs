using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.GroupUpdater
{
    /// <summary>The origin a group had, and how far a rebuilt group's origin lies from it.</summary>
    public class GroupLocation
    {
        public GroupLocation(Group group)
        {
            Origin = GetOrigin(group);
        }

        public XYZ Origin { get; }
        public XYZ Delta { get; private set; } = XYZ.Zero;

        public void RecalculateDelta(Group newGroup)
        {
            Delta = GetOrigin(newGroup) - Origin;
        }

        private static XYZ GetOrigin(Group group)
        {
            return (group.Location as LocationPoint)?.Point ?? XYZ.Zero;
        }
    }
}
