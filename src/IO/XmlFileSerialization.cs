using System;
using System.IO;
using System.Xml.Serialization;

namespace MileNix
{
    /// <summary>
    /// Reads and writes one object as an XML file.
    /// </summary>
    public static class XmlFileSerialization
    {
        /// <summary>
        /// Returns the default when the file is missing or can't be read as a T.
        /// </summary>
        public static T FromXmlFile<T>(T defaultValue, string path, Type[] extraTypes = null)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return (T)new XmlSerializer(typeof(T), extraTypes ?? Type.EmptyTypes).Deserialize(stream);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Writes the file, creating its folder where it is missing.
        /// </summary>
        public static void ToXmlFile<T>(T source, string path, Type[] extraTypes = null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(T), extraTypes ?? Type.EmptyTypes).Serialize(stream, source);
            }
        }
    }
}
