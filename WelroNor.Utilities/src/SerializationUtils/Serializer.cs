using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace WelroNor.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes the object as XML, replacing the file if it exists.
        /// </summary>
        public static void SerializeXml(object obj, string fullPath)
        {
            using (var stream = new FileStream(fullPath, FileMode.Create))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Reads an object of the given type from XML. With catchExceptions an error gives null; with
        /// useCanDeserializeToCheck a file that does not hold that type gives null.
        /// </summary>
        public static object DeserializeXml(Type type, string fullPath, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(type);
                using (var reader = XmlReader.Create(fullPath))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }

                    return serializer.Deserialize(reader);
                }
            }
            catch when (catchExceptions)
            {
                return null;
            }
        }
    }
}
