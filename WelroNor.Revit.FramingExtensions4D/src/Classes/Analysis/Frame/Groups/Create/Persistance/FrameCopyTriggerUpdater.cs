namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Create.Persistance
{
    /// <summary>Reacts to copied frame groups; does nothing while AllowExecution is false.</summary>
    public class FrameCopyTriggerUpdater
    {
        public static bool AllowExecution { get; set; } = true;
    }
}
