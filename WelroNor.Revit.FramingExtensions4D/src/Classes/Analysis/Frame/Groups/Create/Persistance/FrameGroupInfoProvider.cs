/*
 * Records which main group an element belongs to, so GetOriginalGroup can read it back.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Create.Persistance
{
    /// <summary>Keeps each element's frame group info, by the element's unique id.</summary>
    public class FrameGroupInfoProvider
    {
        /// <summary>
        /// Static, so every new FrameGroupInfoProvider reads and writes the same map; SetValue
        /// overwrites an entry and GetValue gives null for unknown ids.
        /// </summary>
        private static readonly Dictionary<string, FrameGroupInfo> _values = new Dictionary<string, FrameGroupInfo>();

        public void SetValue(Element element, FrameGroupInfo info)
        {
            _values[element.UniqueId] = info;
        }

        public FrameGroupInfo GetValue(Element element)
        {
            FrameGroupInfo info;
            _values.TryGetValue(element.UniqueId, out info);
            return info;
        }
    }
}
