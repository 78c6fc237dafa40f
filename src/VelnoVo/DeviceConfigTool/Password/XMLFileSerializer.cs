using Security.Contracts.Interfaces.XML;
using XmlLibrary.DA;

namespace VelnoVo.DeviceConfigTool.Password
{
    public class XMLFileSerializer : IXMLFileSerializer
    {
        public void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append) where T : new()
        {
            // The file holds one XML document, written whole: append (false at the one caller) has no use.
            new XmlSerializerDA().Serialize(typeof(T), objectToWrite, filePath);
        }

        public T ReadFromXmlFile<T>(string filePath) where T : new()
        {
            return (T)new XmlDeserializerDA().Deserialize(filePath, typeof(T));
        }
    }
}
