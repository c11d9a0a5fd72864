// Stand-in for the host's API (Autodesk.Revit.DB): groups of elements and their group types, and
// Autodesk.Revit.Creation.Document.NewGroup. A group's origin is the centre of its members' extents.
// Changing a group's type sets the type only: the instance keeps its id, members and location.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Group : Element
    {
        internal List<ElementId> MemberIds { get; } = new List<ElementId>();

        public GroupType GroupType => Document?.GetElement(TypeId) as GroupType;

        public IList<ElementId> GetMemberIds() => MemberIds.ToList();

        /// <summary>Frees the members and deletes the group instance; the group type stays.</summary>
        public ICollection<ElementId> UngroupMembers()
        {
            var ids = GetMemberIds();
            foreach (var id in ids)
            {
                var member = Document.GetElement(id);
                if (member != null) member.GroupId = ElementId.InvalidElementId;
            }
            MemberIds.Clear();
            Document.Delete(Id);
            return ids;
        }
    }

    public partial class GroupType : ElementType
    {
        /// <summary>The instances of this type in the document.</summary>
        public GroupSet Groups => new GroupSet(Document?.Elements.OfType<Group>().Where(g => g.TypeId == Id) ?? Enumerable.Empty<Group>());
    }

    public partial class GroupSet : IEnumerable<Group>
    {
        readonly List<Group> _groups;

        public GroupSet(IEnumerable<Group> groups) { _groups = groups.ToList(); }

        public int Size => _groups.Count;
        public IEnumerator<Group> GetEnumerator() => _groups.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Location
    {
        /// <summary>Moves the element by the given vector; false when the location cannot move.</summary>
        public virtual bool Move(XYZ translation) => false;
    }

    public partial class LocationPoint
    {
        public override bool Move(XYZ translation)
        {
            Point = Point + translation;
            return true;
        }
    }

    public partial class LocationCurve
    {
        public override bool Move(XYZ translation)
        {
            Curve = Curve.CreateTransformed(Transform.CreateTranslation(translation));
            return true;
        }
    }

    public partial class Document
    {
        Autodesk.Revit.Creation.Document _create;

        public Autodesk.Revit.Creation.Document Create => _create ??= new Autodesk.Revit.Creation.Document(this);
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public partial class Document
    {
        readonly DB.Document _document;

        internal Document(DB.Document document) { _document = document; }

        /// <summary>Makes a new group type and one instance of it holding the given elements.</summary>
        public Group NewGroup(ICollection<ElementId> elementIds)
        {
            var type = _document.Add(new GroupType());
            type.Name = "Group " + type.Id.IntegerValue;
            var group = new Group { TypeId = type.Id };
            _document.Add(group);
            var points = new List<XYZ>();
            foreach (var id in elementIds)
            {
                var member = _document.GetElement(id);
                if (member == null) continue;
                member.GroupId = group.Id;
                group.MemberIds.Add(id);
                if (member.Location is LocationPoint lp) points.Add(lp.Point);
                if (member.Location is LocationCurve lc && lc.Curve.IsBound) { points.Add(lc.Curve.GetEndPoint(0)); points.Add(lc.Curve.GetEndPoint(1)); }
            }
            XYZ origin = points.Count == 0 ? XYZ.Zero : new XYZ(
                (points.Min(p => p.X) + points.Max(p => p.X)) / 2,
                (points.Min(p => p.Y) + points.Max(p => p.Y)) / 2,
                points.Min(p => p.Z));
            group.Location = new LocationPoint(origin);
            return group;
        }
    }
}
