/*
 * Reads a named parameter's raw value from an element or from its type, for filtering and
 * grouping. Name is the parameter name, and the document is used to resolve the type.
 */
using Autodesk.Revit.DB;
using WelroNor.Common.Filtering.Interfaces;

namespace WelroNor.CommonControls.Filtering.Implementations.FiltersBy
{
    /// <summary>Filters elements by the value of a parameter of the element or of its type.</summary>
    public class ParameterFilterBy : IFilterBy<Element, Parameter, object>
    {
        readonly Document _doc;
        readonly bool _isTypeParameter;

        public ParameterFilterBy(string parameterName, Document doc, bool isTypeParameter)
        {
            Name = parameterName;
            _doc = doc;
            _isTypeParameter = isTypeParameter;
        }

        public string Name { get; }

        public object GetValue(Element element)
        {
            // An element without a type has an invalid type id, so GetElement returns null and the
            // value is null.
            var owner = _isTypeParameter ? _doc.GetElement(element.GetTypeId()) : element;
            var parameter = owner?.LookupParameter(Name);
            if (parameter == null)
                return null;
            // The value is returned raw: a double in internal units or an ElementId, not the
            // display string.
            switch (parameter.StorageType)
            {
                case StorageType.String: return parameter.AsString();
                case StorageType.Double: return parameter.AsDouble();
                case StorageType.Integer: return parameter.AsInteger();
                case StorageType.ElementId: return parameter.AsElementId();
                // Any other storage type, such as None, gives no value.
                default: return null;
            }
        }
    }
}
