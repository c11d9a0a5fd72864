using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    /// <summary>The binding that puts a shared parameter of a document on its categories.</summary>
    public class SharedParameterBinding
    {
        public SharedParameterBinding(Definition definition, ElementBinding bindingType)
        {
            Definition = definition;
            BindingType = bindingType;
        }

        public Definition Definition { get; }

        public ElementBinding BindingType { get; }
    }
}
