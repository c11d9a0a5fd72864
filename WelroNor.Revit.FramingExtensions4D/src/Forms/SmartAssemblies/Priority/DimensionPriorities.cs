using System.Collections.Generic;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>The dimensioning priority list and the note positioning that goes with it.</summary>
    public class DimensionPriorities
    {
        public List<DimensionPriorityItem> Priority { get; set; } = new List<DimensionPriorityItem>();

        public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
    }
}
