/*
 * A minimal tool that holds a definition and a menu, and whose Activate always succeeds by
 * returning true.
 */
using Ac.Revit.FramingIntegration;

namespace  WelroNor.Revit.FramingExtensions4D.Classes.StartUp
{
    public class FramingTool : IFramingTool
    {
        public IFramingToolDefinition Definition { get; set; }
        public IFramingIntegrationMenuDefinition Menu { get; set; }
        
        public bool Activate()
        {
            return true;
        }
    }
}
