// Stand-in for the host's API (Autodesk.Revit.DB): shared-parameter definitions (DefinitionFile, groups, ExternalDefinition)
// and the document's parameter bindings (BindingMap, InstanceBinding, TypeBinding, CategorySet).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class DefinitionFile
    {
        public List<DefinitionGroup> Groups { get; } = new List<DefinitionGroup>();
    }

    public partial class DefinitionGroup
    {
        public List<Definition> Definitions { get; } = new List<Definition>();
    }

    /// <summary>A shared parameter's definition, read from a shared-parameter file.</summary>
    public partial class ExternalDefinition : Definition
    {
        public ExternalDefinition(string name) : base(name) { }
    }

    public partial class CategorySet : IEnumerable<Category>
    {
        readonly List<Category> _categories = new List<Category>();

        public bool IsEmpty => _categories.Count == 0;

        public bool Insert(Category category)
        {
            if (_categories.Any(c => c.Id == category.Id)) return false;
            _categories.Add(category);
            return true;
        }

        public IEnumerator<Category> GetEnumerator() => _categories.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract partial class Binding { }

    public abstract partial class ElementBinding : Binding
    {
        protected ElementBinding(CategorySet categories) { Categories = categories; }
        public CategorySet Categories { get; }
    }

    public partial class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categories) : base(categories) { }
    }

    public partial class TypeBinding : ElementBinding
    {
        public TypeBinding(CategorySet categories) : base(categories) { }
    }

    /// <summary>The document's parameter bindings, one per parameter name; a bound definition takes the group it is bound under.</summary>
    public partial class BindingMap
    {
        readonly List<(Definition Key, Binding Item)> _entries = new List<(Definition, Binding)>();

        int IndexOf(Definition key) => _entries.FindIndex(e => e.Key.Name == key.Name);


        /// <summary>Binds the parameter, replacing its binding if it has one; a null group is "Other" (the empty id).</summary>
        public bool ReInsert(Definition key, Binding item, ForgeTypeId groupTypeId)
        {
            key.GroupTypeId = groupTypeId ?? new ForgeTypeId();
            int i = IndexOf(key);
            if (i >= 0) _entries[i] = (key, item);
            else _entries.Add((key, item));
            return true;
        }

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(_entries.ToList());
    }

    public partial class DefinitionBindingMapIterator
    {
        readonly List<(Definition Key, Binding Item)> _entries;
        int _index = -1;

        internal DefinitionBindingMapIterator(List<(Definition, Binding)> entries) { _entries = entries; }

        public Definition Key => _entries[_index].Key;
        public Binding Current => _entries[_index].Item;
        public bool MoveNext() => ++_index < _entries.Count;
    }
}
