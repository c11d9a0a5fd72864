// Stand-in for the maker's framework (Ac.Revit.FramingIntegration): the framing integration's tool contracts and
// the base of a tool definition.
namespace Ac.Revit.FramingIntegration
{
    public interface IFramingToolDefinition
    {
        string DisplayName { get; }
        string ParentFolderName { get; }
        string ToolFolderName { get; }
        string HelpUrl { get; }
        string LibraryLocation { get; }
    }

    public interface IFramingIntegrationMenuDefinition
    {
    }

    public interface IFramingTool
    {
        IFramingToolDefinition Definition { get; set; }
        bool Activate();
    }

    public class FramingToolBase : IFramingToolDefinition
    {
        public FramingToolBase() { }

        public FramingToolBase(IFramingToolDefinition other)
        {
            DisplayName = other.DisplayName;
            ParentFolderName = other.ParentFolderName;
            ToolFolderName = other.ToolFolderName;
            HelpUrl = other.HelpUrl;
            LibraryLocation = other.LibraryLocation;
        }

        public string DisplayName { get; set; }
        public string ParentFolderName { get; set; }
        public string ToolFolderName { get; set; }
        public string HelpUrl { get; set; }
        public string LibraryLocation { get; set; }
    }
}
