/*
 * Builds a Revit extensible-storage schema with public read and write access, named by the
 * constructor argument, holding one map field "name" from Guid keys to values of T.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using System;

namespace WelroNor.Revit.FramingDimensioning.Common.Factories
{
    public class SchemaFactory : IFactory<Schema, Guid>
    {
        private string _name;
        public SchemaFactory(string name)
        {
            _name = name;
        }

        public Schema Create(Guid id)
        {
            // Without a type argument, the map values are strings.
            return this.Create<string>(id);
        }

        public Schema Create<T>(Guid id)
        {
            var b = new SchemaBuilder(id);
            b.SetReadAccessLevel(AccessLevel.Public);
            b.SetWriteAccessLevel(AccessLevel.Public);
            b.SetSchemaName(_name);

            b.AddMapField("name", typeof(Guid), typeof(T));
            return b.Finish();
        }
    }
}
