using System;
using System.IO;
using Security.Contracts.Interfaces;
using Security.Contracts.Interfaces.XML;
using Security.Contracts.POCOs;

namespace VelnoVo.DeviceConfigTool.Password
{
    /// <summary>
    /// Keeps the password hash in one XML file; with no file yet, Load gives an empty container.
    /// </summary>
    public class PasswordStore : IPasswordStore
    {
        private readonly IXMLFileSerializer _serializer;
        private readonly string _filePath;

        public PasswordStore(IXMLFileSerializer serializer, string filePath)
        {
            _serializer = serializer;
            _filePath = filePath;
        }

        public PasswordContainer Load()
        {
            // A missing file is not an error: the first load gives an empty container.
            if (!File.Exists(_filePath))
            {
                return new PasswordContainer();
            }
            // Read errors are not caught here, unlike in Save.
            return _serializer.ReadFromXmlFile<PasswordContainer>(_filePath);
        }

        public bool Save(PasswordContainer password)
        {
            try
            {
                _serializer.WriteToXmlFile(_filePath, password, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
