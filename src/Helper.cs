/*
 * Extension methods that write any object to an XML string with XmlSerializer and read such a
 * string back into T. Deserialize parses through an XmlReader that ignores DTDs and has no
 * resolver, so external references are not loaded.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
public static class Helper {
  public static string Serialize<T>(this T toSerialize) {
    XmlSerializer serializer = new XmlSerializer(typeof(T));
    StringWriter textWriter = new StringWriter();
    serializer.Serialize(textWriter, toSerialize);
    return textWriter.ToString();
  }
  public static T Deserialize<T>(this string toDeserialize) {
    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
    StringReader textReader = new StringReader(toDeserialize);
    XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
    // XmlSerializer throws InvalidOperationException when the XML does not match T.
    return (T)xmlSerializer.Deserialize(xmlReader);
  }
}
