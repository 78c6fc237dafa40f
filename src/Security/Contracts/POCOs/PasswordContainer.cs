/*
 * Holds one password as plaintext and as encrypted text; XML serialization writes only
 * EncryptedPassword, because Password is marked XmlIgnore.
 */
using System.Xml.Serialization;

namespace Security.Contracts.POCOs
{
    public class PasswordContainer
    {
        [XmlIgnore]
        private string _plaintextPassword;
        private string _encryptedPassword;

        [XmlIgnore]
        public string Password
        {
            get { return _plaintextPassword; }
            set { _plaintextPassword = value; }
        }

        public string EncryptedPassword
        {
            get { return _encryptedPassword; }
            set { _encryptedPassword = value; }
        }

        /// <summary>
        /// Starts both values as empty strings rather than null, so a deserialized object whose XML
        /// lacks EncryptedPassword still reads as empty.
        /// </summary>
        public PasswordContainer()
        {
            _plaintextPassword = "";
            _encryptedPassword = "";
        }
    }
}
