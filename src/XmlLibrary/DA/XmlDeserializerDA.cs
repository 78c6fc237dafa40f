/*
 * Reads the XML file at a path into an object of a caller-given runtime type.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using XmlLibrary.DA.Contracts.Interfaces;

namespace XmlLibrary.DA
{
    public class XmlDeserializerDA : IXmlDeserializerDA
    {
        public object Deserialize(string path, Type type)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(type);

            // The using block closes the file even when deserialization throws.
            using (StreamReader reader = new StreamReader(path))
            {
                return xmlSerializer.Deserialize(reader);
            }
        }
    }
}
