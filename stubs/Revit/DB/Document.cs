// Stand-in for the host's API (Autodesk.Revit.DB.Document): an in-memory store of elements and categories.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        long _nextId = 1000;
        Autodesk.Revit.ApplicationServices.Application _application;

        public Document()
        {
            Settings = new Settings(this);
        }

        public string Title { get; set; } = "Project1";
        public string PathName { get; set; } = "";
        public bool IsFamilyDocument { get; set; }
        public bool IsLinked { get; set; }
        public bool IsModifiable => OpenTransactions > 0;
        public DisplayUnit DisplayUnitSystem { get; set; } = DisplayUnit.METRIC;
        public Settings Settings { get; }

        public Autodesk.Revit.ApplicationServices.Application Application
        {
            get => _application ??= new Autodesk.Revit.ApplicationServices.Application();
            set => _application = value;
        }

        /// <summary>Stand-in only: failures the next commit hands to the transaction's failures preprocessor.</summary>
        public List<FailureMessageAccessor> PendingFailures { get; } = new List<FailureMessageAccessor>();

        internal int OpenTransactions { get; set; }

        /// <summary>Stand-in only: every element of the document, in the order they were added.</summary>
        public IEnumerable<Element> Elements => _elements.Values;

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

        public ICollection<ElementId> Delete(ElementId id) => Delete(new List<ElementId> { id });

        public ICollection<ElementId> Delete(ICollection<ElementId> ids)
        {
            var deleted = new List<ElementId>();
            foreach (var id in ids.ToList())
            {
                if (id == null || !_elements.TryGetValue(id, out var e)) continue;
                _elements.Remove(id);
                e.Document = null;
                deleted.Add(id);
            }
            return deleted;
        }

        public void Regenerate() { }
    }

    public partial class Settings
    {
        public Settings(Document document) { Categories = new Categories(document); }
        public Categories Categories { get; }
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
        public bool AllowsBoundParameters { get; set; } = true;
        public CategoryType CategoryType { get; set; } = CategoryType.Model;
        public Category Parent { get; set; }

        public static Category GetCategory(Document document, BuiltInCategory builtInCategory) => document.Settings.Categories.get_Item(builtInCategory);
        public static Category GetCategory(Document document, ElementId id) => document.Settings.Categories.Cast<Category>().FirstOrDefault(c => c.Id == id);
    }

    public enum CategoryType { Invalid = 0, Model = 1, Annotation = 2, Internal = 3, AnalyticalModel = 4 }

    /// <summary>The document's categories: one for each built-in category, named after it without "OST_".</summary>
    public partial class Categories : IEnumerable<Category>
    {
        readonly List<Category> _categories;

        public Categories(Document document)
        {
            _categories = Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>().Distinct()
                .Where(c => c != BuiltInCategory.INVALID)
                .Select(c => new Category(c, c.ToString().Substring(4))).ToList();
        }

        public int Size => _categories.Count;
        public bool IsEmpty => _categories.Count == 0;
        public Category get_Item(BuiltInCategory builtInCategory) => _categories.FirstOrDefault(c => c.BuiltInCategory == builtInCategory);
        public Category get_Item(string name) => _categories.FirstOrDefault(c => c.Name == name);
        public IEnumerator<Category> GetEnumerator() => _categories.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public string VersionNumber { get; set; } = "2024";
        public string Language { get; set; } = "English_USA";
    }
}
