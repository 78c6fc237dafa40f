/*
 * Defines writing an object to an XML file path and reading one back, limited to types with a
 * public parameterless constructor.
 */
namespace Security.Contracts.Interfaces.XML
{
    public interface IXMLFileSerializer
    {
        void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append) where T : new();
        T ReadFromXmlFile<T>(string filePath) where T : new();
    }
}
