using System;

namespace XmlLibrary.DA.Contracts.Interfaces
{
    /// <summary>
    /// This gives an object; the caller casts it to the type it passed.
    /// </summary>
    public interface IXmlDeserializerDA
    {
        object Deserialize(string path, Type type);
    }
}
