/*
 * Creates the parameter filter-by and returns it as the IFilterBy interface.
 */
using Autodesk.Revit.DB;
using WelroNor.Common.Filtering.Interfaces;

namespace WelroNor.CommonControls.Filtering.Implementations.FiltersBy
{
    public static class ElementFilterByFactory
    {
        public static IFilterBy<Element, Parameter, object> GetParameterFilter(string parameterName, Document doc, bool isTypeParameter)
        {
            // The name, document and type flag are passed through unchanged.
            return new ParameterFilterBy(parameterName, doc, isTypeParameter);
        }
    }
}
