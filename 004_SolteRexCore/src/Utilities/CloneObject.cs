/*
 * Makes a deep copy by XML-serializing to memory and reading it back. A null source returns the
 * default, and only members XmlSerializer handles are copied.
 */
using System.IO;
using System.Xml.Serialization;

namespace SolteRex.Core.Utilities
{
	public static class CloneObject
	{
		public static T Clone<T>(T source)
		{
			if (source == null)
				return default(T);

			var serializer = new XmlSerializer(typeof(T));
			using (Stream objectStream = new MemoryStream())
			{
				serializer.Serialize(objectStream, source);
				objectStream.Seek(0, SeekOrigin.Begin);
				return (T)serializer.Deserialize(objectStream);
			}
		}
	}
}
