namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>Why an editor is shown: for a new item or to edit one.</summary>
    public enum FormShowReason
    {
        Create,
        Edit,
    }
}
