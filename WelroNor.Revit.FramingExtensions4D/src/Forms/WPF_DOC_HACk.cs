namespace WelroNor.Revit.FramingExtensions4D.Forms
{
    /// <summary>Type of the tree windows' RDOC binding property; nothing is read from it.</summary>
    public class WPF_DOC_HACk
    {
    }
}
