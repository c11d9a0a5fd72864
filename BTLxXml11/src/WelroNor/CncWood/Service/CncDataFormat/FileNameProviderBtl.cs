/*
 * Builds a BTL file name from parsed frames: the injected provider names the first frame's host
 * element, each later frame adds its sort mark after an underscore, and the extension ends the
 * name.
 */
using Autodesk.Revit.DB;
using WelroNor.BimCore.Providers;
using WelroNor.CncUtils.Model.FileNamimg.Providers;
using WelroNor.CncWood.Service.Frame.LayeredFrame.Parsed;
using WelroNor.ElementExtentions.StorageClasses.CNC;
using System.Collections.Generic;

namespace WelroNor.CncWood.Service.CncDataFormat
{
    public class FileNameProviderBtl : IFileNameProvider
    {
        /// <summary>
        /// Settable, so callers can change the suffix.
        /// </summary>
        public string FileExtention { get; set; } = ".btl";
        WelroNor.CncUtils.Model.FileNamimg.Providers.INameProvider<Element> _nameProvider;
        List<string> _generatedNames = new List<string>();
        public FileNameProviderBtl(WelroNor.CncUtils.Model.FileNamimg.Providers.INameProvider<Element> nameProvider)
        {
            _nameProvider = nameProvider;
        }

        /// <summary>
        /// Needs at least one frame. For example, base name "W1" plus a second frame with sort mark
        /// "A" gives "W1_A.btl".
        /// </summary>
        public string GenerateFileName(List<IParsedHost> parsedFrames)
        {
            var _name = _nameProvider.Provide(parsedFrames[0].Frame.HostElement);
            
            for (int i = 1; i < parsedFrames.Count; i++)
            {
                _name += "_" + CNCElementCollection.GetFM_SortMark(parsedFrames[i].Frame.HostElement, true);
            }

            _name += FileExtention;

            return _name;
        }

        public void ClearNames()
        {
            // Swaps in a new empty list rather than clearing the old one.
            _generatedNames = new List<string>();
        }
    }
}
