using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    /// <summary>The binding that puts a shared parameter of a document on its categories.</summary>
    public class SharedParameterBinding
    {
        public SharedParameterBinding(ElementBinding bindingType)
        {
            BindingType = bindingType;
        }

        public ElementBinding BindingType { get; }
    }
}
