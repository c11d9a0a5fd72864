using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Create.Persistance
{
    /// <summary>Names the main instance of a frame group's type.</summary>
    public class FrameGroupInfo
    {
        public FrameGroupInfo(Group mainGroup)
        {
            MainGroupUniqueId = mainGroup.UniqueId;
        }

        public string MainGroupUniqueId { get; }
    }
}
