/*
 * Checks TDesService against one fixed key, plaintext and ciphertext triple: encrypting the
 * plaintext must give the ciphertext, and decrypting the ciphertext must give the plaintext. Hex
 * builds the byte arrays.
 */
using Crypting;
using Xunit;

namespace DeviceConfigTool.Tests
{
    public class CryptingTests
    {
        // Three-key TDES (ECB, no padding) example of NIST SP 800-67.
        private static readonly byte[] Key = Hex("0123456789ABCDEF23456789ABCDEF01456789ABCDEF0123");
        private static readonly byte[] Plain = System.Text.Encoding.ASCII.GetBytes("The qufck brown fox jump");
        private static readonly byte[] Cipher = Hex("A826FD8CE53B855FCCE21C8112256FE668D5C05DD9B6B900");

        [Fact]
        public void TDesServiceMatchesTheKnownVectorBothWays()
        {
            TDesService tDes = new TDesService();
            // The service hands its results back through ref parameters, so both start null and
            // the service fills them.
            byte[] encrypted = null, decrypted = null;
            tDes.TDesEncryption(Plain, ref encrypted, Key);
            tDes.TDesDecryption(Cipher, ref decrypted, Key);
            Assert.Equal(Cipher, encrypted);
            Assert.Equal(Plain, decrypted);
        }

        private static byte[] Hex(string hex)
        {
            // Two hex digits make one byte, and the length is halved with rounding down, so a
            // trailing odd digit is ignored.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = System.Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return bytes;
        }
    }
}
