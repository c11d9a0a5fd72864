// Stand-in for the host's API (Autodesk.Revit.DB.Document): an in-memory store of elements and categories.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        int _nextId = 1000;
        Autodesk.Revit.ApplicationServices.Application _application;

        public Document()
        {
            Settings = new Settings();
        }

        public DisplayUnit DisplayUnitSystem { get; set; } = DisplayUnit.METRIC;
        public Settings Settings { get; }

        public Autodesk.Revit.ApplicationServices.Application Application
        {
            get => _application ??= new Autodesk.Revit.ApplicationServices.Application();
            set => _application = value;
        }

        /// <summary>Stand-in only: failures the next commit hands to the transaction's failures preprocessor.</summary>
        public List<FailureMessageAccessor> PendingFailures { get; } = new List<FailureMessageAccessor>();

        /// <summary>Every element of the document, in the order they were added.</summary>
        internal IEnumerable<Element> Elements => _elements.Values;

        /// <summary>Stand-in only: puts an element into the document and gives it an id.</summary>
        public T Add<T>(T element) where T : Element
        {
            element.Document = this;
            if (element.Id == ElementId.InvalidElementId || _elements.ContainsKey(element.Id))
                element.Id = new ElementId(_nextId++);
            _elements[element.Id] = element;
            return element;
        }

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id, out var e) ? e : null;

        public Element GetElement(string uniqueId) => _elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

        public void Delete(ElementId id)
        {
            if (id != null && _elements.Remove(id, out var e)) e.Document = null;
        }
    }

    public partial class Settings
    {
        public Categories Categories { get; } = new Categories();
    }

    public partial class Category
    {
        public Category(BuiltInCategory builtInCategory, string name)
        {
            BuiltInCategory = builtInCategory;
            Id = new ElementId(builtInCategory);
            Name = name;
        }

        public ElementId Id { get; }
        public string Name { get; set; }
        public BuiltInCategory BuiltInCategory { get; }
    }

    /// <summary>The document's categories: one for each built-in category, named after it without "OST_".</summary>
    public partial class Categories : IEnumerable<Category>
    {
        readonly List<Category> _categories = Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>()
            .Select(c => new Category(c, c.ToString().Substring(4))).ToList();

        public Category get_Item(BuiltInCategory builtInCategory) => _categories.FirstOrDefault(c => c.BuiltInCategory == builtInCategory);
        public IEnumerator<Category> GetEnumerator() => _categories.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
