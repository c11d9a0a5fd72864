using System.Collections.Generic;
using WelroNor.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace WelroNor.CncWood.Service.CncDataFormat
{
    /// <summary>
    /// Names the export file of a group of parsed frames.
    /// </summary>
    public interface IFileNameProvider
    {
        string FileExtention { get; set; }

        string GenerateFileName(List<IParsedHost> parsedFrames);

        void ClearNames();
    }
}
