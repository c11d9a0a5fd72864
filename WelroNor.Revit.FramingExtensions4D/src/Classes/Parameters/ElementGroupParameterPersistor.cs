/*
 * Caches parameter values per Revit element so they can be written back onto that element later.
 * Each element gets one ElementsParametersMap, keyed by its UniqueId. SetParameterValue records
 * values only while GLOBAL_SETTINGS.ENABLE_PARAMETER_CACHE is on. WritePersistedParameterValues
 * pushes an element's recorded values onto it, and GetParametersMap reads them back.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using WelroNor.ElementUtils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Parameters
{
    public class ElementGroupParameterPersistor
    {
        /// <summary>
        /// Keyed by Element.UniqueId, so different Element instances for the same model element
        /// share one map.
        /// </summary>
        private Dictionary<string, ElementsParametersMap> _elements = new Dictionary<string, ElementsParametersMap>();

        public ElementGroupParameterPersistor()
        {
        }

        public void AddElement(Element element)
        {
            // A second call for an element that is already known keeps the existing map and its
            // values.
            if (element != null && !_elements.ContainsKey(element.UniqueId))
            {
                _elements.Add(element.UniqueId, new ElementsParametersMap(element));
            }
        }

        public void SetParameterValue(Element element, string name, object value, bool parameterExistsOnElement)
        {
            if (GLOBAL_SETTINGS.ENABLE_PARAMETER_CACHE)
            {
                try
                {
                    if (element != null)
                    {
                        if (!_elements.ContainsKey(element.UniqueId))
                        {
                            _elements.Add(element.UniqueId, new ElementsParametersMap(element));
                        }

                        _elements[element.UniqueId].AddInstanceParameter(name, value, parameterExistsOnElement);
                    }
                }
                catch
                {
                }
            }
        }

        internal void WritePersistedParameterValues(Element element)
        {
            try
            {
                ElementsParametersMap paramMap;
                if (element != null && _elements.TryGetValue(element.UniqueId, out paramMap))

                {
                    paramMap.WritePersistedParameterValues(element);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For a null or unknown element a new empty map is returned; it is not stored, so changes
        /// to it are lost.
        /// </summary>
        public ElementsParametersMap GetParametersMap(Element element)
        {
            var result = new ElementsParametersMap();
            try
            {
                if (element != null && _elements.ContainsKey(element.UniqueId))
                {
                    result = _elements[element.UniqueId];
                }
            }
            catch
            {
            }

            return result;
        }
    }
}
