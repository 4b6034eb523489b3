/*
 * Deep-copies an object by serializing it to XML in memory and reading it back; null input gives
 * default(T), and only members XmlSerializer handles are carried over.
 */
using System.IO;
using System.Xml.Serialization;

namespace LanvaVex.Core.Utilities
{
    public static class CloneObject
    {
        public static T Clone<T>(T source)
        {
            if (source == null)
            {
                return default(T);
            }
            var serializer = new XmlSerializer(typeof(T));
            using (Stream stream = new MemoryStream())
            {
                serializer.Serialize(stream, source);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
