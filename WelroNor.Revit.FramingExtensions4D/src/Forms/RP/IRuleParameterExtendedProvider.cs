using WelroNor.Revit.FramingExtensions4D.Classes.Mark;

namespace WelroNor.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>A rule-parameter page of a tree tab, captioned after its stud type.</summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string DisplayName { get; set; }
        string GroupName { get; }
        StudType StudsType { get; }
    }
}
