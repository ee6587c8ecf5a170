using System;
using System.Xml;
using System.Xml.Serialization;

namespace MileNix
{
    /// <summary>
    /// Reads and writes one object as one XML element of a reader or writer that is already open.
    /// </summary>
    public static class XmlSerialization
    {
        /// <summary>
        /// Reads exactly one element and leaves the reader after it. When the reader is not on an
        /// element, the default is returned and the reader doesn't move.
        /// </summary>
        public static T FromXml<T>(T defaultValue, XmlReader reader)
        {
            if (reader.MoveToContent() != XmlNodeType.Element)
            {
                return defaultValue;
            }
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static void ToXml<T>(T source, XmlWriter writer)
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            new XmlSerializer(typeof(T)).Serialize(writer, source, namespaces);
        }
    }
}
