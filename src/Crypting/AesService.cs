using System;
using System.Security.Cryptography;
using Crypting.Contracts.Interfaces;

namespace Crypting
{
    /// <summary>
    /// AES-128 on one 16-byte block, ECB without padding. The result is copied out only after the
    /// block is done, so Input and Output may be the same array.
    /// </summary>
    public class AesService : IAesService
    {
        private byte[] _key;

        public void InitCipher(byte[] Key)
        {
            _key = Key;
        }

        public void Cipher(byte[] Input, byte[] Output)
        {
            transformBlock(Input, Output, true);
        }

        public void InvCipher(byte[] Input, byte[] Output)
        {
            transformBlock(Input, Output, false);
        }

        private void transformBlock(byte[] Input, byte[] Output, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = _key;
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    Buffer.BlockCopy(transform.TransformFinalBlock(Input, 0, 16), 0, Output, 0, 16);
                }
            }
        }
    }
}
