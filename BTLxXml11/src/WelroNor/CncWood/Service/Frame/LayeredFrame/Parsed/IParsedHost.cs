namespace WelroNor.CncWood.Service.Frame.LayeredFrame.Parsed
{
    /// <summary>
    /// A parsed host (wall, floor or roof) with the frame it was parsed from.
    /// </summary>
    public interface IParsedHost
    {
        IParsedFrame Frame { get; }
    }
}
