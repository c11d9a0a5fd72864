using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    /// <summary>A shared parameter of a document and the binding that puts it on its categories.</summary>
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
