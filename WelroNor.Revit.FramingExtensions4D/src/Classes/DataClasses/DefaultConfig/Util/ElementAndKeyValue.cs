/*
 * Pairs a Revit Element with a KeyValue so both can be passed around as one object.
 */
using WelroNor.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        /// <summary>
        /// Both fields are public and writable, so callers can replace either one after
        /// construction.
        /// </summary>
        public Element  Element;
        public KeyValue KeyValue;

        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
