using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>A host object that carries a frame.</summary>
    public class FramingHost
    {
        public FramingHost(HostObject parentHost)
        {
            ParentHost = parentHost;
        }

        public HostObject ParentHost { get; }
    }
}
