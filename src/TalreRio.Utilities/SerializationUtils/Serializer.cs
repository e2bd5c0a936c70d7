/*
 * Writes an object to an XML file and reads one back with XmlSerializer. On request, the reader
 * returns null for failures instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TalreRio.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            using (var writer = new StreamWriter(sFileName))
            {
                new XmlSerializer(oSerializationObject.GetType()).Serialize(writer, oSerializationObject);
            }
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(oSerializationClass);
                using (var stream = File.OpenRead(sFileName))
                using (var reader = XmlReader.Create(stream))
                {
                    // CanDeserialize only checks whether the root element matches the class, so a
                    // null here means the root was wrong, not that reading failed.
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
