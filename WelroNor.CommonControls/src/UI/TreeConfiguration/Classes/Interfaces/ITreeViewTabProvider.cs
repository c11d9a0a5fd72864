namespace WelroNor.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>One tab of a tree node: its tag, preview images and the settings it edits.</summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; set; }
        string TabInnerImage { get; set; }
        string TabOutterImage { get; set; }
        object Data { get; set; }
    }
}
