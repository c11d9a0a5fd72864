using Autodesk.Revit.DB;

namespace WelroNor.CncWood.Service.Frame.LayeredFrame.Parsed
{
    /// <summary>
    /// The frame of a parsed host, bound to the host element it was built on.
    /// </summary>
    public interface IParsedFrame
    {
        Element HostElement { get; }
    }
}
