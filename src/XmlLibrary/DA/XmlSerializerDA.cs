/*
 * Writes an object as XML to a file at a path, using a serializer built for the given type.
 */
using System;
using System.Xml.Serialization;
using XmlLibrary.DA.Contracts.Interfaces;
using System.IO;

namespace XmlLibrary.DA
{
    public class XmlSerializerDA : IXmlSerializerDA
    {
        public void Serialize(Type type, object obj, string path)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(type);

            // This StreamWriter constructor replaces any existing file at the path rather than
            // appending to it.
            using (StreamWriter writer = new StreamWriter(path))
            {
                xmlSerializer.Serialize(writer, obj);
            }
        }
    }
}
