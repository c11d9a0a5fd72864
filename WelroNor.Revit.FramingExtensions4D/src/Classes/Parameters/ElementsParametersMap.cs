/*
 * Holds one element's cached parameter values by name and writes them back onto an element on
 * request. AddInstanceParameter records or overwrites a value and remembers names flagged as
 * absent from the element. WritePersistedParameterValues replays every stored pair through
 * ParameterUtilsAc.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using WelroNor.ElementUtils;

namespace  WelroNor.Revit.FramingExtensions4D.Classes.Parameters
{
    public class ElementsParametersMap
    {
        public Dictionary<string, object> InstanceParameters = new Dictionary<string, object>();
        private List<string> _parametersNotExistingOnElement = new List<string>();
        
        /// <summary>
        /// Set only by the element constructor; the parameterless constructor leaves it empty.
        /// </summary>
        private string UniqueId = "";

        public ElementsParametersMap()
        {
        }

        public ElementsParametersMap(Element element)
        {
            UniqueId = element.UniqueId;
        }

        public void AddInstanceParameter(string name, object value, bool parameterExistsOnElement)
        {
            // Setting the same name twice keeps the last value.
            if (InstanceParameters.ContainsKey(name))
            {
                InstanceParameters[name] = value;
            }
            else
            {
                InstanceParameters.Add(name, value);
            }

            if (!parameterExistsOnElement)
            {
                // A name flagged as absent on repeated calls is added again each time; the
                // Contains check in IsParameterNonExistingOnElement gives the same answer either
                // way.
                _parametersNotExistingOnElement.Add(name);
            }
        }

        internal void WritePersistedParameterValues(Element element)
        {
            try
            {
                // The catch around the loop means an exception on one pair stops the pairs after
                // it.
                if (element != null)
                {
                    foreach (var keyValuePair in InstanceParameters)
                    {
                        BuiltInParameter bip = BuiltInParameter.INVALID;
                        // A key that is a BuiltInParameter member name, or a numeric string,
                        // parses and is set through the built-in overload; every other key is set
                        // by parameter name. For example, "ALL_MODEL_MARK" takes the enum path.
                        if (Enum.TryParse(keyValuePair.Key, out bip))
                        {
                            ParameterUtilsAc.SetParameterValue(element, bip, keyValuePair.Value);
                        }
                        else
                        {
                            ParameterUtilsAc.SetParameterValue(element, keyValuePair.Key, keyValuePair.Value);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null both for an unknown name and for a name stored with a null value.
        /// </summary>
        public object GetParameter(string name)
        {
            if (InstanceParameters != null && InstanceParameters.ContainsKey(name))
            {
                return InstanceParameters[name];
            }

            return null;
        }

        internal bool IsParameterNonExistingOnElement(string parameterName)
        {
            return _parametersNotExistingOnElement.Contains(parameterName);
        }
    }
}
