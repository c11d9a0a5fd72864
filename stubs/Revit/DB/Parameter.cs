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
        internal ForgeTypeId GroupTypeId { get; set; }
    }

    public partial class InternalDefinition : Definition
    {
        public InternalDefinition(string name, BuiltInParameter builtIn = BuiltInParameter.INVALID) : base(name) { BuiltInParameter = builtIn; }
        public BuiltInParameter BuiltInParameter { get; }
    }

    public partial class Parameter
    {
        object _value;

        public Parameter(Definition definition, StorageType storageType)
        {
            Definition = definition;
            StorageType = storageType;
        }

        public Definition Definition { get; }
        public StorageType StorageType { get; }

        public string AsString() => StorageType == StorageType.String ? (string)_value : null;
        public double AsDouble() => _value is double d ? d : 0.0;
        public int AsInteger() => _value is int i ? i : 0;
        public ElementId AsElementId() => _value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>
        /// There is no read-only or transaction check here. Revit's Set throws on a read-only
        /// parameter and outside an open transaction.
        /// </summary>
        public bool Set(string value) => SetChecked(StorageType.String, value);
        public bool Set(double value) => SetChecked(StorageType.Double, value);
        public bool Set(int value) => StorageType == StorageType.Double ? SetChecked(StorageType.Double, (double)value) : SetChecked(StorageType.Integer, value);
        public bool Set(ElementId value) => SetChecked(StorageType.ElementId, value);

        /// <summary>Stand-in only: sets the value whatever its kind (converted to the storage type).</summary>
        internal void SetValue(object value)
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
            if (StorageType != kind) return false;
            _value = value;
            return true;
        }
    }

    public partial class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        public ForgeTypeId(string typeId = "") { TypeId = typeId ?? ""; }
        public string TypeId { get; }
        public bool Equals(ForgeTypeId other) => !(other is null) && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);
    }

    public static partial class GroupTypeId
    {
        /// <summary>
        /// Revit's ids for these groups also end in a hyphenated version part, so the TypeId text
        /// here differs from Revit's.
        /// </summary>
        public static ForgeTypeId Construction { get; } = new ForgeTypeId("autodesk.parameter.group:construction");
        public static ForgeTypeId IdentityData { get; } = new ForgeTypeId("autodesk.parameter.group:identityData");
    }
}
