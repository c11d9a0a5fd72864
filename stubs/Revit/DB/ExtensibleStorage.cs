// Stand-in for the host's API (Autodesk.Revit.DB.ExtensibleStorage): building a schema (name, access levels, map fields).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>
    /// Only Public exists here, while Revit also has Vendor and Application levels, and Vendor
    /// needs a vendor id on the builder.
    /// </summary>
    public enum AccessLevel { Public = 1 }

    public partial class Field
    {
        internal Field(string name, Type keyType, Type valueType) { FieldName = name; KeyType = keyType; ValueType = valueType; }
        public string FieldName { get; }
        public Type KeyType { get; }
        public Type ValueType { get; }
    }

    public partial class Schema
    {
        internal Schema(Guid guid, string name, AccessLevel read, AccessLevel write, IList<Field> fields)
        {
            GUID = guid; SchemaName = name; ReadAccessLevel = read; WriteAccessLevel = write; _fields = fields;
        }
        readonly IList<Field> _fields;
        public Guid GUID { get; }
        public string SchemaName { get; }
        public AccessLevel ReadAccessLevel { get; }
        public AccessLevel WriteAccessLevel { get; }
        public Field GetField(string name) => _fields.FirstOrDefault(f => f.FieldName == name);
    }

    public partial class SchemaBuilder
    {
        readonly Guid _guid;
        readonly List<Field> _fields = new List<Field>();
        string _name;
        AccessLevel _read = AccessLevel.Public, _write = AccessLevel.Public;

        public SchemaBuilder(Guid guid) { _guid = guid; }
        public void SetReadAccessLevel(AccessLevel level) { _read = level; }
        public void SetWriteAccessLevel(AccessLevel level) { _write = level; }
        public void SetSchemaName(string name) { _name = name; }
        public void AddMapField(string name, Type keyType, Type valueType) { _fields.Add(new Field(name, keyType, valueType)); }
        /// <summary>
        /// Each call builds a new schema without registering it or checking the name. Revit's
        /// Finish registers the schema in the session, so Schema.Lookup can find it by GUID.
        /// </summary>
        public Schema Finish() => new Schema(_guid, _name, _read, _write, _fields);
    }
}
