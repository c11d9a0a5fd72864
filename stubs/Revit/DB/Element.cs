// Stand-in for the host's API (Autodesk.Revit.DB): elements held in a stand-in Document, their parameters and types.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public Document Document { get; internal set; }
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        /// <summary>
        /// A bare GUID string here, while Revit's UniqueId is a GUID followed by a hyphen and the
        /// element id in eight hex digits.
        /// </summary>
        public string UniqueId { get; internal set; } = Guid.NewGuid().ToString();
        public virtual string Name { get; set; } = "";
        public Category Category { get; set; }
        /// <summary>
        /// GroupId and Category can be set here, but in Revit both are read-only and GroupId
        /// changes only through group operations.
        /// </summary>
        public ElementId GroupId { get; set; } = ElementId.InvalidElementId;
        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;
        public Location Location { get; set; }
        public ParameterSet Parameters { get; } = new ParameterSet();

        public ElementId GetTypeId() => TypeId;

        /// <summary>Sets the type; no new element is made, so the answer is InvalidElementId.</summary>
        public ElementId ChangeTypeId(ElementId typeId) { TypeId = typeId; return ElementId.InvalidElementId; }

        public Parameter LookupParameter(string name) => Parameters.FirstOrDefault(p => p.Definition.Name == name);

        public Parameter get_Parameter(BuiltInParameter parameter) =>
            Parameters.FirstOrDefault(p => p.Definition is InternalDefinition d && d.BuiltInParameter == parameter && parameter != BuiltInParameter.INVALID);

        /// <summary>Stand-in only: adds a parameter to the element and returns it.</summary>
        public Parameter AddParameter(string name, StorageType storageType, object value = null, BuiltInParameter builtIn = BuiltInParameter.INVALID)
        {
            var p = new Parameter(new InternalDefinition(name, builtIn), storageType);
            if (value != null) p.SetValue(value);
            Parameters.Add(p);
            return p;
        }
    }

    public class ParameterSet : List<Parameter> { }

    public partial class ElementType : Element { }

    public partial class FamilySymbol : ElementType { }

    public partial class FamilyInstance : Element
    {
        public Element Host { get; set; }
    }

    public partial class HostObject : Element { }

    public partial class Wall : HostObject { }

    public partial class Floor : HostObject { }

    public partial class Location { }

    public partial class LocationPoint : Location
    {
        public LocationPoint(XYZ point) { Point = point; }
        public XYZ Point { get; set; }
    }

    public partial class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }
        public Curve Curve { get; set; }
    }
}
