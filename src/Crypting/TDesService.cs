/*
 * Encrypts and decrypts byte arrays with Triple DES. Each call builds a fresh ECB provider without
 * padding and returns its single TransformFinalBlock result through a ref parameter.
 */
using Crypting.Contracts.Interfaces;
using System.Security.Cryptography;

namespace Crypting
{
    public class TDesService : ITDesService
    {
        public void TDesDecryption(byte[] Encrypted, ref byte[] Plain, byte[] Key)
        {
            using (TripleDES tDes = CreateTDes(Key))
            using (ICryptoTransform crypt = tDes.CreateDecryptor())
                Plain = crypt.TransformFinalBlock(Encrypted, 0, Encrypted.Length);
        }

        public void TDesEncryption(byte[] Plain, ref byte[] Encrypted, byte[] Key)
        {
            using (TripleDES tDes = CreateTDes(Key))
            using (ICryptoTransform crypt = tDes.CreateEncryptor())
                Encrypted = crypt.TransformFinalBlock(Plain, 0, Plain.Length);
        }

        private TripleDES CreateTDes(byte[] Key)
        {
            // With PaddingMode.None, input length must be a multiple of the 8-byte block, so 16
            // bytes works but 10 throws. Key must be 16 or 24 bytes.
            return new TripleDESCryptoServiceProvider()
            {
                Key = Key,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.None
            };
        }
    }
}
