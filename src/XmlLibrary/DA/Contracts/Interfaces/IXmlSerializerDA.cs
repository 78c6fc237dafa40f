using System;

namespace XmlLibrary.DA.Contracts.Interfaces
{
    /// <summary>
    /// This takes the type first and the path last, the reverse of Deserialize.
    /// </summary>
    public interface IXmlSerializerDA
    {
        void Serialize(Type type, object obj, string path);
    }
}
