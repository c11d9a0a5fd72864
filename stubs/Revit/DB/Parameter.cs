// Stand-in for the host's API (Autodesk.Revit.DB): a parameter holds one typed value of its element.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Definition
    {
        public Definition(string name) { Name = name; }
        public string Name { get; }
        public ForgeTypeId GetGroupTypeId() => GroupTypeId;
        public ForgeTypeId GroupTypeId { get; set; }
    }

    public partial class InternalDefinition : Definition
    {
        public InternalDefinition(string name, BuiltInParameter builtIn = BuiltInParameter.INVALID) : base(name) { BuiltInParameter = builtIn; }
        public BuiltInParameter BuiltInParameter { get; }
    }

    public partial class Parameter
    {
        object _value;

        public Parameter(Element element, Definition definition, StorageType storageType)
        {
            Element = element;
            Definition = definition;
            StorageType = storageType;
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; set; }
        public bool IsShared { get; set; }
        public Guid GUID { get; set; }
        public bool HasValue => _value != null;
        public ElementId Id => Definition is InternalDefinition d && d.BuiltInParameter != BuiltInParameter.INVALID
            ? new ElementId(d.BuiltInParameter) : new ElementId(Math.Abs(Definition.Name.GetHashCode()) + 1L);

        public string AsString() => StorageType == StorageType.String ? (string)_value : null;
        public double AsDouble() => _value is double d ? d : 0.0;
        public int AsInteger() => _value is int i ? i : 0;
        public ElementId AsElementId() => _value as ElementId ?? ElementId.InvalidElementId;
        public string AsValueString() => _value is double d ? d.ToString(CultureInfo.InvariantCulture) : _value?.ToString();

        public bool Set(string value) => SetChecked(StorageType.String, value);
        public bool Set(double value) => SetChecked(StorageType.Double, value);
        public bool Set(int value) => StorageType == StorageType.Double ? SetChecked(StorageType.Double, (double)value) : SetChecked(StorageType.Integer, value);
        public bool Set(ElementId value) => SetChecked(StorageType.ElementId, value);

        /// <summary>Stand-in only: sets the value whatever its kind (converted to the storage type).</summary>
        public void SetValue(object value)
        {
            switch (StorageType)
            {
                case StorageType.Double: _value = Convert.ToDouble(value, CultureInfo.InvariantCulture); break;
                case StorageType.Integer: _value = value is bool b ? (b ? 1 : 0) : Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case StorageType.String: _value = value?.ToString(); break;
                default: _value = value; break;
            }
        }

        bool SetChecked(StorageType kind, object value)
        {
            if (IsReadOnly || StorageType != kind) return false;
            _value = value;
            return true;
        }
    }

    public partial class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        public ForgeTypeId(string typeId = "") { TypeId = typeId ?? ""; }
        public string TypeId { get; }
        public bool Empty() => TypeId.Length == 0;
        public bool Equals(ForgeTypeId other) => !(other is null) && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
        public override string ToString() => TypeId;
        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);
    }

    public static partial class GroupTypeId
    {
        public static ForgeTypeId Construction { get; } = new ForgeTypeId("autodesk.parameter.group:construction");
        public static ForgeTypeId IdentityData { get; } = new ForgeTypeId("autodesk.parameter.group:identityData");
        public static ForgeTypeId Data { get; } = new ForgeTypeId("autodesk.parameter.group:data");
        public static ForgeTypeId Geometry { get; } = new ForgeTypeId("autodesk.parameter.group:geometry");
    }
}
