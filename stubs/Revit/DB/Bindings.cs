// Stand-in for the host's API (Autodesk.Revit.DB): a parameter binding and the categories it binds to.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class ElementBinding
    {
        public ElementBinding(CategorySet categories) { Categories = categories; }
        public CategorySet Categories { get; set; }
    }

    public partial class CategorySet : IEnumerable<Category>
    {
        readonly List<Category> _categories = new List<Category>();
        public bool Insert(Category category)
        {
            if (_categories.Contains(category)) return false;
            _categories.Add(category);
            return true;
        }
        public IEnumerator<Category> GetEnumerator() => _categories.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
