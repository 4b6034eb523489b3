/*
 * Supplies shared XmlSerializer settings for writing compact XML fragments.
 */
using System.Xml;
using System.Xml.Serialization;
using MvvmCross.Platform;

namespace SolveTia
{
    public class clsSerializer
    {
        public static XmlSerializerNamespaces GetXmlSerializerNamespaces()
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops XmlSerializer adding xsi and xsd
            // declarations to the root element.
            ns.Add("", "");
            return ns;
        }

        public static XmlWriterSettings GetXmlWriterSettings()
        {
            // Writes no declaration or indentation, entitizes newlines and skips character
            // validation.
            return new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                ConformanceLevel = ConformanceLevel.Auto,
                Indent = false,
                NewLineHandling = NewLineHandling.Entitize,
                CheckCharacters = false
            };
        }
    }
}
