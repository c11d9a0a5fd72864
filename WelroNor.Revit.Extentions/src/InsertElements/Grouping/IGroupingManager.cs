namespace WelroNor.Revit.Extentions.InsertElements.Grouping
{
    /// <summary>Finds the elements that make up a group.</summary>
    public interface IGroupingManager
    {
    }
}
