/*
 * Sets an element parameter, found either by built-in id or by name, by converting the given
 * object to the parameter's storage type. Both public overloads pass the looked-up parameter to
 * the private method, which picks the conversion from the storage type. It returns false for a
 * missing parameter or an unhandled storage type.
 */
using System;
using System.Globalization;
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class ParameterUtilsAc
    {
        public static bool SetParameterValue(Element element, BuiltInParameter builtInParameter, object value)
        {
            return SetParameterValue(element.get_Parameter(builtInParameter), value);
        }

        public static bool SetParameterValue(Element element, string parameterName, object value)
        {
            return SetParameterValue(element.LookupParameter(parameterName), value);
        }

        /// <summary>
        /// Sets the value converted to the parameter's storage type. False when the element lacks the parameter
        /// or the parameter refuses the value (e.g. read-only).
        /// </summary>
        private static bool SetParameterValue(Parameter parameter, object value)
        {
            if (parameter == null)
            {
                return false;
            }

            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    // Invariant culture makes a string such as "2.5" parse the same on any locale;
                    // a non-numeric string throws.
                    return parameter.Set(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                case StorageType.Integer:
                    // true sets 1 and false sets 0; other values go through Convert.ToInt32, which
                    // rounds, so 2.5 becomes 2 and 3.5 becomes 4.
                    return parameter.Set(value is bool b ? (b ? 1 : 0) : Convert.ToInt32(value, CultureInfo.InvariantCulture));
                case StorageType.String:
                    // A null value sets a null string.
                    return parameter.Set(value?.ToString());
                case StorageType.ElementId:
                    // Only an ElementId value is set; any other value returns false without
                    // calling Set.
                    return value is ElementId id && parameter.Set(id);
                default:
                    return false;
            }
        }
    }
}
