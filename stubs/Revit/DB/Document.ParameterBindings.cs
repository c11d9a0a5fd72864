// Stand-in for the host's API (Autodesk.Revit.DB.Document): the document's shared/project parameter bindings.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        public BindingMap ParameterBindings { get; } = new BindingMap();
    }
}
