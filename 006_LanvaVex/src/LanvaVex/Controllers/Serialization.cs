/*
 * Supplies the XML writer settings and namespace map that DataStore uses when saving, producing
 * compact output with no XML declaration.
 */
using System.Xml;
using System.Xml.Serialization;

namespace LanvaVex.Controllers
{
  public class Serialization
  {
    public static XmlWriterSettings GetXmlWriterSettings()
    {
      var settings = new XmlWriterSettings();
      settings.OmitXmlDeclaration = true;
      settings.ConformanceLevel = System.Xml.ConformanceLevel.Auto;
      settings.Indent = false;
      // Newlines in text are written as character references, so a reader does not normalize them
      // on reload.
      settings.NewLineHandling = System.Xml.NewLineHandling.Entitize;
      settings.CheckCharacters = false;
      return settings;
    }

    public static XmlSerializerNamespaces GetXmlSerializerNamespaces()
    {
      var output = new XmlSerializerNamespaces();
      output.Add("", ""); //Need this to serialize sections without the default namespaces
      return output;
    }
  }
}
