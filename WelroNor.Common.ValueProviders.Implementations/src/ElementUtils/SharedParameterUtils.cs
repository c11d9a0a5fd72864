/*
 * Lists the document's shared-parameter bindings by walking its parameter-binding map once.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class SharedParameterUtils
    {
        /// <summary>One binding per shared parameter bound in the document.</summary>
        public static IEnumerable<SharedParameterBinding> CollectExistingSharedParameterBindigs(Document doc)
        {
            var bindings = new List<SharedParameterBinding>();
            var it = doc.ParameterBindings.ForwardIterator();
            // An entry is kept only when its definition is an ExternalDefinition (a shared
            // parameter) and its binding is an ElementBinding (instance or type); other entries
            // are skipped.
            while (it.MoveNext())
                if (it.Key is ExternalDefinition && it.Current is ElementBinding binding)
                    bindings.Add(new SharedParameterBinding(it.Key, binding));
            return bindings;
        }
    }
}
