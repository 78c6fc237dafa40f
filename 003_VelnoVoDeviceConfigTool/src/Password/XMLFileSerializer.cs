using System.IO;
using System.Xml.Serialization;
using Security.Contracts.Interfaces.XML;
using XmlLibrary.DA;

namespace VelnoVo.DeviceConfigTool.Password
{
    public class XMLFileSerializer : IXMLFileSerializer
    {
        public void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append) where T : new()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamWriter writer = new StreamWriter(filePath, append))
            {
                serializer.Serialize(writer, objectToWrite);
            }
        }

        public T ReadFromXmlFile<T>(string filePath) where T : new()
        {
            return (T)new XmlDeserializerDA().Deserialize(filePath, typeof(T));
        }
    }
}
