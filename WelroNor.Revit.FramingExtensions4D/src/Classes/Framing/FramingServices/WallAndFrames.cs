using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>A frame host together with its frame.</summary>
    public class WallAndFrames
    {
        public FramingHost FrameHost { get; private set; }

        /// <summary>
        /// Builds a new wrapper on each call; nothing is looked up or cached.
        /// </summary>
        public static WallAndFrames Get(HostObject host)
        {
            return new WallAndFrames { FrameHost = new FramingHost(host) };
        }
    }
}
