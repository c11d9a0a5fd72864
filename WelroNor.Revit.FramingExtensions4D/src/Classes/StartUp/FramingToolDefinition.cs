/*
 * A tool definition that adds VersionMajor, which InitalizeAppDomain turns into the year used in
 * user settings folder names.
 */
using Ac.Revit.FramingIntegration;

namespace  WelroNor.Revit.FramingExtensions4D.Classes.StartUp
{
    public class FramingToolDefinition : FramingToolBase
    {
        public int VersionMajor { get; set; }
        public FramingToolDefinition(){}
        
        public FramingToolDefinition(IFramingToolDefinition other)
            :base(other)
        {

        }
    }
}
